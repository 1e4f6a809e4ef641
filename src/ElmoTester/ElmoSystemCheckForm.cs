/*
 * Runs a text script on the drive through a SystemTester. Run starts the tester with the script
 * and a new time-stamped report folder, then a 100 ms timer calls Tick until the tester is no
 * longer running. Log lines from the tester and any errors go to the log box. Stop halts both the
 * timer and the tester. Open report hands the report's HTML file to the desktop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AlraDex.ElmoTester.SystemTest;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "System check": runs a system test script on the connected axis and writes an HTML report.
    /// </summary>
    public class ElmoSystemCheckForm : SingleInstanceForm
    {
        SystemTester _tester;
        /// <summary>
        /// This is only the initial text. The whole box, as edited, is passed on Run.
        /// </summary>
        TextBox _textScript = new TextBox() { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Top, Height = 120, ScrollBars = ScrollBars.Vertical,
            Text = "test Spin\r\nwait 2\r\nlogtemp" };
        TextBox _textLog = new TextBox() { Multiline = true, Dock = DockStyle.Fill, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        Button _buttonRun = new Button() { Text = "Run" };
        Button _buttonStop = new Button() { Text = "Stop" };
        Button _buttonOpenReport = new Button() { Text = "Open report", Width = 100 };
        Timer _timer = new Timer() { Interval = 100 };

        public ElmoSystemCheckForm(ElmoCommSession elmo)
        {
            Text = "System check";
            Width = 500;
            _tester = new SystemTester(elmo);
            _tester.InfoLogged += Log;
            // ReportFolder can be reassigned; it is read again on each Run.
            ReportFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ElmoSystemCheck");
            var panel = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            panel.Controls.AddRange(new Control[] { _buttonRun, _buttonStop, _buttonOpenReport });
            Controls.Add(_textLog);
            Controls.Add(panel);
            // Top-docked controls added later are docked first, so the script sits at the very
            // top, the buttons below it, and the log fills the rest.
            Controls.Add(_textScript);
            _buttonRun.Click += buttonRun_Click;
            // The timer is stopped first so no Tick runs against a stopped tester. "Stopped" is
            // logged only if a run was in progress.
            _buttonStop.Click += (s, e) => { _timer.Stop(); if (_tester.IsRunning) { _tester.Stop(); Log("Stopped"); } };
            _buttonOpenReport.Click += buttonOpenReport_Click;
            _timer.Tick += timer_Tick;
        }

        /// <summary>
        /// The axis the main window is connected to; the application-wide "current axis"
        /// </summary>
        public bool IsAltAxis { get; set; }
        /// <summary>
        /// Each run writes its report to a new time-stamped folder in here
        /// </summary>
        public string ReportFolder { get; set; }

        void buttonRun_Click(object sender, EventArgs e)
        {
            // Clicking Run during a run does nothing, so two runs cannot overlap.
            if (_tester.IsRunning)
                return;
            _textLog.Clear();
            try
            {
                // IsAltAxis only selects this log label and is not passed to the tester.
                Log("Axis: " + (IsAltAxis ? "Altitude" : "Azimuth"));
                // The folder name uses hyphens in the time because colons are not allowed in
                // Windows file names. Two runs started within the same second get the same folder
                // name.
                _tester.Start(_textScript.Text, Path.Combine(ReportFolder, DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss")));
                // The timer starts only after Start returns without an exception; a failed start
                // is just logged.
                _timer.Start();
            }
            catch (Exception ex)
            {
                Log(ex.Message);
            }
        }

        /// <summary>
        /// Hands report.html to the desktop's browser (through xdg-open where the OS is not Windows)
        /// </summary>
        void buttonOpenReport_Click(object sender, EventArgs e)
        {
            // Nothing happens while the tester has no report.
            if (_tester.Report == null)
                return;
            try
            {
                // On Windows the path is opened by its file association. Elsewhere it is quoted
                // for xdg-open, so the space in the time stamp keeps the path as one argument.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(_tester.Report.HtmlPath);
                else
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + _tester.Report.HtmlPath + "\"") { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                Log("Unable to open the report: " + ex.Message);
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                _tester.Tick();
            }
            catch (Exception ex)
            {
                Log("Error: " + ex.Message);
                // An exception from Tick stops the tester, and the check below then stops the
                // timer.
                _tester.Stop();
            }
            // This runs after every tick, so the timer also stops when the script finishes by
            // itself.
            if (!_tester.IsRunning)
                _timer.Stop();
        }

        void Log(string text)
        {
            _textLog.AppendText(text + Environment.NewLine);
        }
    }
}
