/*
 * Tests MaestroTesterForm by calling its private event handlers through reflection and reading its
 * private controls. No UI events are raised. Each test gets a new form. Most tests first connect
 * to the loopback controller and reset it, then check results in three places: the log text, the
 * status grid rows found by their first-column label, and the status text box. Moves take time to
 * finish, so motion tests refresh the grid repeatedly with BulkUntil. Dispose disconnects only
 * when the form still holds a handle other than -1, then disposes the form.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraDex.MaestroTester;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using Xunit;

namespace AlraDex.Tests
{
    /// <summary>The Maestro tester driven through its own handlers, on the in-process controller stand-in.
    /// One collection: the stand-in is one controller shared by the whole process.</summary>
    [Collection("Maestro")]
    public class MaestroTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for every test, so each test gets its own
        /// form and starts with empty log and grid contents.
        /// </summary>
        readonly MaestroTesterForm _form = new MaestroTesterForm();

        public void Dispose()
        {
            // -1 is the handle the form holds when it is not connected, as the failed-connect and
            // disconnect tests assert. Tests that never connected therefore skip the disconnect
            // click.
            if (_form.MaestroHandle != -1)
            {
                Click("buttonDisconnect");
            }
            _form.Dispose();
        }

        T Get<T>(string field)
        {
            // Reads a private instance field by name. A misspelled name makes GetField return
            // null, and the call then fails with NullReferenceException. A wrong T fails with
            // InvalidCastException.
            return (T)typeof(MaestroTesterForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }
        void Click(string handler)
        {
            // A name that already contains an underscore, such as timerAutoStatus_Tick, is used as
            // given. Any other name gets _Click appended, so buttonGoto resolves to
            // buttonGoto_Click. Handlers always receive a null sender, and any exception they
            // throw arrives wrapped in TargetInvocationException.
            typeof(MaestroTesterForm).GetMethod(handler.Contains("_") ? handler : handler + "_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_form, new object[] { null, EventArgs.Empty });
        }
        /// <summary>
        /// Returns the whole log, so a Contains check matches any line written since the form was
        /// created, not only the latest one.
        /// </summary>
        string Log { get { return Get<TextBox>("textBoxLog").Text; } }
        string Grid(string rowName, int column)
        {
            var grid = Get<DataGridView>("dataGridStatus");
            // First throws if no row's first cell equals the label. Column 0 holds the labels and
            // columns 1 to 3 hold the per-axis values these tests read. For example, Counts per
            // rev reads 4096, 4096 and 360.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == rowName);
            // Convert.ToString turns a null cell into an empty string, so the comparisons never
            // see null.
            return Convert.ToString(row.Cells[column].Value);
        }
        void Set(string numeric, decimal value)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
            // control's Minimum and Maximum.
            Get<NumericUpDown>(numeric).Value = value;
        }
        /// <summary>Connects to the stand-in and reboots it, so every test starts from axes at rest at 0.</summary>
        void Connect()
        {
            Get<TextBox>("textBoxIP").Text = "127.0.0.1";
            Click("buttonConnect");
            // Runs against the handle the connect click just stored on the form, so it must follow
            // a successful connect.
            MMCConnection.ResetControl(_form.MaestroHandle);
        }
        /// <summary>Clicks Bulk status until the condition holds (at most 3 s).</summary>
        void BulkUntil(Func<bool> done)
        {
            // The do-while clicks at least once even when the condition already holds. There is no
            // pause between clicks, so the grid is refreshed as fast as the handler returns until
            // the condition holds or 3000 ms pass.
            var sw = Stopwatch.StartNew();
            do
            {
                Click("buttonBulkStatus");
            }
            while (!done() && sw.ElapsedMilliseconds < 3000);
            // Checks the condition once more, so a timeout shows up as a failed assertion instead
            // of a silent return.
            Assert.True(done());
        }
        /// <summary>Fast profile in degrees: 3600 degs/sec, 36000 degs/sec^2.</summary>
        void FastProfile()
        {
            Set("numericVelocity", 3600);
            Set("numericAcceleration", 36000);
        }

        [Fact]
        public void ConnectToLoopbackShowsHandleModeAndCountsPerRevThenDisconnects()
        {
            Connect();
            Assert.Contains("Local IP: 127.0.0.1", Log);
            Assert.Contains("Connected, handle = " + _form.MaestroHandle, Log);
            Assert.Contains("Connection type: EtherCAT", Log);
            Assert.Contains("Current mode: Operational", Log);
            // The third axis reports 360 counts per rev while the first two report 4096.
            Assert.Equal("4096", Grid("Counts per rev", 1));
            Assert.Equal("4096", Grid("Counts per rev", 2));
            Assert.Equal("360", Grid("Counts per rev", 3));
            Assert.False(Get<Button>("buttonConnect").Enabled);

            Click("buttonDisconnect");
            Assert.Contains("Disconnected", Log);
            Assert.Equal(-1, _form.MaestroHandle);
            Assert.True(Get<Button>("buttonConnect").Enabled);
        }

        [Fact]
        public void ConnectToAnotherAddressIsUnableToConnect()
        {
            // In this setup any address other than loopback fails with error -1, and the handle
            // stays -1.
            Get<TextBox>("textBoxIP").Text = "10.1.2.3";
            Click("buttonConnect");
            Assert.Contains("Unable to connect. Error code: -1", Log);
            Assert.Equal(-1, _form.MaestroHandle);
        }

        [Fact]
        public void PreOpOpAndGetMode()
        {
            Connect();
            Click("buttonPreOp");
            Assert.Contains("Current mode: Pre-Op", Log);
            Click("buttonOpMode");
            Assert.Contains("Switching to operational mode", Log);
            Click("buttonGetOperationalMode");
            // The log still holds the earlier Pre-Op line, so only the last line that mentions the
            // mode is checked. A trailing carriage return left by the split does not affect
            // Contains.
            Assert.Contains("Current mode: Operational", Log.Split('\n').Last(l => l.Contains("Current mode")));
        }

        [Fact]
        public void EnableAndDisableShowInMotorState()
        {
            Connect();
            Click("buttonMotorOn");
            Click("buttonBulkStatus");
            // Motor on affects only the axis in column 1. The second axis stays Disabled.
            Assert.Equal("Enabled", Grid("Motor state", 1));
            Assert.Equal("Disabled", Grid("Motor state", 2));
            Click("buttonMotorOff");
            Click("buttonBulkStatus");
            Assert.Equal("Disabled", Grid("Motor state", 1));
        }

        [Fact]
        public void GotoInDegreesReaches90AndGraphAndPvtGetTheSamples()
        {
            Connect();
            Click("buttonMotorOn");
            FastProfile();
            Set("numericGotoPos", 90);
            Click("buttonGoto");
            // 90 degrees at 4096 counts per rev gives 90 × 4096 / 360 = 1024 counts. That value is
            // the target in the MoveAbsolute log line and in the counts row below.
            Assert.Contains("MoveAbsolute: Goto 1024, errorId = 0", Log);
            // The degrees row is formatted with five decimals, so the exact text 90.00000 means
            // the move is finished.
            BulkUntil(() => Grid("Position (degs)", 1) == "90.00000");
            Assert.Equal("1024", Grid("Position (counts)", 1));

            Click("graphToolStripMenuItem");
            var graph = Get<MaestroGraphForm>("_graphForm");
            Assert.True(graph.Visible);
            var curve = graph.Controls.OfType<ZedGraph.ZedGraphControl>().Single().GraphPane.CurveList[0];
            // The last point of the first curve equals 90 to six decimal places, so the graph is
            // recording the bulk status samples in degrees.
            Assert.Equal(90.0, curve.Points[curve.NPts - 1].Y, 6);
            graph.Close();
            // Closing the graph window hides it instead of disposing it, so the menu item can show
            // the same instance again.
            Assert.False(graph.IsDisposed);
            Click("graphToolStripMenuItem");
            Assert.True(graph.Visible);
            graph.Hide();

            // The PVT form held in _pvtForm already has rows here without being opened from the
            // menu. Its last row holds the final position with four decimals.
            var pvtGrid = Get<PvtForm>("_pvtForm").Controls.OfType<DataGridView>().Single();
            Assert.Equal("90.0000", pvtGrid.Rows[pvtGrid.Rows.Count - 1].Cells[1].Value);
        }

        [Fact]
        public void GotoInCountsWithDecelAndJerkThenAgainIgnores1009()
        {
            // switching units before a connection keeps the values
            Get<RadioButton>("radioCounts").Checked = true;
            Get<RadioButton>("radioDegs").Checked = true;
            // After switching units both ways with no connection, the default velocity of 5 is
            // unchanged.
            Assert.Equal(5m, Get<NumericUpDown>("numericVelocity").Value);
            Connect();
            Click("buttonMotorOn");
            // From here on the numeric fields hold raw counts, so the goto target of 500 appears
            // as 500 in the counts row.
            Get<RadioButton>("radioCounts").Checked = true;
            Set("numericVelocity", 50000);
            Set("numericAcceleration", 500000);
            Get<CheckBox>("checkBoxUseDecel").Checked = true;
            Set("numericDeceleration", 400000);
            Get<CheckBox>("checkBoxUseJerk").Checked = true;
            Set("numericJerk", 7000);
            Set("numericGotoPos", 500);
            Click("buttonGoto");
            // The Axis array holds the form's MMCSingleAxis objects. Deceleration and Jerk read
            // back the values sent with the move because both check boxes were ticked.
            MMCSingleAxis axis = _form.Axis[0];
            Assert.Equal(400000, axis.Deceleration);
            Assert.Equal(7000, axis.Jerk);
            // Waits for zero velocity as well as the position, so the move is finished before the
            // repeat goto to the same target.
            BulkUntil(() => Grid("Position (counts)", 1) == "500" && Grid("Velocity (counts/sec)", 1) == "0");

            Click("buttonGoto");
            // A second goto to the position already reached returns code 1009. The form logs that
            // code as benign instead of reporting a failure.
            Assert.Contains("Ignoring benign error code 1009", Log);
        }

        [Fact]
        public void JogMovesUntilStopAfterAReconnectOrHalt()
        {
            Connect();
            Click("buttonMotorOn");
            FastProfile();
            Click("buttonJogPositive");
            // int.Parse throws on a non-numeric cell, which fails the test at once instead of
            // waiting for the timeout.
            BulkUntil(() => int.Parse(Grid("Velocity (counts/sec)", 1)) > 0);
            Click("buttonDisconnect");
            // Reconnecting does not reset the controller, so the jog keeps running and Stop must
            // end it through the new connection.
            Click("buttonConnect");
            Click("buttonStop");
            BulkUntil(() => Grid("Velocity (counts/sec)", 1) == "0");

            Click("buttonJogNegative");
            BulkUntil(() => int.Parse(Grid("Velocity (counts/sec)", 1)) < 0);
            Click("buttonHalt");
            BulkUntil(() => Grid("Velocity (counts/sec)", 1) == "0");
            // Halt leaves the first axis with velocity 0 and STAND_STILL in its status text.
            Assert.Contains("STAND_STILL", Grid("Status", 1));
        }

        [Fact]
        public void MoveBeforeEnableIsAnErrorThatResetClears()
        {
            Connect();
            Click("buttonGoto");
            // The goto is refused because the motor was never enabled. The next status read shows
            // code 1001 with the axis in ERROR_STOP, and Reset returns the code to 0.
            Assert.Contains("MMCException: Axis a01 is not powered on", Log);
            Click("buttonGetStatus");
            Assert.Contains("Error code: 1001", Get<TextBox>("textBoxStatus").Text);
            Assert.Contains("State: ERROR_STOP", Get<TextBox>("textBoxStatus").Text);
            Click("buttonReset");
            Assert.Contains("Clearing axis errors", Log);
            Click("buttonGetStatus");
            Assert.Contains("Error code: 0", Get<TextBox>("textBoxStatus").Text);
        }

        [Fact]
        public void OffsetSetsThePositionOrigin()
        {
            Connect();
            Click("buttonOffsetAxis");
            Click("buttonBulkStatus");
            // With the axis at rest at 0, the offset the form applies makes the axis report 1
            // count.
            Assert.Equal("1", Grid("Position (counts)", 1));
        }

        [Fact]
        public void GetStatusAndItsAuto()
        {
            Connect();
            Click("buttonMotorOn");
            Click("buttonGetStatus");
            string status = Get<TextBox>("textBoxStatus").Text;
            Assert.Contains("Pos: 0", status);
            Assert.Contains("Op mode: CYCLIC_SYNC_POSITION", status);
            Assert.Contains("Status word: 0x0637", status);
            Assert.Contains("State: STAND_STILL", status);

            // The status box is emptied first, so finding the read time proves the timer tick
            // wrote it.
            Get<TextBox>("textBoxStatus").Text = "";
            Get<CheckBox>("checkBoxAutoStatus").Checked = true;
            Click("timerAutoStatus_Tick");
            Assert.Contains("Read time:", Get<TextBox>("textBoxStatus").Text);
        }

        [Fact]
        public void BulkStatusItsAutoAndBenchmark()
        {
            Connect();
            // A timer tick alone fills the bulk grid here. No motor has been enabled, so the third
            // axis reads Disabled.
            Click("timerAutoStatus_Tick");
            Assert.Equal("Disabled", Grid("Motor state", 3));
            Assert.Contains("SwitchOnDisabled", Grid("Status word", 1));

            Get<CheckBox>("checkBoxBenchmarkBulk").Checked = true;
            // With the benchmark box ticked, Bulk status logs the time for 100 loops.
            Click("buttonBulkStatus");
            Assert.Contains("100 loops in", Log);
        }

        [Fact]
        public void ElmoSetAndGetBySdoAndGetSyncWithBenchmark()
        {
            Connect();
            Get<TextBox>("textBoxSdoCommand").Text = "HF[2]=123";
            // A command containing an equals sign sets the value, and the result echoes the 123
            // that was written.
            Click("buttonElmoGet");
            Assert.Contains("Send: HF[2]=123, Result: 123", Log);

            Get<TextBox>("textBoxSdoCommand").Text = "HF[2]";
            Get<RadioButton>("radioElmoGetSync").Checked = true;
            Get<CheckBox>("checkBoxBenchmarkElmoGet").Checked = true;
            // Passing the full handler name reaches the same method that the short name
            // buttonElmoGet reached above.
            Click("buttonElmoGet_Click");
            Assert.Contains("Send: HF[2], Result: 123", Log);
            Assert.Contains("for 100 loops", Log);
        }

        [Fact]
        public void GetParamsReadsTheSelectedAxisAndTheTimeSyncNode()
        {
            // Opens a parameter window before any connection exists. That window's Get later fails
            // with a null-reference message.
            Click("buttonGetParams");
            Connect();
            Click("buttonMotorOn");
            FastProfile();
            Set("numericGotoPos", 90);
            Click("buttonGoto");
            BulkUntil(() => Grid("Position (counts)", 1) == "1024");
            Click("buttonGetParams");
            Click("getParamsForTimeSyncToolStripMenuItem_Click");
            // The test relies on Application.OpenForms listing the three parameter windows in the
            // order they were opened: before connecting, for the selected axis, and for the
            // time-sync node.
            var forms = Application.OpenForms.OfType<MaestroGetParameterForm>().ToList();
            Func<int, string> get = i =>
            {
                // Each call clicks the window's Get button and returns its single text box, so the
                // value is read live. After the disconnect the second window therefore reports an
                // invalid handle.
                typeof(MaestroGetParameterForm).GetMethod("buttonGet_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forms[i], new object[] { null, EventArgs.Empty });
                return forms[i].Controls.OfType<TextBox>().Single().Text;
            };
            Assert.Contains("Object reference not set", get(0));
            Assert.Contains("USER_UNIT_POSITION[0] = 1024", get(1));
            Assert.Contains("USER_UNIT_POSITION[0] = 0", get(2));
            Click("buttonDisconnect");
            Assert.Contains("Invalid connection handle", get(1));
            // The parameter windows stay in Application.OpenForms until disposed. Left behind,
            // they would disturb later tests that count windows there.
            forms.ForEach(f => f.Dispose());
        }

        [Fact]
        public void ToolWindowsOpenWithTheirTitlesAndReusedOnesHideOnClose()
        {
            Connect();
            Click("runCommandsToolStripMenuItem_Click");
            // The Run commands item opens exactly one MaestroExecForm.
            Assert.Single(Application.OpenForms.OfType<MaestroExecForm>());

            Click("customBulkGetToolStripMenuItem_Click");
            Click("pVTTableToolStripMenuItem_Click");
            Click("modbusToolStripMenuItem_Click");
            var modbus = Get<ModbusForm>("_modbusForm");
            Assert.Equal("Modbus", modbus.Text);
            // Close hides the Modbus window. Reopening it shows the same instance, which stays in
            // _modbusForm.
            modbus.Close();
            Click("modbusToolStripMenuItem_Click");
            Assert.Same(modbus, Get<ModbusForm>("_modbusForm"));
            Assert.True(modbus.Visible);
            // The list is copied with ToList because disposing a form removes it from OpenForms
            // while it is being enumerated. Every tester window except the main form is disposed
            // so later tests start without leftovers.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "AlraDex.MaestroTester" && f != _form).ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void CommandsMenu()
        {
            Connect();
            Click("benchmarkSingleCommandToolStripMenuItem_Click");
            Assert.Contains("100 requests in", Log);
            Click("getEndiannessToolStripMenuItem_Click");
            Assert.Contains("Endianness: Little endian", Log);
            Click("getControllerTimeToolStripMenuItem_Click");
            // The controller time is logged using the local short date format.
            Assert.Contains(DateTime.Now.ToShortDateString(), Log);
            Click("getSyncTimeToolStripMenuItem_Click");
            Assert.Contains("Selected axis Sync time: ", Log);
            Click("getCycleTimeToolStripMenuItem_Click");
            Assert.Contains("Cycle time: 1000", Log);
            Click("sDOGetTimestampToolStripMenuItem_Click");
            Assert.Contains("Timestamp: ", Log);

            Click("buttonMotorOn");
            // A Windows Forms timer ticks on the UI thread even while the reboot confirmation runs
            // its modal loop. Setting DialogResult to OK closes that dialog, and without it the
            // click would not return.
            var accept = new Timer() { Interval = 100, Enabled = true };
            accept.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
            Click("rebootMaestroControllerToolStripMenuItem_Click");
            accept.Dispose();
            Click("buttonBulkStatus");
            // After the reboot the first axis reads Disabled, although its motor was on before.
            Assert.Equal("Disabled", Grid("Motor state", 1));
        }
    }
}
