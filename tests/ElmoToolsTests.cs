/*
 * Drives the Elmo Tester's tool windows, and some of their pure helpers, against one simulated
 * drive shared by every test in `ElmoToolsWindowTests`. Each test builds its own tester form and
 * connects its UDP session straight to the simulator, skipping the form's connect handler. It then
 * calls the tool windows' private handlers and timer ticks through `ElmoToolsReflection` and
 * checks labels, plots, logs or the simulator's registers. Because the drive is shared, its
 * registers keep values from earlier tests, so each test sets the registers it relies on.
 * `ElmoToolsRuleTests` needs no drive: it covers graph item selection, RMS, the FFT peak and the
 * system-test script parser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using AlraDex.ElmoTester.SystemTest;
using DeviceSim;
using PWLib.Hardware.Elmo;
using PWLib.Maths;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AlraDex.Tests
{
    /// <summary>
    /// The drive stand-in on a free port of 127.0.0.1, shared by the tests of one class.
    /// </summary>
    public class ElmoToolsDriveFixture : IDisposable
    {
        /// <summary>
        /// Started in the constructor and stopped in `Dispose`; xUnit builds one fixture for the
        /// whole test class, so every test talks to the same simulator.
        /// </summary>
        public ElmoDriveSim Sim = new ElmoDriveSim();
        public int Port = ElmoTesterRig.FreePort();

        public ElmoToolsDriveFixture()
        {
            Sim.Start(Port);
        }

        public void Dispose()
        {
            Sim.Stop();
        }
    }

    static class ElmoToolsReflection
    {
        /// <summary>
        /// Covers public and private instance members. Inherited private members are not found, so
        /// names must be declared on the object's own type.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Flags).GetValue(o);
        }

        /// <summary>
        /// Looks the method up by name alone, so an overloaded name would make `GetMethod` throw.
        /// </summary>
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Flags).Invoke(o, args);
        }

        /// <summary>
        /// Calls a handler as a click would: a null sender and empty event args.
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>Calls step until done() or the time runs out.</summary>
        public static void RunUntil(Func<bool> done, Action step, int maxMsec)
        {
            // `done` is checked before every step, so a condition already true runs no step. When
            // the time runs out it returns quietly, and the caller's asserts then report the
            // failure.
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < maxMsec)
            {
                step();
                Thread.Sleep(50);
            }
        }
    }

    public class ElmoToolsWindowTests : IClassFixture<ElmoToolsDriveFixture>
    {
        ElmoToolsDriveFixture _drive;

        public ElmoToolsWindowTests(ElmoToolsDriveFixture drive)
        {
            _drive = drive;
        }

        /// <summary>A new Elmo Tester window whose link is connected to the stand-in, with the motor on and still.</summary>
        ElmoTesterForm NewTester(out ElmoCommSession elmo)
        {
            // Sets `_axisCountsPerRev` by hand from CA[18]. The form's own connect would set it,
            // but it is bypassed here, and degree readouts depend on it. Turning the motor off and
            // on again leaves it enabled and still, whatever an earlier test in the class left
            // running.
            var form = new ElmoTesterForm();
            elmo = ElmoToolsReflection.Get<ElmoCommSession>(form, "_elmo");
            elmo.ConnectUdp("127.0.0.1", _drive.Port);
            typeof(ElmoTesterForm).GetField("_axisCountsPerRev", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, elmo.GetInt("CA[18]"));
            elmo.SendCommand("MO=0");
            elmo.SendCommand("MO=1");
            return form;
        }

        /// <summary>
        /// Takes the most recently opened form of the type, which is the window the previous menu
        /// click or handler just opened.
        /// </summary>
        static T LastOpen<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void EachToolsMenuItemOpensItsWindowAgainAfterClose()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            // Items that open a window are exercised. "Start user program" and "Set TS value..."
            // are skipped because they do not open a tool window.
            Func<Form[]> visible = () => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            var tools = ElmoToolsReflection.Get<ToolStripMenuItem>(form, "toolsToolStripMenuItem");
            var items = tools.DropDownItems.OfType<ToolStripMenuItem>()
                .Where(i => i.Text != "Start &user program" && i.Text != "Set TS value...").ToList();
            Assert.True(items.Count >= 28);
            foreach (var item in items)
            {
                var before = visible();
                item.PerformClick();
                // Each click must show exactly one new window with a title. Clicking again after
                // Close must show either the same instance, if it was only hidden, or a new one,
                // if the first was disposed.
                var opened = visible().Except(before).Single();
                Assert.False(string.IsNullOrEmpty(opened.Text), item.Text);
                opened.Close();
                Assert.False(opened.Visible, item.Text);
                item.PerformClick();
                var again = visible().Except(before).Single();
                Assert.True(again == opened || opened.IsDisposed, item.Text);
                again.Close();
            }
            form.Dispose();
        }

        [Fact]
        public void FedWindowsShowWhatTheReadoutTickFeedsThem()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            // PX is set to a quarter turn of CA[18] counts, which the unwind window shows as 90
            // degs after one refresh tick. This shows the form's tick feeds its tool windows.
            _drive.Sim.WriteReg("PX", 0.25 * _drive.Sim.ReadReg("CA[18]"));
            ElmoToolsReflection.Click(form, "timerRefresh_Tick");
            var unwind = ElmoToolsReflection.Get<ElmoUnwindEncoderForm>(form, "_unwindEncoderForm");
            Assert.Contains("Position: 90.0000 degs", ElmoToolsReflection.Get<Label>(unwind, "_label").Text);
            var index = ElmoToolsReflection.Get<IndexMarkCheckerForm>(form, "_indexMarkCheckerForm");
            Assert.Contains("Capture armed: False", ElmoToolsReflection.Get<Label>(index, "_label").Text);
            form.Dispose();
        }

        [Fact]
        public void GraphMenuPlotsTheChosenExpressionsWhileTheAxisJogs()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            // The "position vs halls" preset fills the X and Y3 boxes. The jog command JP=3200000
            // moves the axis at a tenth of a turn per second. Two graph ticks 200 ms apart must
            // then add two points with rising X.
            ElmoToolsReflection.Click(form, "positionVsHallsToolStripMenuItem_Click");
            var graph = LastOpen<ElmoGraphForm>();
            Assert.Equal("PX*1.0/CA[18]", ElmoToolsReflection.Get<ComboBox>(graph, "_comboX").Text);
            Assert.Equal("((SR>>26)&1)", ElmoToolsReflection.Get<ComboBox>(graph, "_comboY3").Text);
            elmo.SendCommand("JP=3200000");
            elmo.SendCommand("BG");
            ElmoToolsReflection.Click(graph, "timer_Tick");
            Thread.Sleep(200);
            ElmoToolsReflection.Click(graph, "timer_Tick");
            elmo.SendCommand("ST");
            var lines = ElmoToolsReflection.Get<LineItem[]>(graph, "_lines");
            Assert.Equal(3, lines.Length);
            Assert.Equal(2, lines[0].Points.Count);
            Assert.True(lines[0].Points[1].X > lines[0].Points[0].X);
            graph.Close();

            // The following-error preset plots one line, and the status label shows its RMS.
            ElmoToolsReflection.Click(form, "followingErrorVsTimeToolStripMenuItem_Click");
            graph = LastOpen<ElmoGraphForm>();
            ElmoToolsReflection.Click(graph, "timer_Tick");
            Assert.Single(ElmoToolsReflection.Get<LineItem[]>(graph, "_lines"));
            Assert.StartsWith("Y1 RMS: ", ElmoToolsReflection.Get<Label>(graph, "_labelStatus").Text);
            graph.Close();
            form.Dispose();
        }

        [Fact]
        public void RecorderRecordsFromTheDriveAndPlotsSamplesAndSpectrum()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            ElmoToolsReflection.Click(form, "recorderToolStripMenuItem_Click");
            var recorder = LastOpen<ElmoRecorderForm>();
            // Only 100 samples are recorded, to keep the wait short. The first channel's default
            // starts with "5:". The axis jogs so the recorded values rise from the first sample to
            // the last.
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(recorder, "numericNumSamples").IntValue = 100;
            Assert.StartsWith("5:", ElmoToolsReflection.Get<ComboBox>(recorder, "comboBoxParameter1").Text);
            elmo.SendCommand("JP=3200000");
            elmo.SendCommand("BG");
            ElmoToolsReflection.Click(recorder, "buttonRecord_Click");
            var rec = ElmoToolsReflection.Get<ElmoRecorder>(recorder, "_recorder");
            // Ticks the recorder window every 50 ms, for up to 5 s, until the recording has come
            // back from the drive.
            ElmoToolsReflection.RunUntil(() => !rec.WaitingForData, () => ElmoToolsReflection.Click(recorder, "timerRefresh_Tick"), 5000);
            elmo.SendCommand("ST");
            Assert.Equal("RecordingFinished", ElmoToolsReflection.Get<Label>(recorder, "labelRecorderStatus").Text);
            var line1 = ElmoToolsReflection.Get<LineItem>(recorder, "_line1");
            Assert.Equal(100, line1.Points.Count);
            // Sample indexes run from 0 to 99 on the X axis, and the spectrum window gets the same
            // 100 samples.
            Assert.Equal(99.0, line1.Points[99].X, 6);
            Assert.True(line1.Points[99].Y > line1.Points[0].Y);
            Assert.Equal(100, ElmoToolsReflection.Get<PWLibForms.Forms.SpectrumAnalyzerForm>(recorder, "_spectrumForm").NumSamples);
            recorder.Close();
            form.Dispose();
        }

        [Fact]
        public void ArtificialDataAtHalfAMillisecondPeaksNear100HzInBothSpectra()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            var recorder = new ElmoRecorderForm(elmo);
            // The sampling time is 0.5 ms, so 512 samples span 511 × 0.5 = 255.5 ms. At a 2000 Hz
            // sample rate, FFT bins are 2000 / 512 = 3.90625 Hz apart. The bin nearest 100 Hz is
            // 26 × 3.90625 = 101.5625 Hz, shown as 101.56.
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(recorder, "numericSamplingTime").DoubleValue = 0.5;
            // "Generate artificial data..." with the dialog's defaults (0, 100 Hz, 100) and 512 samples
            ElmoTesterUi.AnswerDialogs(() => ElmoToolsReflection.Click(recorder, "generateArtificialDataToolStripMenuItem_Click"), ElmoTesterUi.Press("OK"));
            Assert.Equal(255.5, ElmoToolsReflection.Get<LineItem>(recorder, "_line1").Points[511].X, 6);
            Assert.Contains("Peak frequency: 101.56 Hz", ElmoToolsReflection.Get<TextBox>(recorder, "textBoxData").Text);
            Assert.Equal(512, ElmoToolsReflection.Get<PWLibForms.Forms.SpectrumAnalyzerForm>(recorder, "_spectrumForm").NumSamples);
            recorder.Dispose();
            form.Dispose();
        }

        [Fact]
        public void EncoderWindowsOffsetSetAndSaveAndLoadFlash()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            // CA[18] counts make one turn. Setting the encoder to 45 degs gives ca / 8. An offset
            // of -90 degs then gives -45 degs, which is -ca / 8.
            double ca = _drive.Sim.ReadReg("CA[18]");
            var offset = ElmoToolsReflection.Get<ElmoEncoderOffsetForm>(form, "_offsetEncoderForm");
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(offset, "numericSetPosDegs").DoubleValue = 45;
            ElmoToolsReflection.Click(offset, "buttonSetEncoder_Click");
            Assert.Equal(ca / 8, _drive.Sim.ReadReg("PX"), 0);
            ElmoToolsReflection.Get<ComboBox>(offset, "comboBoxOffsetValue").Text = "90";
            ElmoToolsReflection.Click(offset, "buttonOffsetNegative_Click");
            Assert.Equal(-ca / 8, _drive.Sim.ReadReg("PX"), 0);
            Assert.Contains("Offset encoder by -90 degs", ElmoToolsReflection.Get<TextBox>(offset, "textBoxLog").Text);

            var absolute = ElmoToolsReflection.Get<ElmoSetAbsoluteEncoderForm>(form, "_setAbsoluteEncoderForm");
            ElmoToolsReflection.Click(absolute, "buttonSet_Click");
            // The absolute-encoder Set button must leave PX at half a turn.
            Assert.Equal(ca / 2, _drive.Sim.ReadReg("PX"), 0);

            // Save to flash and load from flash each raise two message boxes. TS is written as
            // 100, changed to 5, then loaded back, and reading 100 shows the save reached flash.
            _drive.Sim.WriteReg("TS", 100);
            ElmoTesterUi.AnswerDialogs(() => ElmoToolsReflection.Click(absolute, "buttonSaveToFlash_Click"), ElmoTesterUi.Press("OK"), ElmoTesterUi.Press("OK"));
            _drive.Sim.WriteReg("TS", 5);
            ElmoTesterUi.AnswerDialogs(() => ElmoToolsReflection.Click(absolute, "buttonLoadFromFlash_Click"), ElmoTesterUi.Press("OK"), ElmoTesterUi.Press("OK"));
            Assert.Equal(100, _drive.Sim.ReadReg("TS"));
            form.Dispose();
        }

        [Fact]
        public void FindHomeSearchesInput1AndMarksTheAxisHomed()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            double ca = _drive.Sim.ReadReg("CA[18]");
            // Clearing HF[2] marks the axis as not homed, so the warnings list asks for homing.
            // The axis starts at 170 degs of CA[18] counts.
            _drive.Sim.WriteReg("HF[2]", 0);
            _drive.Sim.WriteReg("PX", ca * 170 / 360);
            var warnings = ElmoToolsReflection.Get<ElmoWarningsForm>(form, "_warningsForm");
            form.TryShowAnyWarnings();
            Assert.Contains("Axis needs to be homed", warnings.WarningText);
            ElmoToolsReflection.Click(form, "buttonFindHome_Click");
            var homing = ElmoToolsReflection.Get<ElmoHomingForm>(form, "_homingForm");
            // The search is stepped by hand, every 50 ms for up to 20 s, until it stops. Starting
            // at 170 degs with input 1 low, it must move in direction 1 and stop between 174 and
            // 176 degs, with HF[2] set to 1.
            ElmoToolsReflection.RunUntil(() => !homing.IsSearching, () => ElmoToolsReflection.Call(homing, "StepSearch"), 20000);
            string log = ElmoToolsReflection.Get<TextBox>(homing, "_textLog").Text;
            Assert.Contains("Home sensor = False; Move direction: 1", log);
            Assert.Contains("Finished! Axis homed", log);
            Assert.Equal(1, _drive.Sim.ReadReg("HF[2]"));
            Assert.InRange(_drive.Sim.ReadReg("PX") * 360 / ca, 174, 176);
            // Once HF[2] is set, the homing warning must be gone.
            form.TryShowAnyWarnings();
            Assert.DoesNotContain("homed", warnings.WarningText);
            homing.Hide();
            form.Dispose();
        }

        [Fact]
        public void TuningGainChangedByButtonIsWrittenToTheDrive()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            // KP[2] is written before the tuning window opens, so the window must show 0.005. The
            // +10% button must write 0.005 × 1.1 = 0.0055 to the drive.
            elmo.SendCommand("KP[2]=0.005");
            ElmoToolsReflection.Click(form, "tuningToolStripMenuItem_Click");
            var tuning = ElmoToolsReflection.Get<ElmoTuningForm>(form, "_tuningForm");
            var kp2 = ElmoToolsReflection.Get<ucAdjustableValue[]>(tuning, "_values")[0];
            Assert.Equal(0.005, kp2.Value);
            ElmoToolsReflection.Get<Button>(kp2, "buttonPlus10pct").PerformClick();
            Assert.Equal(0.0055, elmo.GetDouble("KP[2]"), 9);
            tuning.Hide();
            form.Dispose();
        }

        [Fact]
        public void SystemCheckRunsAScriptAndWritesItsReport()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            var check = ElmoToolsReflection.Get<ElmoSystemCheckForm>(form, "_systemCheckForm");
            // A fresh random folder under the temp path keeps this test's report apart from any
            // other, and it is deleted at the end.
            check.ReportFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ElmoToolsReflection.Get<TextBox>(check, "_textScript").Text = "test Spin\r\nwait 0.3\r\nlogtemp\r\ntest Two\r\nwait 0.1";
            ElmoToolsReflection.Click(check, "buttonRun_Click");
            var tester = ElmoToolsReflection.Get<SystemTester>(check, "_tester");
            // Ticks the check window every 50 ms, for up to 5 s, until the script finishes. The
            // simulator's temperature must appear in both the log and the HTML report.
            ElmoToolsReflection.RunUntil(() => !tester.IsRunning, () => ElmoToolsReflection.Click(check, "timer_Tick"), 5000);
            Assert.Contains("Temp F = 35", ElmoToolsReflection.Get<TextBox>(check, "_textLog").Text);
            string html = File.ReadAllText(tester.Report.HtmlPath);
            Assert.Contains("Test #1: Spin", html);
            Assert.Contains("Test #2: Two", html);
            Assert.Contains("Temp F = 35", html);
            // Each test gets a numbered folder, and each step inside it gets a numbered .js data
            // file linked from the report.
            Assert.Contains("file=Test001 Spin/002 wait 0.3.js", html);
            Assert.True(Directory.Exists(Path.Combine(tester.Report.BasePath, "Test002 Two")));
            Assert.Contains("ycol", File.ReadAllText(Path.Combine(tester.Report.BasePath, "plotviewer.html")));
            string js = File.ReadAllText(Path.Combine(tester.Report.BasePath, "Test001 Spin", "002 wait 0.3.js"));
            Assert.True(js.Split('\n').Length > 5, js);
            Assert.EndsWith("]);", js.TrimEnd());
            // Run while disconnected makes no report folder and keeps the last report
            elmo.Disconnect();
            // With the link down, Run must not start a new report. The old report object stays,
            // and the folder still holds only the first report.
            var last = tester.Report;
            ElmoToolsReflection.Click(check, "buttonRun_Click");
            Assert.Same(last, tester.Report);
            Assert.Single(Directory.GetDirectories(check.ReportFolder));
            Directory.Delete(check.ReportFolder, true);
            form.Dispose();
        }

        [Fact]
        public void CommandWindowShowsTheAnswerTheRefusalOrTheLinkError()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            ElmoToolsReflection.Get<ToolStripMenuItem>(form, "commandWindowToolStripMenuItem").PerformClick();
            var command = LastOpen<ElmoCommandForm>();
            var terminal = ElmoToolsReflection.Get<PWLib.UserControls.ucTextTerminal>(command, "_terminal");
            // Output lines, in order: the answer to CA[18], the refusal of FOO with its error
            // code, and an empty line for the UM=5 assignment. After disconnecting, "PX" gives the
            // link error.
            foreach (string line in new[] { "CA[18]", "FOO", "UM=5" })
                ElmoToolsReflection.Call(command, "terminal_CommandEntered", terminal, new PWLib.UserControls.CommandEnteredEventArgs { Command = line });
            elmo.Disconnect();
            ElmoToolsReflection.Call(command, "terminal_CommandEntered", terminal, new PWLib.UserControls.CommandEnteredEventArgs { Command = "PX" });
            Assert.Equal(new[] { "32000000", "ERROR: The drive refused 'FOO' (error 2)", "", "ERROR: Not connected to the drive", "" },
                ElmoToolsReflection.Get<TextBox>(terminal, "_output").Lines);
            command.Close();
            form.Dispose();
        }

        [Fact]
        public void MovementControlWindowGoesToTheTargetAndStops()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            // At 3600 degs/s, the move to 90 degs must set PA to a quarter turn of CA[18] counts,
            // and PX reaches it within 3 s.
            double ca = _drive.Sim.ReadReg("CA[18]");
            _drive.Sim.WriteReg("PX", 0);
            ElmoToolsReflection.Click(form, "buttonNewMoveControlWindow_Click");
            var move = LastOpen<ElmoGotoForm>();
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(move, "_numericVel").DoubleValue = 3600;
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(move, "_numericAcc").DoubleValue = 3600;
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(move, "_numericTarget").DoubleValue = 90;
            ElmoToolsReflection.Click(move, "buttonGoto_Click");
            Assert.Equal(ca / 4, _drive.Sim.ReadReg("PA"));
            ElmoToolsReflection.RunUntil(() => _drive.Sim.ReadReg("PX") == ca / 4, () => { }, 3000);
            Assert.Equal(ca / 4, _drive.Sim.ReadReg("PX"));

            // At 10 degs/s, stopping 200 ms into the move back towards -90 degs leaves the axis
            // only a few degrees from 90. The test waits up to 3 s for VX to reach 0 before
            // checking.
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(move, "_numericVel").DoubleValue = 10;
            ElmoToolsReflection.Get<PWLib.UserControls.ucDoubleUpDown>(move, "_numericTarget").DoubleValue = -90;
            ElmoToolsReflection.Click(move, "buttonGoto_Click");
            Thread.Sleep(200);
            ElmoToolsReflection.Click(move, "buttonStop_Click");
            ElmoToolsReflection.RunUntil(() => elmo.GetInt("VX") == 0, () => { }, 3000);
            Assert.InRange(_drive.Sim.ReadReg("PX") * 360 / ca, 85, 90);
            move.Close();
            form.Dispose();
        }

        [Fact]
        public void MotorFaultWindowListsTheFaultsOfMFWhileShown()
        {
            ElmoCommSession elmo;
            var form = NewTester(out elmo);
            ElmoToolsReflection.Get<ToolStripMenuItem>(form, "motorFaultInfoToolStripMenuItem").PerformClick();
            var faults = ElmoToolsReflection.Get<ElmoMotorFaultForm>(form, "_motorFaultForm");
            // The fault window polls only while shown. MF = 4 must list the same descriptions as
            // `ElmoDriveFault.GetDescriptions(4)`, and closing the window stops its timer.
            Assert.True(ElmoToolsReflection.Get<System.Windows.Forms.Timer>(faults, "_timer").Enabled);
            _drive.Sim.WriteReg("MF", 4);
            ElmoToolsReflection.Click(faults, "timer_Tick");
            Assert.Contains(string.Join(Environment.NewLine, ElmoDriveFault.GetDescriptions(4)), ElmoToolsReflection.Get<TextBox>(faults, "_textFaults").Text);
            faults.Close();
            Assert.False(ElmoToolsReflection.Get<System.Windows.Forms.Timer>(faults, "_timer").Enabled);
            // MF is cleared because the fixture's drive is shared with later tests.
            _drive.Sim.WriteReg("MF", 0);
            form.Dispose();
        }
    }

    public class ElmoToolsRuleTests
    {
        [Fact]
        public void GraphItemSelectionPicksTheFirstItemStartingWithTheText()
        {
            // Each call picks the first list item that starts with the given text. Text matching
            // no item leaves Y3 on "None".
            var graph = new ElmoGraphForm(new ElmoCommSession(null));
            graph.SelectXItem("PX");
            graph.SelectY1Item("((SR>>25");
            graph.SelectY2Item("PE*1.0/CA");
            graph.SelectY3Item("nothing like it");
            Assert.Equal("PX*1.0/CA[18]", ElmoToolsReflection.Get<ComboBox>(graph, "_comboX").Text);
            Assert.Equal("((SR>>25)&1)", ElmoToolsReflection.Get<ComboBox>(graph, "_comboY1").Text);
            Assert.Equal("PE*1.0/CA[18]", ElmoToolsReflection.Get<ComboBox>(graph, "_comboY2").Text);
            Assert.Equal("None", ElmoToolsReflection.Get<ComboBox>(graph, "_comboY3").Text);
            graph.Dispose();
        }

        [Fact]
        public void RmsIsTheRootOfTheMeanSquare()
        {
            // (0, 3) and (1, -4) give a mean square of (9 + 16) / 2 = 12.5, so RMS is √12.5. An
            // empty list gives 0.
            Assert.Equal(Math.Sqrt(12.5), ElmoGraphForm.Rms(new PointPairList(new[] { 0.0, 1 }, new[] { 3.0, -4 })), 12);
            Assert.Equal(0, ElmoGraphForm.Rms(new PointPairList()));
        }

        [Fact]
        public void FftPeakIsAtTheSineFrequency()
        {
            // 1000 samples (padded to 1024) at 0.5 ms of 300 Hz
            var samples = Enumerable.Range(0, 1000).Select(i => new SpectrumAnalyzer.DataSample()
                { TimeSeconds = i * 0.0005, Value = Math.Sin(2 * Math.PI * 300 * i * 0.0005) }).ToList();
            // 1000 samples are padded to 1024. At 2000 Hz, the bins are 2000 / 1024 ≈ 1.953 Hz
            // apart, so 300 Hz lies at bin 153.6. The strongest bin up to Nyquist is 154, at about
            // 300.8 Hz.
            Spectrum spectrum = SpectrumAnalyzer.Fft(samples, 0, samples.Count, true);
            Assert.Equal(1024, spectrum.Length);
            int peak = Enumerable.Range(0, spectrum.Length / 2 + 1).OrderByDescending(i => spectrum.Power[i]).First();
            Assert.InRange(spectrum.IndexToFreq(peak), 299, 301);
        }

        [Fact]
        public void ScriptParserMakesOneCommandPerLineAndReportsTheBadLine()
        {
            var commands = SystemTester.Parse("test Spin fast\n\n  wait 2.5\r\nLOGTEMP");
            Assert.Equal(new[] { "TestScriptCommand", "WaitScriptCommand", "LogTempScriptCommand" }, commands.Select(c => c.GetType().Name));
            Assert.Equal(new[] { 1, 3, 4 }, commands.Select(c => c.LineNumber));
            Assert.Equal(2.5, commands[1].GetType().GetProperty("DelaySec").GetValue(commands[1]));
            Assert.Equal("Spin fast", commands[0].GetType().GetProperty("TestName").GetValue(commands[0]));

            // Errors give the 1-based line of the bad command: an unknown word, a "wait" without a
            // number, or a "test" without a name.
            var ex = Assert.Throws<TestScriptParserException>(() => SystemTester.Parse("test Spin\nspin 3"));
            Assert.Equal(2, ex.LineNumber);
            Assert.StartsWith("Error on line 2: unknown command \"spin\"", ex.Message);
            Assert.Equal(1, Assert.Throws<TestScriptParserException>(() => SystemTester.Parse("wait soon")).LineNumber);
            Assert.Equal(1, Assert.Throws<TestScriptParserException>(() => SystemTester.Parse("test")).LineNumber);
        }
    }
}
