/*
 * Provides the launcher window: each button opens one tool form in this process, except Serial
 * Interceptor, which runs in a new process through Program.RunProg. Nine "Auto" checkboxes are
 * loaded from AlraDex.cfg when the form is constructed. Every change to them writes all nine back
 * to the file. When the window is first shown, the tools whose boxes are checked are opened.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib;
using PWLib.Config;
using AlraDex.ComTerminal;
using AlraDex.DeltaTTester;
using AlraDex.EfaTester;
using AlraDex.SerialLineListener;

namespace AlraDex
{
    public partial class ZenbeTroToolsMainForm : Form
    {
        /// <summary>
        /// Created in ReadConfig and reused by WriteConfig, so ReadConfig must run before any save.
        /// </summary>
        Configuration _config;

        public ZenbeTroToolsMainForm()
        {
            InitializeComponent();
            // Appends to the designer text "Built: ", giving e.g. "Built:  " followed by the build
            // string.
            labelBuildTime.Text += " " + AppVersion.BuildDateTimeString;
            // Must follow InitializeComponent because it assigns the checkboxes the designer
            // creates.
            ReadConfig();
        }

        void ReadConfig()
        {
            _config = new Configuration("AlraDex.cfg");
            _config.Load();
            // Assigning Checked raises CheckedChanged when the value changes. Without this guard,
            // loading the first checked box would call WriteConfig while the remaining boxes are
            // still unchecked. That could store false for their keys before they are read.
            _allowCheckChangedEvents = false;
            // The second argument false is used as the fallback for each key.
            checkBoxAutoLaunchEfaTester.Checked = _config.Get("AutoLaunchEfaTester", false);
            checkBoxAutoLaunchDeltaTTester.Checked = _config.Get("AutoLaunchDeltaTTester", false);
            checkBoxAutoLaunchComTerminal.Checked = _config.Get("AutoLaunchComTerminal", false);
            checkBoxAutoLaunchAmcTester.Checked = _config.Get("AutoLaunchAmcTester",false);
            checkBoxAutoLaunchSerialInterceptor.Checked = _config.Get("AutoLaunchSerialInterceptor", false);
            checkBoxAutoLaunchElmoTester.Checked = _config.Get("AutoLaunchElmoTester", false);
            checkBoxAutoLaunchPWBusTester.Checked = _config.Get("AutoLaunchPWBusTester", false);
            checkBoxAutoLaunchDataAnalyzer.Checked = _config.Get("AutoLaunchDataAnalyzer", false);
            checkBoxAutoLaunchMaestroTester.Checked = _config.Get("AutoLaunchMaestroTester", false);
            _allowCheckChangedEvents = true;
        }

        /// <summary>
        /// Writes all nine keys on every call, whichever box changed, then calls TrySave.
        /// </summary>
        void WriteConfig()
        {
            _config.Set("AutoLaunchEfaTester", checkBoxAutoLaunchEfaTester.Checked);
            _config.Set("AutoLaunchDeltaTTester", checkBoxAutoLaunchDeltaTTester.Checked);
            _config.Set("AutoLaunchComTerminal", checkBoxAutoLaunchComTerminal.Checked);
            _config.Set("AutoLaunchAmcTester",checkBoxAutoLaunchAmcTester.Checked);
            _config.Set("AutoLaunchSerialInterceptor", checkBoxAutoLaunchSerialInterceptor.Checked);
            _config.Set("AutoLaunchElmoTester", checkBoxAutoLaunchElmoTester.Checked);
            _config.Set("AutoLaunchPWBusTester", checkBoxAutoLaunchPWBusTester.Checked);
            _config.Set("AutoLaunchDataAnalyzer", checkBoxAutoLaunchDataAnalyzer.Checked);
            _config.Set("AutoLaunchMaestroTester", checkBoxAutoLaunchMaestroTester.Checked);
            _config.TrySave();
        }

        /// <summary>
        /// Reuses the click handlers with null sender and args, which they do not read. Tools open
        /// in this fixed order, and a checked Serial Interceptor starts a separate process.
        /// </summary>
        void AutoLaunch()
        {
            if (checkBoxAutoLaunchEfaTester.Checked)
                buttonStartEfaTester_Click(null,null);
            if (checkBoxAutoLaunchDeltaTTester.Checked)
                buttonStartDeltaTTester_Click(null, null);
            if (checkBoxAutoLaunchComTerminal.Checked)
                buttonStartComTerminal_Click(null, null);
            if (checkBoxAutoLaunchAmcTester.Checked)
                buttonStartAmcTester_Click(null, null);
            if (checkBoxAutoLaunchSerialInterceptor.Checked)
                buttonStartSerialInterceptor_Click(null, null);
            if (checkBoxAutoLaunchElmoTester.Checked)
                buttonStartElmoTester_Click(null, null);
            if (checkBoxAutoLaunchPWBusTester.Checked)
                buttonStartPWBusTester_Click(null, null);
            if (checkBoxAutoLaunchDataAnalyzer.Checked)
                buttonStartDataAnalyzer_Click(null, null);
            if (checkBoxAutoLaunchMaestroTester.Checked)
                buttonStartMaestroTester_Click(null, null);
        }

        /// <summary>
        /// Shown fires once, after the launcher is first displayed, so auto-launched tools appear
        /// after it.
        /// </summary>
        private void ZenbeTroToolsMainForm_Shown(object sender, EventArgs e)
        {
            AutoLaunch();
        }

        /// <summary>
        /// Show is non-modal, so each click opens another independent instance.
        /// </summary>
        private void buttonStartDeltaTTester_Click(object sender, EventArgs e)
        {
            new DeltaTTesterForm().Show();
        }

        private void buttonStartComTerminal_Click(object sender, EventArgs e)
        {
            new ComTerminalForm().Show();
        }

        private void buttonStartEfaTester_Click(object sender, EventArgs e)
        {
            new EfaTester.EfaTesterForm().Show();
        }

        private void buttonShowLogWindow_Click(object sender, EventArgs e)
        {
            // Called before both the log window and file logging.
            PWLib.LogUtil.UseAccurateLocalTime();
            new NLogForm().Show();
        }

        private void buttonEnableLogging_Click(object sender, EventArgs e)
        {
            PWLib.LogUtil.UseAccurateLocalTime();
            const string filePath = "AlraDex.log";
            // The returned name, not filePath, is what the message shows and Explorer selects.
            string logFileName = PWLib.LogUtil.LogEverythingToFile(filePath);
            MessageBox.Show("Logging everything to " + logFileName);
            ProcessUtils.ShowExplorerWindowAndSelect(logFileName);
        }

        private void buttonStartSerialLineListener_Click(object sender, EventArgs e)
        {
            new SerialLineListenerForm().Show();
        }

        private void buttonStartCompax3Tester_Click(object sender, EventArgs e)
        {
            new Compax3Tester.Compax3TesterForm().Show();
        }

        private void buttonStartAmcTester_Click(object sender, EventArgs e)
        {
            new AmcTester.AmcTesterForm().Show();
        }

        bool _allowCheckChangedEvents = true;

        /// <summary>
        /// Shared by all nine Auto checkboxes, so any toggle persists the whole set immediately.
        /// </summary>
        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (!_allowCheckChangedEvents)
                return;
            WriteConfig();
        }

        private void buttonStartSerialInterceptor_Click(object sender, EventArgs e)
        {
            // Opens the interceptor in a new process using the "serialinterceptor" key from
            // Program.ArgToForm.
            Program.RunProg("serialinterceptor");
        }

        private void buttonStartElmoTester_Click(object sender, EventArgs e)
        {
            new ElmoTester.ElmoTesterForm().Show();
        }

        private void buttonStartCommPinger_Click(object sender, EventArgs e)
        {
            new CommPinger.CommPingerForm().Show();
        }

        private void buttonStartDataAnalyzer_Click(object sender, EventArgs e)
        {
            new PWLibForms.DataAnalyzer.DataAnalysisForm().Show();
        }

        private void buttonStartClockTester_Click(object sender, EventArgs e)
        {
            new ClockTester.ClockTesterForm().Show();
        }

        private void buttonStartMaestroTester_Click(object sender, EventArgs e)
        {
            new MaestroTester.MaestroTesterForm().Show();
        }

        private void buttonStartPWBusTester_Click(object sender, EventArgs e)
        {
            // Opens in-process here, although the same form is also reachable through the "pwbus"
            // argument.
            new PWBusTester.PWBusTesterForm().Show();
        }

    }
}
