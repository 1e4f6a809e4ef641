/*
 * Two test classes. PWBusTesterTests runs each test against a PWBusAxisSim server on a free
 * loopback port, with a settings folder under the temp path; it drives the PWBus tester window and
 * its ucAxisControl through button clicks, private handlers and private fields. Results are read
 * from the log text box and from the axis status grid, matched by row label. Motion tests poll
 * with PollUntil because moves run over time, and Dispose closes the window, stops the server and
 * deletes the folder. PWBusRuleTests checks the packet byte layout and checksum, status word
 * parsing, and how YieldScript steps, delays, cancels and passes on errors, without any window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlraDex.PWBusTester;
using DeviceSim;
using PWLib.Hardware.Efa;
using PWLib.MotionControl;
using PWLib.Scripting;
using PWLib.UserControls;
using Xunit;

namespace AlraDex.Tests
{
    /// <summary>
    /// The PWBus tester's main window and axis control, driven as a user would, against the axis
    /// stand-in on a free loopback port.
    /// </summary>
    public class PWBusTesterTests : IDisposable
    {
        readonly PWBusAxisSim _sim = new PWBusAxisSim();
        /// <summary>
        /// Only a random name is built here. The folder exists only once the form saves settings
        /// into it, which is why Dispose checks before deleting.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly PWBusTesterForm _form;
        readonly ucAxisControl _axis;

        public PWBusTesterTests()
        {
            // Port 0 asks the operating system for a free port. Tests read the chosen port from
            // _sim.Port.
            _sim.Start(0);
            _form = NewForm();
            // The window is shown because Button.PerformClick does nothing for a button that
            // cannot be selected, and a hidden form's buttons cannot be.
            _form.Show();
            _axis = Get<ucAxisControl>(_form, "_axisControl");
        }

        public void Dispose()
        {
            _form.Close();
            _sim.Stop();
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        static T Get<T>(object owner, string field)
        {
            // Looks up the field on the owner's runtime type. Private fields declared on a base
            // class are therefore not found, and the lookup fails with NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static object Call(object owner, string method, params object[] args)
        {
            // GetMethod by name throws AmbiguousMatchException if the method is overloaded. The
            // arguments are passed through to the handler unchanged.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        static void Click(object owner, string button)
        {
            // Clicking through the button means a disabled button does nothing, just as for a
            // user.
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>A window whose settings live in the test's own folder.</summary>
        PWBusTesterForm NewForm()
        {
            var form = new PWBusTesterForm();
            object settings = Get<object>(form, "_settings");
            // DefaultDirectory is redirected to the test folder and LoadSettings runs again, so
            // settings are read from and written to that folder. A second window built this way
            // sees what the first one saved.
            settings.GetType().GetProperty("DefaultDirectory").SetValue(settings, _dir);
            Call(form, "LoadSettings");
            return form;
        }

        string Log => Get<TextBox>(_form, "textBoxLog").Text;

        void ConnectEthernet()
        {
            Get<RadioButton>(_form, "radioEthernet").Checked = true;
            Get<TextBox>(_form, "textBoxIpAddress").Text = "127.0.0.1";
            Get<NumericUpDown>(_form, "numericTcpPort").Value = _sim.Port;
            Click(_form, "buttonConnect");
        }

        void ConnectAndEnable()
        {
            ConnectEthernet();
            Click(_axis, "buttonEnable");
        }

        string Row(string label)
        {
            var grid = Get<DataGridView>(_axis, "dataGridStatus");
            // Labels must match exactly, including the three leading spaces on the indented rows
            // such as "   Motor output".
            return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == label).Cells[1].Value);
        }

        Color RowColor(string label)
        {
            var grid = Get<DataGridView>(_axis, "dataGridStatus");
            // The tests expect Salmon for a disabled motor output, Lime for an enabled one and
            // Yellow while a profile executes.
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == label).Cells[1].Style.BackColor;
        }

        void GetValues()
        {
            Click(_axis, "buttonGetValues");
        }

        /// <summary>Fetches values until the condition holds; false after the time is up.</summary>
        bool PollUntil(Func<bool> condition, int msec = 5000)
        {
            // Each pass fetches values, checks the condition, then sleeps 20 ms. If the time runs
            // out the method returns false without a final check, and callers assert the result.
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < msec)
            {
                GetValues();
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        void Goto(int target, bool withVelocityAndAccel)
        {
            // Both check boxes are always set together, so a goto either sends both values or
            // neither.
            Get<CheckBox>(_axis, "checkBoxVelocity").Checked = withVelocityAndAccel;
            Get<CheckBox>(_axis, "checkBoxAcceleration").Checked = withVelocityAndAccel;
            Get<ucDoubleUpDown>(_axis, "numericGotoTargetPosition").IntValue = target;
            Click(_axis, "buttonGoto");
        }

        [Fact]
        public void EthernetConnectSavesSettingsAndDisconnectEnds()
        {
            ConnectEthernet();

            Assert.Contains("Connected to 127.0.0.1:" + _sim.Port, Log);
            // A successful connect writes PWBusTester.cfg into the test folder as key=value lines.
            string cfg = File.ReadAllText(Path.Combine(_dir, "PWBusTester.cfg"));
            Assert.Contains("ConnectionMethod=ethernet", cfg);
            Assert.Contains("TcpPort=" + _sim.Port, cfg);
            // The second window is only loaded, not shown, and is disposed at the end of the using
            // block.
            using (var second = NewForm())
            {
                Assert.True(Get<RadioButton>(second, "radioEthernet").Checked);
                Assert.Equal(_sim.Port, (int)Get<NumericUpDown>(second, "numericTcpPort").Value);
            }

            Click(_form, "buttonDisconnect");
            Assert.Contains("Disconnected", Log);
            Assert.True(Get<Button>(_form, "buttonConnect").Enabled);
            Assert.False(Get<PWBusAxisClient>(_axis, "Axis").IsConnected);
        }

        [Fact]
        public void ConnectFailureIsLoggedAndLeavesDisconnected()
        {
            // With the server stopped the connect is refused. The log still names the port the
            // server had.
            _sim.Stop();
            ConnectEthernet();
            Assert.Contains("Unable to connect to 127.0.0.1:" + _sim.Port, Log);
            Assert.False(Get<Button>(_form, "buttonDisconnect").Enabled);
        }

        [Fact]
        public void SerialConnectThroughSocatPty()
        {
            string tty = _dir + "-tty";
            // socat creates a pseudo-terminal link at tty that relays to the server's TCP port, so
            // the serial path reaches the same axis.
            var socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={tty},raw,echo=0 tcp:127.0.0.1:{_sim.Port}") { UseShellExecute = false });
            try
            {
                // Waits up to 100 × 50 ms = 5 s for socat to create the link.
                for (int i = 0; i < 100 && !File.Exists(tty); i++)
                {
                    Thread.Sleep(50);
                }
                Get<RadioButton>(_form, "radioSerial").Checked = true;
                Get<TextBox>(_form, "textBoxComPort").Text = tty;
                Click(_form, "buttonConnect");
                Click(_axis, "buttonGetVersion");

                Assert.Contains("Connected to " + tty, Log);
                Assert.Contains("Version: 2.1.0", Log);
                Assert.Contains("ConnectionMethod=serial", File.ReadAllText(Path.Combine(_dir, "PWBusTester.cfg")));
            }
            finally
            {
                // Disconnects before killing socat, so the serial port is released first.
                Click(_form, "buttonDisconnect");
                socat.Kill();
            }
        }

        [Fact]
        public void GetValuesAndAutoPollingColourTheStatusRows()
        {
            ConnectEthernet();
            GetValues();
            // Before enabling, the motor output reads Disabled on a Salmon cell and the motion
            // state is MotorOff.
            Assert.Equal("Disabled", Row("   Motor output"));
            Assert.Equal(Color.Salmon, RowColor("   Motor output"));
            Assert.Equal("MotorOff", Row("   Motion state"));
            Assert.Equal("None", Row("   Error code"));
            Assert.Equal("False", Row("   Home/Region sensor"));

            Click(_axis, "buttonEnable");
            Get<CheckBox>(_axis, "checkBoxAutoGetValues").Checked = true;
            // Calls the same update that auto polling uses. With the auto box ticked, it fetches
            // values and colours the rows.
            _axis.UpdateValues();
            Assert.Equal(Color.Lime, RowColor("   Motor output"));
            Assert.Equal("MotorStandby", Row("   Motion state"));

            // A lost axis switches auto polling off at the first failure.
            _sim.Stop();
            _axis.UpdateValues();
            Assert.False(Get<CheckBox>(_axis, "checkBoxAutoGetValues").Checked);
        }

        [Fact]
        public void SetValueAndGetValueAsIntFloatBytesAndAuto()
        {
            ConnectEthernet();
            var id = Get<ComboBox>(_axis, "comboBoxSetValueId");
            var type = Get<ComboBox>(_axis, "comboBoxSetValueType");
            var text = Get<TextBox>(_axis, "textBoxSetValue");
            // Each case holds the value id, the type combo index (0 Int, 1 Float, 2 Bytes, 3
            // Auto), the text to send and the text expected back. For example, the bytes 01 00 00
            // 00 read back as 1.
            var cases = new[]
            {
                Tuple.Create(PWBusAxisValue.EncoderLimitNeg, 0, "-5", "-5"),         // Int
                Tuple.Create(PWBusAxisValue.CurrentLimitPos, 1, "2.5", "2.5"),       // Float
                Tuple.Create(PWBusAxisValue.Reset, 2, "01 00 00 00", "1"),           // Bytes
                Tuple.Create(PWBusAxisValue.VelocityLimit, 3, "150000", "150000"),   // Auto, an int id
                Tuple.Create(PWBusAxisValue.CurrentLimitNeg, 3, "-1.5", "-1.5"),     // Auto, a float id
            };
            foreach (var c in cases)
            {
                id.SelectedItem = c.Item1;
                type.SelectedIndex = c.Item2;
                text.Text = c.Item3;
                Click(_axis, "buttonSetValue");
                // The box is emptied before the get, so the assertion cannot pass on the text that
                // was typed for the set.
                text.Text = "";
                Click(_axis, "buttonGetValue");
                Assert.Equal(c.Item4, text.Text);
            }
            // Across each case's set and get there is exactly one Ok response line, five in all.
            Assert.Equal(cases.Length, Log.Split('\n').Count(l => l.Contains("Response: Ok")));
        }

        [Fact]
        public void EnableGotoWithAndWithoutVelocityReachesTarget()
        {
            ConnectAndEnable();
            Goto(100000, true);
            GetValues();
            // Right after the goto the axis reports ProfileExecuting on a Yellow cell.
            Assert.Equal("ProfileExecuting", Row("   Motion state"));
            Assert.Equal(Color.Yellow, RowColor("   Motion state"));
            Assert.True(PollUntil(() => Row("Position (counts)") == "100000"));

            // Unticked boxes send -1, so the axis moves at its own limits.
            Goto(-20000, false);
            Assert.True(PollUntil(() => Row("Position (counts)") == "-20000" && Row("   Motion state") == "MotorStandby"));
        }

        [Fact]
        public void DisableRefusesGoto()
        {
            ConnectAndEnable();
            Click(_axis, "buttonDisable");
            Goto(100000, true);
            GetValues();
            // With the motor disabled the axis refuses the goto and gives the reason, and the
            // position stays at 0.
            Assert.Contains("Goto refused by the axis: MotorDisabled", Log);
            Assert.Equal("Disabled", Row("   Motor output"));
            Assert.Equal("0", Row("Position (counts)"));
        }

        [Fact]
        public void JogMovesWhileHeldAndStopsOnRelease()
        {
            ConnectAndEnable();
            var e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // The mouse-down and mouse-up handlers are called directly because PerformClick cannot
            // hold a button down. After 200 ms of jogging minus the position is negative.
            Call(_axis, "buttonJogMinus_MouseDown", null, e);
            Thread.Sleep(200);
            GetValues();
            Assert.Equal("ProfileExecuting", Row("   Motion state"));
            Assert.True(int.Parse(Row("Position (counts)")) < 0);

            Call(_axis, "buttonJogMinus_MouseUp", null, e);
            GetValues();
            // Releasing the button starts a soft stop, which is visible at once, and the axis then
            // reaches MotorStandby.
            Assert.Equal("PerformingSoftStop", Row("   Motion state"));
            Assert.True(PollUntil(() => Row("   Motion state") == "MotorStandby"));
        }

        [Fact]
        public void StopEndsAGotoShortOfItsTarget()
        {
            ConnectAndEnable();
            Goto(1000000, true);
            Thread.Sleep(200);
            Click(_axis, "buttonStop");
            Assert.True(PollUntil(() => Row("   Motion state") == "MotorStandby"));
            // Stopping after 200 ms leaves the axis below 200000 counts, far short of the 1000000
            // target.
            Assert.True(int.Parse(Row("Position (counts)")) < 200000);
        }

        [Fact]
        public void SetEncoderMovesTheReportedPosition()
        {
            ConnectAndEnable();
            Get<ucDoubleUpDown>(_axis, "numericNewEncoderPosition").IntValue = 2222330;
            Click(_axis, "buttonSetEncoder");
            GetValues();
            Assert.Equal("2222330", Row("Position (counts)"));
            // At the newly set encoder position of 2222330 the axis reports its home/region sensor
            // active.
            Assert.Equal("True", Row("   Home/Region sensor"));
        }

        [Fact]
        public void GetVersionIsLogged()
        {
            ConnectEthernet();
            Click(_axis, "buttonGetVersion");
            Assert.Contains("Version: 2.1.0", Log);
        }

        [Fact]
        public void FindHomeRunsItsFivePassesToFinished()
        {
            ConnectAndEnable();
            Click(_axis, "buttonFindHome");
            var sw = Stopwatch.StartNew();
            // Homing advances only while UpdateValues runs, so the loop calls it every 20 ms for
            // up to 30 s until Finished! appears.
            while (!Log.Contains("Finished!") && sw.ElapsedMilliseconds < 30000)
            {
                _axis.UpdateValues();
                Thread.Sleep(20);
            }
            Assert.Contains("Finished!", Log);
            // A successful run logs "Home sensor is now" exactly five times and never writes
            // ERROR.
            Assert.Equal(5, Log.Split('\n').Count(l => l.Contains("Home sensor is now")));
            Assert.Contains("Goto 99999999 at 1185", Log);
            Assert.DoesNotContain("ERROR", Log);
        }

        [Fact]
        public void FindHomeNeedsAnEnabledMotorAndStopHomingStops()
        {
            ConnectEthernet();
            Click(_axis, "buttonFindHome");
            _axis.UpdateValues();
            // With the motor disabled, the first update after Find home logs the refusal.
            Assert.Contains("ERROR: Motor is disabled. Cannot home", Log);

            Click(_axis, "buttonEnable");
            Click(_axis, "buttonFindHome");
            _axis.UpdateValues();
            // The update before and after the 300 ms pause let homing start moving before Stop
            // homing cancels it.
            Thread.Sleep(300);
            _axis.UpdateValues();
            Click(_axis, "buttonStopHoming");
            Assert.Contains("Cancel finding home. Stopping motor", Log);
            GetValues();
            Assert.Equal("PerformingSoftStop", Row("   Motion state"));
        }

        [Fact]
        public void EachGraphFillsWhileValuesAreFetchedAndClearEmptiesTheGrid()
        {
            ConnectAndEnable();
            var grid = Get<DataGridView>(_axis, "dataGridStatus");
            // Ticks column 2 of the FollowingError row before the graphs open. That row's label
            // has no leading spaces.
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "FollowingError").Cells[2].Value = true;
            string[] items = { "positionVsTimeToolStripMenuItem", "positionVsInput1ToolStripMenuItem", "positionVsFollowingErrorToolStripMenuItem", "positionVsCurrentToolStripMenuItem", "roundTripTimeToolStripMenuItem" };
            foreach (string item in items)
            {
                Get<ToolStripMenuItem>(_axis, item).PerformClick();
            }
            Goto(50000, true);
            // Three fetches after opening the graphs give every graph exactly three points.
            for (int i = 0; i < 3; i++)
            {
                GetValues();
            }

            var graphs = Get<List<PWBusGraphForm>>(_axis, "_graphForms");
            // Graph titles are listed in the order their menu items were clicked.
            Assert.Equal(new[] { "Position vs Time", "Input1 vs Position", "Error vs Position", "Current vs Position", "Round vs Time" }, graphs.Select(g => g.Text));
            foreach (PWBusGraphForm graph in graphs)
            {
                Assert.Equal(3, ((IList)Get<object>(graph, "_points")).Count);
                graph.Close();
            }

            Click(_axis, "buttonClearDataGrid");
            // Clear empties the value column of every row.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("", Convert.ToString(r.Cells[1].Value)));
        }

        [Fact]
        public void TerminalSendsPacketsRawHexAndReportsBadLines()
        {
            ConnectEthernet();
            Click(_form, "buttonTerminal");
            var terminal = Get<PWBusTerminalForm>(_form, "_terminal");
            // The output is the first multiline text box inside the terminal control.
            var output = Get<ucTextTerminal>(terminal, "ucTerminal").Controls.OfType<TextBox>().First(t => t.Multiline);
            // Calls the terminal's command handler directly with the typed line, as if it had been
            // entered.
            Action<string> enter = line => Call(terminal, "ucTerminal_CommandEntered", null, new CommandEnteredEventArgs { Command = line });

            // Lines starting with ! are terminal commands. !readtime sets the read time in
            // milliseconds.
            enter("!readtime 300");
            Assert.Contains("Read time set to 300 msec", output.Text);

            // !sendto builds a packet from its hex fields and logs both the frame sent and the
            // reply.
            enter("!sendto 30 17");
            Assert.Contains("SEND: 3B 03 20 30 17 96", output.Text);
            Assert.Contains("READ: 3B 06 30 20 17 02 01 00 90", output.Text);

            // A plain hex line is sent as given, and the reply is logged.
            enter("3B 03 20 30 13 9A");
            Assert.Contains("READ: 3B 04 30 20 13 00 99", output.Text);

            output.Clear();
            enter("zz 1");
            enter("!sendto zz 17");
            // Bad hex gives one ERROR line per entered line, whether raw or in !sendto, and
            // nothing is sent, so no READ appears.
            Assert.Equal(2, output.Lines.Count(l => l.StartsWith("ERROR: ")));
            Assert.DoesNotContain("READ", output.Text);
            terminal.Dispose();
        }
    }

    /// <summary>The rules the link rests on.</summary>
    public class PWBusRuleTests
    {
        [Fact]
        public void FrameHasStartLengthAddressesCommandArgsAndChecksum()
        {
            // A packet from the PC to the axis with the GetValues command and arguments 1 and 2.
            var bytes = new AuxPacket(AuxAddress.Pc, AuxAddress.Axis, EfaCommand.GetValues, new byte[] { 1, 2 }).ToBytes();
            Assert.Equal(new byte[] { 0x3B, 0x05, 0x20, 0x30, 0x10, 0x01, 0x02, 0x98 }, bytes);
            // The bytes after the first sum to 0x05+0x20+0x30+0x10+0x01+0x02+0x98 = 0x100, so
            // their low byte is 0.
            Assert.Equal(0, bytes.Skip(1).Sum(b => b) & 0xFF);
        }

        [Fact]
        public void StatusWordDecodesEnabledStateInput1AndError()
        {
            // The two words cover both values of the enabled flag and of Input1, plus one nonzero
            // error code.
            var status = PWBusAxisClient.ParseStatusWord(0x0315);
            Assert.True(status.IsMotorEnabled);
            Assert.Equal(MotionState.ProfileExecuting, status.MotionState);
            Assert.True(status.Input1);
            Assert.Equal(3, (int)status.ErrorCode);

            status = PWBusAxisClient.ParseStatusWord(0x06);
            Assert.False(status.IsMotorEnabled);
            Assert.Equal(MotionState.PerformingSoftStop, status.MotionState);
            Assert.False(status.Input1);
            Assert.Equal(MotorError.None, status.ErrorCode);
        }

        /// <summary>
        /// Adds 1, 2 and 3 to steps, yielding once after each. A delay of 200 ms is requested right
        /// after adding delayAfter, so a delayAfter of 0 never delays.
        /// </summary>
        static IEnumerator Counter(YieldScript script, List<int> steps, int delayAfter)
        {
            for (int i = 1; i <= 3; i++)
            {
                steps.Add(i);
                if (i == delayAfter)
                {
                    script.Delay(200);
                }
                yield return 0;
            }
        }

        [Fact]
        public void YieldScriptStepsOnceAWaitsForDelayAndClearsWhenDone()
        {
            var steps = new List<int>();
            var script = new YieldScript(s => Counter(s, steps, 1));
            // The first Step adds 1 and starts the 200 ms delay. The second Step, still inside the
            // delay, does nothing.
            YieldScript.Step(ref script);
            YieldScript.Step(ref script);
            Assert.Equal(new[] { 1 }, steps);
            Thread.Sleep(250);
            // After 250 ms the delay has passed, so two Steps add 2 and 3.
            YieldScript.Step(ref script);
            YieldScript.Step(ref script);
            Assert.Equal(new[] { 1, 2, 3 }, steps);
            // This Step finds the iterator finished and sets the caller's variable to null through
            // ref. Stepping a null script then does nothing.
            YieldScript.Step(ref script);
            Assert.Null(script);
            YieldScript.Step(ref script);
        }

        [Fact]
        public void YieldScriptCancelRunsHandlersOnceAndEnds()
        {
            var steps = new List<int>();
            int cancelled = 0;
            var script = new YieldScript(s => Counter(s, steps, 0));
            script.AddCancelHandler(() => cancelled++);
            // With a delayAfter of 0 there is no delay, so one Step adds only 1.
            YieldScript.Step(ref script);
            script.Cancel();
            // The cancel handler runs only once, although Cancel is called twice.
            script.Cancel();
            // After a cancel, Step clears the script without running the remaining steps.
            YieldScript.Step(ref script);
            Assert.Equal(1, cancelled);
            Assert.Equal(new[] { 1 }, steps);
            Assert.Null(script);
        }

        [Fact]
        public void YieldScriptErrorPropagatesAndClearsTheScript()
        {
            var script = new YieldScript(s => Throwing());
            // The exception thrown by the iterator comes out of Step unchanged, and the script is
            // still cleared.
            Assert.Throws<InvalidOperationException>(() => YieldScript.Step(ref script));
            Assert.Null(script);
        }

        /// <summary>
        /// The unreachable yield break makes this an iterator method. Calling Throwing only builds
        /// the iterator; the throw happens on the first MoveNext inside Step.
        /// </summary>
        static IEnumerator Throwing()
        {
            throw new InvalidOperationException("bad step");
#pragma warning disable CS0162
            yield break;
#pragma warning restore CS0162
        }
    }
}
