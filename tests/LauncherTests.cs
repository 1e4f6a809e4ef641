/*
 * Tests the key-value configuration store and the launcher window that starts each tool. The
 * configuration tests use random temp paths and save typed values, then read them back. They also
 * check that a missing file or key falls back to the default given. The launcher tests build the
 * main form, set its private check boxes and invoke its private event handlers by reflection. They
 * then find new windows by comparing Application.OpenForms before and after.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NLog;
using PWLib;
using PWLib.Config;
using PWLib.Forms;
using Xunit;

// The windows of all tests share one WinForms driver: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlraDex.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Returns a random name in the temp folder without creating anything, so each test starts
        /// from a file that does not exist.
        /// </summary>
        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        [Fact]
        public void MissingFileLoadsEmptyAndMissingKeysGiveDefaults()
        {
            var cfg = new Configuration(TempFile());
            // Loading a path with no file must succeed and leave the store empty, so each Get
            // returns its supplied default.
            cfg.Load();
            Assert.True(cfg.Get("AutoLaunchElmoTester", true));
            Assert.Equal("COM1", cfg.Get("ComPortAxis0", "COM1"));
            Assert.Equal(5006, cfg.GetInt("TcpPort", 5006));
        }

        [Fact]
        public void SavedValuesComeBackTyped()
        {
            string path = TempFile();
            var cfg = new Configuration(path);
            cfg.Set("UseUdp", false);
            cfg.Set("TcpPort", 5007);
            cfg.Set("IpAddress", "127.0.0.1");
            // The second instance reads only from disk, so the values read below prove the saved
            // file holds them.
            cfg.Save();

            var again = new Configuration(path);
            again.Load();
            // The bool, int and string each come back as their own type. Each differs from the
            // default passed in, so falling back to the default would fail.
            Assert.False(again.Get("UseUdp", true));
            Assert.Equal(5007, again.GetInt("TcpPort", 0));
            Assert.Equal("127.0.0.1", again.Get("IpAddress", ""));
        }

        [Fact]
        public void SaveThrowsWhereTrySaveReportsFalse()
        {
            // The parent folder does not exist, so writing must fail.
            var cfg = new Configuration(Path.Combine(TempFile(), "missing-folder", "x.cfg"));
            cfg.Set("a", 1);
            // Save lets an IOException or a subclass escape, while TrySave reports the same
            // failure as false.
            Assert.ThrowsAny<IOException>(() => cfg.Save());
            Assert.False(cfg.TrySave());
        }
    }

    public class LauncherTests
    {
        static LauncherTests()
        {
            // Keep the launcher's AlraDex.cfg and log out of the real home folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        /// <summary>
        /// Reads a private instance field by name.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a private event handler with a null sender and EventArgs.Empty, the two
        /// arguments a WinForms handler takes.
        /// </summary>
        static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Matches open windows by exact title text.
        /// </summary>
        static Form[] OpenForms(string title)
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Text == title).ToArray();
        }

        [Fact]
        public void AutoBoxIsSavedAndOpensItsToolAtTheNextStart()
        {
            using (var first = new ZenbeTroToolsMainForm())
            {
                ((CheckBox)Field(first, "checkBoxAutoLaunchAmcTester")).Checked = true;
            }
            // The setting is already in the file once the first launcher is disposed. The boxes
            // that were not checked are saved too, as False.
            string cfg = File.ReadAllText(Path.Combine(Paths.ZenbeTroHomeDir, "AlraDex.cfg"));
            Assert.Contains("AutoLaunchAmcTester=True", cfg);
            Assert.Contains("AutoLaunchEfaTester=False", cfg);

            using (var second = new ZenbeTroToolsMainForm())
            {
                // A new launcher reads the saved value back into its box.
                Assert.True(((CheckBox)Field(second, "checkBoxAutoLaunchAmcTester")).Checked);
                int before = OpenForms("AMC Tester").Length;
                // Running the Shown handler performs the auto-launch, so one more tool window
                // appears. The box is cleared afterwards so the saved value does not start the
                // tool in later tests.
                Call(second, "ZenbeTroToolsMainForm_Shown");
                Assert.Equal(before + 1, OpenForms("AMC Tester").Length);
                ((CheckBox)Field(second, "checkBoxAutoLaunchAmcTester")).Checked = false;
            }
            foreach (var f in OpenForms("AMC Tester"))
                f.Close();
        }

        /// <summary>
        /// Each row pairs a private click handler with the title of the window it should open. A
        /// null title only checks that exactly one window opens.
        /// </summary>
        [Theory]
        [InlineData("buttonStartEfaTester_Click", "EFA Tester")]
        [InlineData("buttonStartDeltaTTester_Click", "Delta-T Tester")]
        [InlineData("buttonStartComTerminal_Click", "ComTerminal")]
        [InlineData("buttonStartSerialLineListener_Click", "Serial Line Listener")]
        [InlineData("buttonStartCompax3Tester_Click", "Compax3 Tester")]
        [InlineData("buttonStartAmcTester_Click", "AMC Tester")]
        [InlineData("buttonStartCommPinger_Click", "Comm Pinger")]
        [InlineData("buttonStartClockTester_Click", "Clock Tester")]
        [InlineData("buttonStartDataAnalyzer_Click", "Data Analyzer")]
        [InlineData("buttonStartElmoTester_Click", "Elmo Tester")]
        [InlineData("buttonStartMaestroTester_Click", "Elmo Maestro Tester")]
        [InlineData("buttonStartPWBusTester_Click", null)]
        public void EachStartButtonOpensItsWindow(string handler, string title)
        {
            using (var launcher = new ZenbeTroToolsMainForm())
            {
                // Taking the difference from this snapshot isolates the new window even while
                // other windows stay open.
                var before = Application.OpenForms.Cast<Form>().ToList();
                Call(launcher, handler);
                var opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
                // This fails if the handler opened no new window, for example by only showing an
                // existing one, or if it opened more than one.
                Assert.Single(opened);
                if (title != null)
                    Assert.Equal(title, opened[0].Text);
                opened[0].Close();
            }
        }

        [Fact]
        public void CommandLineNamesBuildTheirWindows()
        {
            // ArgToForm is a private static table in the program type that maps command-line names
            // to form factories.
            var table = (System.Collections.Generic.Dictionary<string, Func<Form>>)typeof(ZenbeTroToolsMainForm).Assembly
                .GetType("AlraDex.Program").GetField("ArgToForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The table must hold exactly these three names, in this order.
            Assert.Equal(new[] { "pwbus", "comterminal", "serialinterceptor" }, table.Keys.ToArray());
            // Each factory must build a form of the matching type.
            Assert.IsType<PWBusTester.PWBusTesterForm>(table["pwbus"]());
            Assert.IsType<ComTerminal.ComTerminalForm>(table["comterminal"]());
            Assert.IsType<SerialInterceptor.SerialInterceptorForm>(table["serialinterceptor"]());
        }

        [Fact]
        public void LogWindowShowsNLogAndTraceMessages()
        {
            using (var launcher = new ZenbeTroToolsMainForm())
            {
                var before = Application.OpenForms.Cast<Form>().ToList();
                Call(launcher, "buttonShowLogWindow_Click");
                // Single fails if the button opened no log window or more than one.
                var log = Application.OpenForms.Cast<Form>().Except(before).OfType<NLogForm>().Single();
                LogManager.GetLogger("LauncherTests").Info("hello from NLog");
                Trace.WriteLine("hello from Trace");
                // The loop pumps the message queue up to 20 times, 50 ms apart (about one second),
                // until the Trace line appears in the window's first control. Only the Trace line
                // is waited on; the NLog line is just asserted afterwards.
                for (int i = 0; i < 20 && !log.Controls[0].Text.Contains("hello from Trace"); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Contains("hello from NLog", log.Controls[0].Text);
                Assert.Contains("hello from Trace", log.Controls[0].Text);
                log.Close();
            }
        }

        [Fact]
        public void FileLoggingWritesEverythingToTheReturnedPathOnce()
        {
            // The call returns the log file's full path inside the home folder.
            string path = LogUtil.LogEverythingToFile("AlraDex.log");
            Assert.Equal(Path.Combine(Paths.ZenbeTroHomeDir, "AlraDex.log"), path);
            // A second call must return the same path. The count of single lines below also shows
            // it adds no second target that would write each message twice.
            Assert.Equal(path, LogUtil.LogEverythingToFile("AlraDex.log"));
            LogManager.GetLogger("LauncherTests").Warn("to the file");
            Trace.WriteLine("trace to the file");
            // Flush makes NLog write its buffered messages before the file is read.
            LogManager.Flush();
            string text = File.ReadAllText(path);
            // The file is split on newlines, and exactly one line must hold the NLog message. The
            // Trace line also contains "to the file", so it is left out by its "trace" text.
            Assert.Single(text.Split('\n').Where(l => l.Contains("to the file") && !l.Contains("trace")));
            Assert.Contains("trace to the file", text);
            // There is no assertion here, so the test only requires that opening a file manager
            // with the log selected does not throw.
            ProcessUtils.ShowExplorerWindowAndSelect(path);
        }
    }
}
