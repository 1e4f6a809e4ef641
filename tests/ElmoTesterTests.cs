/*
 * Drives the Elmo Tester window and its drive link against the simulated drive `ElmoDriveSim`,
 * which listens on a free loopback port. `ElmoTesterRig` starts the simulator, builds the form and
 * records every `Notification.Shown` message. It reaches the form's private fields and event
 * handlers by reflection, so tests click through the same handlers the UI uses. `ElmoTesterUi`
 * finds buttons and polls until a condition holds. It also answers modal dialogs from a timer that
 * runs inside the dialog's own message loop. The link tests talk to `ElmoCommSession` directly,
 * while the job tests go through the form and read results back from its grid, colours and the
 * simulator's registers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using DeviceSim;
using PWLib;
using PWLib.Config;
using PWLib.Hardware.Elmo;
using PWLib.UserControls;
using Xunit;

namespace AlraDex.Tests
{
    /// <summary>The drive stand-in's registers, read and written under its lock as its own threads do.</summary>
    static class ElmoDriveSimRegisters
    {
        /// <summary>
        /// Takes `sim.Sync` so a test's read never overlaps the simulator's own threads, which
        /// change registers while a move runs.
        /// </summary>
        public static double ReadReg(this ElmoDriveSim sim, string name)
        {
            lock (sim.Sync)
                return sim.GetReg(name);
        }

        /// <summary>
        /// Uses the same lock as `ReadReg`, so a write lands between the simulator's own updates
        /// and never in the middle of one.
        /// </summary>
        public static void WriteReg(this ElmoDriveSim sim, string name, double value)
        {
            lock (sim.Sync)
                sim.SetReg(name, value);
        }
    }

    /// <summary>The drive stand-in on a free loopback port, an Elmo Tester window, and the notifications raised.</summary>
    sealed class ElmoTesterRig : IDisposable
    {
        /// <summary>
        /// Each rig owns its own simulator on its own port, so tests in the collection do not share
        /// drive state.
        /// </summary>
        public readonly ElmoDriveSim Sim = new ElmoDriveSim();
        public readonly int Port = FreePort();
        public readonly ElmoTesterForm Form;
        public readonly List<string> Notes = new List<string>();
        /// <summary>
        /// The form loads and saves this file, so the rig keeps its prior text and puts it back in
        /// `Dispose`.
        /// </summary>
        readonly string _cfgPath = Path.Combine(Paths.ZenbeTroHomeDir, "ElmoTester.cfg");
        /// <summary>
        /// Null means the file did not exist before the test, and `Dispose` then deletes it rather
        /// than rewriting it.
        /// </summary>
        readonly string _cfgSaved;
        Process _socat;
        string _ptyLink;

        /// <summary>
        /// The config is read before the form is built, because building the form may already read
        /// or write it. The notification handler is hooked before the form exists, so messages
        /// raised while the form starts are kept too.
        /// </summary>
        public ElmoTesterRig()
        {
            _cfgSaved = File.Exists(_cfgPath) ? File.ReadAllText(_cfgPath) : null;
            Sim.Start(Port);
            Notification.Shown += Notes.Add;
            Form = new ElmoTesterForm();
        }

        /// <summary>
        /// Binding to port 0 makes the OS pick an unused port. Stopping the listener frees it again
        /// for the simulator or for a test that needs a port with nothing listening.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Reads a private instance field of the form by name. A misspelt name makes `GetField`
        /// return null, and the call then fails with a `NullReferenceException`.
        /// </summary>
        public T Get<T>(string field)
        {
            return (T)typeof(ElmoTesterForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>
        /// Invokes a private `(sender, e)` handler with a null sender. When no args are given,
        /// mouse handlers (second parameter `MouseEventArgs`) get a single left click at 0,0 and
        /// every other handler gets `EventArgs.Empty`, so MouseDown/MouseUp handlers can be called
        /// the same way as Click handlers.
        /// </summary>
        public void Call(string handler, EventArgs e = null)
        {
            var method = typeof(ElmoTesterForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(Form, new object[] { null, e ?? (method.GetParameters()[1].ParameterType == typeof(MouseEventArgs)
                ? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) : EventArgs.Empty) });
        }

        /// <summary>
        /// Read fresh on each use, so it always returns the session object held in the form's
        /// `_elmo` field.
        /// </summary>
        public ElmoCommSession Elmo
        {
            get { return Get<ElmoCommSession>("_elmo"); }
        }

        /// <summary>
        /// Opens the form's Ethernet dialog through its own button handler, fills in the address
        /// fields and presses its Connect button. The connection therefore runs the same path as a
        /// user's click.
        /// </summary>
        public void ConnectEthernet(bool udp, int port)
        {
            Call("buttonConnectIpAddress_Click");
            var form = Get<ElmoEthernetConnectionForm>("_connectEthernetForm");
            form.IpAddress = "127.0.0.1";
            form.Port = port;
            form.UseUdp = udp;
            ElmoTesterUi.Button(form, "Connect").PerformClick();
        }

        /// <summary>
        /// TCP connection to the simulator; the assert stops the test at once if the link did not
        /// come up.
        /// </summary>
        public void Connect()
        {
            ConnectEthernet(false, Port);
            Assert.True(Elmo.IsConnected);
        }

        /// <summary>A pty joined to the stand-in by socat, as the README tells.</summary>
        public string StartPty()
        {
            // The link name includes the port, so rigs running on different ports never share a
            // pty path.
            string link = _ptyLink = Path.Combine(Path.GetTempPath(), "elmotest" + Port);
            // socat joins a raw, non-echoing pty to the simulator's TCP port, so the form's serial
            // path reaches the same simulated drive.
            _socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,link={0},raw,echo=0 tcp:127.0.0.1:{1}", link, Port))
                { UseShellExecute = false });
            // socat creates the link in the background, so the test waits up to 8 s for it before
            // handing the path to the form.
            Assert.True(ElmoTesterUi.WaitFor(() => File.Exists(link), null));
            return link;
        }

        /// <summary>
        /// Runs one pass of the form's refresh timer by hand, so tests decide exactly when the grid
        /// and button colours update.
        /// </summary>
        public void Tick()
        {
            Call("timerRefresh_Tick");
        }

        /// <summary>
        /// Finds the first grid row whose first cell equals the label and returns its second cell
        /// as text. An unknown label throws from `First`.
        /// </summary>
        public string Row(string name)
        {
            var row = Get<DataGridView>("dataGrid").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name);
            return Convert.ToString(row.Cells[1].Value);
        }

        /// <summary>
        /// Teardown runs in this order: stop collecting notes, close the link, close the forms,
        /// stop socat and remove its link, stop the simulator, then restore the config. The form's
        /// notification window is disposed on its own because disposing the main form may not
        /// dispose it.
        /// </summary>
        public void Dispose()
        {
            Notification.Shown -= Notes.Add;
            Elmo.Disconnect();
            Get<Form>("_notificationForm").Dispose();
            Form.Dispose();
            if (_socat != null && !_socat.HasExited)
                _socat.Kill();
            if (_ptyLink != null)
                File.Delete(_ptyLink);
            Sim.Stop();
            if (_cfgSaved != null)
                File.WriteAllText(_cfgPath, _cfgSaved);
            else
                File.Delete(_cfgPath);
        }
    }

    /// <summary>
    /// Helpers that find controls by visible text and synchronise a test with the UI and the
    /// simulator's threads.
    /// </summary>
    static class ElmoTesterUi
    {
        /// <summary>
        /// Compares text with `&amp;` removed, so a button captioned "&amp;Connect" matches
        /// "Connect". Throws if no button under the parent matches.
        /// </summary>
        public static Button Button(Control parent, string text)
        {
            return All(parent).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
        }

        /// <summary>
        /// Depth-first walk that yields each control before its children, at every nesting depth.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        /// <summary>Calls tick (if any) every 50 ms until the condition holds; false after 8 s.</summary>
        public static bool WaitFor(Func<bool> condition, Action tick)
        {
            // Each pass runs the tick before checking the condition, so a tick that refreshes the
            // grid is seen by that same check.
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 8000)
            {
                if (tick != null)
                    tick();
                if (condition())
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Runs a handler that opens modal dialogs; each step answers the next dialog (a WinForms timer runs in
        /// the dialog's message loop).
        /// </summary>
        public static void AnswerDialogs(Action run, params Action<Form>[] steps)
        {
            // `next` is the index of the next step to run. `last` is the dialog already answered,
            // so a dialog still closing on the next timer tick is not answered twice.
            int next = 0;
            Form last = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened form that is modal and visible, which is the
                // dialog currently blocking `run`.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != last);
                // Extra dialogs beyond the given steps are left alone; the assert below then
                // checks that every step was used.
                if (dialog == null || next >= steps.Length)
                    return;
                last = dialog;
                steps[next++](dialog);
            };
            // A WinForms timer only fires while a message loop runs, which here is the loop of the
            // modal dialog that `run` opens.
            timer.Start();
            try
            {
                run();
            }
            finally
            {
                // Disposed even if `run` throws, so a leftover timer cannot answer dialogs in a
                // later test.
                timer.Dispose();
            }
            Assert.Equal(steps.Length, next);
        }

        /// <summary>
        /// Fills the dialog's first text box and confirms with OK; this suits input dialogs that
        /// have a single field.
        /// </summary>
        public static Action<Form> Type(string text)
        {
            return f =>
            {
                All(f).OfType<TextBox>().First().Text = text;
                Button(f, "OK").PerformClick();
            };
        }

        public static Action<Form> Press(string button)
        {
            return f => Button(f, button).PerformClick();
        }
    }

    /// <summary>The drive link's protocol rules, against the stand-in or a silent fake drive.</summary>
    [Collection("ElmoTester")]
    public class ElmoTesterLinkTests
    {
        /// <summary>
        /// Eight requests with at most two in flight. Each reply must still land on its own request
        /// in order. "UI[1]+1" can only answer 8 if it ran after "UI[1]=7". Assignments answer with
        /// empty text, and that reads as 0 through `ResponseAsInt`. "HM[2]" reading -1024 after
        /// "HM[2]=PX+-1024" shows that PX was 0.
        /// </summary>
        [Fact]
        public void RepliesAreMatchedToTheirEchoesInOrderWithFewRequestsInFlight()
        {
            using (var rig = new ElmoTesterRig())
            {
                var elmo = new ElmoCommSession(null);
                elmo.ConnectTcp("127.0.0.1", rig.Port, false, true);
                elmo.SyncCommStream();
                elmo.MaxRequestsToBundle = 2;
                var texts = new[] { "SN[4]", "UI[1]=7", "UI[1]+1", "PX*1.0/CA[18]+0.25", "((SR>>8)&3)", "CC", "HM[2]=PX+-1024", "HM[2]" };
                var requests = texts.Select(t => elmo.AddRequest(t, ElmoRequest.ResponseType.Int)).ToArray();
                elmo.SendReceiveThrow();
                Assert.All(requests, r => Assert.True(r.HasReceivedEchoBytes && r.HasReceivedResponse && !r.HasError));
                Assert.Equal(new[] { "20240017", "", "8", "0.25", "3", "-926251", "", "-1024" }, requests.Select(r => r.ResponseAsString));
                Assert.Equal(-926251, requests[5].ResponseAsInt);
                Assert.Equal(0.25, requests[3].ResponseAsDouble);
                Assert.Equal(0, requests[1].ResponseAsInt);
                Assert.Equal(8, elmo.NumRequests);
                Assert.True(elmo.LastRoundTripTimeMsec > 0);
                elmo.Disconnect();
            }
        }

        /// <summary>
        /// Over UDP, a refused request inside a batch is kept as an error code on that request, and
        /// the batch goes on. "TS" after the refusals still answers 101. A single call such as
        /// `GetInt`, `SendCommand` or `SetValue` turns the same refusal into an
        /// `InvalidOperationException` whose message carries the code.
        /// </summary>
        [Fact]
        public void ARefusalIsRecordedInABatchButThrowsForASingleRequest()
        {
            using (var rig = new ElmoTesterRig())
            {
                var elmo = new ElmoCommSession(null);
                elmo.ConnectUdp("127.0.0.1", rig.Port);
                elmo.SyncCommStream();
                var unknown = elmo.AddRequest("ZZ", ElmoRequest.ResponseType.Int);
                var begin = elmo.AddCommandRequest("BG");
                var after = elmo.AddRequest("TS", ElmoRequest.ResponseType.Int);
                elmo.SendReceiveThrow();
                Assert.True(unknown.HasError);
                Assert.Equal(ElmoDriveSim.ErrUnknownCommand, unknown.ErrorCode);
                Assert.Equal(0, unknown.ResponseAsInt);
                Assert.Equal(ElmoDriveSim.ErrMotorOff, begin.ErrorCode);
                Assert.Equal(101, after.ResponseAsInt);
                var ex = Assert.Throws<InvalidOperationException>(() => elmo.GetInt("ZZ"));
                Assert.Contains("error 2", ex.Message);
                Assert.Throws<InvalidOperationException>(() => elmo.SendCommand("BG"));
                // With STO[2] low the simulator refuses "MO=1", and the check on MO shows that the
                // refused write changed nothing.
                rig.Sim.WriteReg("STO[2]", 0);
                Assert.Throws<InvalidOperationException>(() => elmo.SetValue("MO", 1));
                Assert.Equal(0, rig.Sim.ReadReg("MO"));
                elmo.Disconnect();
            }
        }

        /// <summary>
        /// The "drive" is a bare UDP socket that never answers, so every send ends in a timeout.
        /// The test then counts the datagrams that reached the socket.
        /// </summary>
        [Fact]
        public void SingleWriteSendsTheBatchInOneDatagramAndASilentDriveTimesOutAfterEveryAttempt()
        {
            using (var drive = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var elmo = new ElmoCommSession(null);
                elmo.ConnectUdp("127.0.0.1", ((IPEndPoint)drive.Client.LocalEndPoint).Port);
                elmo.DefaultTimeoutMsec = 100;
                Func<List<string>> received = () =>
                {
                    var list = new List<string>();
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    while (drive.Available > 0)
                        list.Add(Encoding.ASCII.GetString(drive.Receive(ref from)));
                    return list;
                };
                foreach (var t in new[] { "PX", "PE", "VX" })
                    elmo.AddRequest(t, ElmoRequest.ResponseType.Int);

                // One attempt with a 100 ms timeout should fail after about 100 ms. The wide upper
                // bound allows for slow machines. Without single write, each request goes in its
                // own datagram ending in ';'.
                elmo.NumAttempts = 1;
                var sw = Stopwatch.StartNew();
                Assert.Throws<TimeoutException>(() => elmo.SendReceiveThrow());
                Assert.InRange(sw.ElapsedMilliseconds, 90, 1000);
                Assert.Equal(new[] { "PX;", "PE;", "VX;" }, received());

                // Single write puts the whole batch in one datagram. With two attempts, the same
                // datagram arrives twice, once per attempt.
                elmo.DoSingleWriteForRequests = true;
                elmo.NumAttempts = 2;
                Assert.Throws<TimeoutException>(() => elmo.SendReceiveThrow());
                Assert.Equal(new[] { "PX;PE;VX;", "PX;PE;VX;" }, received());
                elmo.Disconnect();
            }
        }

        /// <summary>
        /// Disconnect is called before any connect and twice after a failed one, and must not
        /// throw. The refused TCP connect must leave `IsConnected` false, and a read must then
        /// throw `InvalidOperationException`.
        /// </summary>
        [Fact]
        public void AFailedConnectLeavesTheLinkClosedAndDisconnectIsAlwaysSafe()
        {
            var elmo = new ElmoCommSession(null);
            elmo.Disconnect();
            Assert.ThrowsAny<SocketException>(() => elmo.ConnectTcp("127.0.0.1", ElmoTesterRig.FreePort(), false, false));
            Assert.False(elmo.IsConnected);
            Assert.Throws<InvalidOperationException>(() => elmo.GetString("VR"));
            elmo.Disconnect();
            elmo.Disconnect();
        }
    }

    /// <summary>The Elmo Tester's jobs, through its own handlers, against the stand-in.</summary>
    [Collection("ElmoTester")]
    public class ElmoTesterJobTests
    {
        /// <summary>
        /// Runs once over UDP and once over TCP. The PointXP slewing form is opened before
        /// connecting, so the test can check that connecting passes the drive's CA[18] to it.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EthernetConnectFillsTheGridRemembersTheAddressAndHidesTheForm(bool udp)
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Call("pointXPSlewingToolStripMenuItem_Click");
                rig.ConnectEthernet(udp, rig.Port);
                Assert.Equal(32000000, rig.Get<PointXPSlewForm>("_pxpForm").AxisCountsPerRev);
                Assert.Equal("20240017", rig.Row("Serial number"));
                Assert.Contains("01.01.15.00", rig.Row("Firmware"));
                Assert.Equal("32000000", rig.Row("Counts per rev"));
                Assert.Equal(Color.Lime, rig.Get<Button>("buttonConnectIpAddress").BackColor);
                Assert.False(rig.Get<ElmoEthernetConnectionForm>("_connectEthernetForm").Visible);
                rig.Tick();
                Assert.Equal("0.00000", rig.Row("Position (degs)"));
                // Connecting issues 4 requests and one refresh tick issues 8, so the counter reads
                // 4 + 8 = 12.
                Assert.Equal("12", rig.Row("Num requests")); // 4 while connecting, 8 a tick
                Assert.True(rig.Get<Panel>("panelControls").Enabled);

                // A new `Configuration` reads the file the form saved. The `UseUdp` default is the
                // opposite of the expected value, so a missing key fails the assert.
                var cfg = new Configuration("ElmoTester.cfg");
                cfg.Load();
                Assert.Equal("127.0.0.1", cfg.Get("IpAddress", ""));
                Assert.Equal(rig.Port, cfg.GetInt("TcpPort", 0));
                Assert.Equal(udp, cfg.Get("UseUdp", !udp));
            }
        }

        [Fact]
        public void EthernetConnectWhereNothingListensShowsTheMessageAndStaysOpen()
        {
            using (var rig = new ElmoTesterRig())
            {
                // Connecting to a free port with nothing listening opens a message box, and that
                // box is answered with OK. The Ethernet dialog must stay visible so the user can
                // retry.
                ElmoTesterUi.AnswerDialogs(() => rig.ConnectEthernet(false, ElmoTesterRig.FreePort()), ElmoTesterUi.Press("OK"));
                Assert.False(rig.Elmo.IsConnected);
                Assert.NotEqual(Color.Lime, rig.Get<Button>("buttonConnectIpAddress").BackColor);
                Assert.True(rig.Get<ElmoEthernetConnectionForm>("_connectEthernetForm").Visible);
            }
        }

        [Fact]
        public void DisconnectGreysThePanelAndClearsTheConnectMarker()
        {
            using (var rig = new ElmoTesterRig())
            {
                // Disconnecting must disable the control panel, re-enable the serial connect
                // buttons and reset the Ethernet button's colour after the next tick.
                rig.Connect();
                rig.Call("buttonDisconnect_Click");
                rig.Tick();
                Assert.False(rig.Elmo.IsConnected);
                Assert.False(rig.Get<Panel>("panelControls").Enabled);
                Assert.True(rig.Get<Button>("buttonConnectAxis0").Enabled);
                Assert.Equal(Control.DefaultBackColor, rig.Get<Button>("buttonConnectIpAddress").BackColor);
            }
        }

        [Fact]
        public void AChosenComPortIsSavedAndComesBackOnTheNextStart()
        {
            using (var rig = new ElmoTesterRig())
            {
                // Setting `SelectedPort` in code may not raise the change event, so the handler is
                // called by hand to save the choice. A second form then reads it back from the
                // config, which the rig restores afterwards.
                rig.Get<ucComPortSelector>("comPortSelectorAxis1").SelectedPort = "/dev/ttyUSB7";
                rig.Call("comPortSelectorAxis1_SelectedPortChanged");
                using (var again = new ElmoTesterForm())
                {
                    var field = typeof(ElmoTesterForm).GetField("comPortSelectorAxis1", BindingFlags.NonPublic | BindingFlags.Instance);
                    Assert.Equal("/dev/ttyUSB7", ((ucComPortSelector)field.GetValue(again)).SelectedPort);
                }
            }
        }

        [Fact]
        public void SerialConnectThroughAPtyRunsTheChecksAndWarnsAboutTheAltitudeTs()
        {
            using (var rig = new ElmoTesterRig())
            {
                // Auto-detect is turned off so the form uses the pty path picked here. The
                // native-USB option is turned on so the test can see that connecting clears it.
                string pty = rig.StartPty();
                rig.Get<CheckBox>("checkBoxAutoDetectSerialPorts").Checked = false;
                rig.Get<ToolStripMenuItem>("fixNativeUSBPortCommunicationToolStripMenuItem").Checked = true;
                rig.Get<ucComPortSelector>("comPortSelectorAxis1").SelectedPort = pty;
                // FF[1] is set to 3 before connecting. The connect checks must then show a red
                // warning that names FF[1], and FF[1] must read 0 afterwards.
                rig.Sim.WriteReg("FF[1]", 3);
                rig.Call("buttonConnectAxis1_Click");
                Assert.True(rig.Elmo.IsConnected);
                Assert.Equal(Color.Lime, rig.Get<Button>("buttonConnectAxis1").BackColor);
                Assert.Equal("20240017", rig.Row("Serial number"));
                Assert.False(rig.Get<ToolStripMenuItem>("fixNativeUSBPortCommunicationToolStripMenuItem").Checked);
                var warnings = rig.Get<ElmoWarningsForm>("_warningsForm");
                Assert.True(warnings.Visible);
                Assert.Equal(Color.Red, warnings.WarningColor);
                Assert.Contains("should be 100 for the Altitude axis", warnings.WarningText);
                Assert.Contains("FF[1]", warnings.WarningText);
                Assert.Equal(0, rig.Sim.ReadReg("FF[1]"));
                rig.Tick();
                Assert.Equal("0.00000", rig.Row("Position (degs)"));
            }
        }

        [Fact]
        public void MotorAndOutputButtonsTakeTheDrivesStateOnTheNextTick()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                // The buttons send commands at once, but their colours change only on the next
                // tick, once the drive's state has been read back. With OB1 high and OB2 low, the
                // Outputs row reads "0000 0001".
                rig.Call("buttonMotorOn_Click");
                rig.Call("buttonOb1High_Click");
                rig.Call("buttonOb2Low_Click");
                rig.Tick();
                Assert.Equal("True", rig.Row("Enabled"));
                Assert.Equal(Color.Lime, rig.Get<Button>("buttonMotorOn").BackColor);
                Assert.Equal(Color.Lime, rig.Get<Button>("buttonOb1High").BackColor);
                Assert.Equal(Color.Salmon, rig.Get<Button>("buttonOb2Low").BackColor);
                Assert.Equal("0000 0001", rig.Row("Outputs"));
                rig.Call("buttonMotorOff_Click");
                rig.Call("buttonOb1Low_Click");
                rig.Call("buttonOb2High_Click");
                rig.Tick();
                Assert.Equal(Color.Salmon, rig.Get<Button>("buttonMotorOff").BackColor);
                Assert.Equal(Color.Salmon, rig.Get<Button>("buttonOb1Low").BackColor);
                Assert.Equal(Color.Lime, rig.Get<Button>("buttonOb2High").BackColor);
                // None of these actions may raise a notification.
                Assert.Empty(rig.Notes);
            }
        }

        [Fact]
        public void JogMovesWhileHeldStopsOnReleaseAndWithStickyRunsUntilStop()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                rig.Call("buttonMotorOn_Click");
                // The mouse handlers get a left click from `Call`. Holding the button must make VX
                // positive, and releasing it must bring VX back to 0.
                rig.Call("buttonMovePositive_MouseDown");
                Assert.True(ElmoTesterUi.WaitFor(() => rig.Sim.ReadReg("VX") > 0, null));
                rig.Call("buttonMovePositive_MouseUp");
                Assert.True(ElmoTesterUi.WaitFor(() => rig.Sim.ReadReg("VX") == 0, null));

                // With sticky on, releasing the button must not stop the jog. After 300 ms the
                // axis must still move negatively, in both the simulator and the grid, until Stop
                // is pressed.
                rig.Get<CheckBox>("checkBoxSticky").Checked = true;
                rig.Call("buttonMoveNegative_MouseDown");
                rig.Call("buttonMoveNegative_MouseUp");
                Thread.Sleep(300);
                rig.Tick();
                Assert.True(rig.Sim.ReadReg("VX") < 0);
                Assert.StartsWith("-", rig.Row("Velocity (degs/sec)"));
                rig.Call("buttonStop_Click");
                Assert.True(ElmoTesterUi.WaitFor(() => rig.Sim.ReadReg("VX") == 0, null));
                Assert.Empty(rig.Notes);
            }
        }

        [Fact]
        public void GotoBringsThePositionToTheTarget()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                rig.Call("buttonMotorOn_Click");
                // With CA[18] at 32000000 counts per turn, 9 degs is 9 / 360 × 32000000 = 800000
                // counts. Each wait step ticks the form so the grid keeps refreshing.
                rig.Get<ucDoubleUpDown>("numericGotoTargetDegs").DoubleValue = 9;
                rig.Get<ucDoubleUpDown>("numericJogAccelDegsPerSecSqr").DoubleValue = 100;
                rig.Call("buttonGoto_Click");
                Assert.True(ElmoTesterUi.WaitFor(() => rig.Row("Position (degs)") == "9.00000", rig.Tick));
                Assert.Equal("800000", rig.Row("Position (counts)"));
            }
        }

        [Fact]
        public void StoLowRefusesMotorOnAndStoAndMotorFaultsAreNotified()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                // STO1 low and OV[62] set to 2 each raise one note across the two ticks. Motor-on
                // is then refused with the simulator's STO error code, giving 3 notes, and the
                // notification window must be showing.
                rig.Sim.WriteReg("STO[1]", 0);
                rig.Sim.WriteReg("OV[62]", 2);
                rig.Tick();
                rig.Tick();
                rig.Call("buttonMotorOn_Click");
                Assert.Equal(3, rig.Notes.Count);
                Assert.StartsWith("ERROR: STO1 Input is low", rig.Notes[0]);
                Assert.StartsWith("ERROR: STO FAILURE", rig.Notes[1]);
                Assert.Contains("Unable to enable motor", rig.Notes[2]);
                Assert.Contains("error " + ElmoDriveSim.ErrStoLow, rig.Notes[2]);
                Assert.True(rig.Get<Form>("_notificationForm").Visible);

                // STO is restored so only the motor fault is new. MF = 4 must be reported as fault
                // bit 2.
                rig.Sim.WriteReg("STO[1]", 1);
                rig.Sim.WriteReg("MF", 4);
                rig.Tick();
                rig.Tick();
                Assert.Equal(4, rig.Notes.Count);
                Assert.StartsWith("ERROR: MOTOR FAULT: fault bit 2", rig.Notes[3]);
                Assert.Equal("True", rig.Row("Fault occurred"));

                // a reconnect reports the fault still present
                rig.Call("buttonDisconnect_Click");
                rig.Connect();
                rig.Tick();
                Assert.Equal(5, rig.Notes.Count);
                Assert.StartsWith("ERROR: MOTOR FAULT: fault bit 2", rig.Notes[4]);
            }
        }

        [Fact]
        public void BrakeModesEddyBrakeAndUserProgramReachTheDrive()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                // The brake menu items, in this order, must write 0, 1, 2 and 3 to UI[1].
                var modes = new[] { "autoToolStripMenuItem_Click", "releaseToolStripMenuItem_Click",
                    "engageToolStripMenuItem_Click", "manualBitsToolStripMenuItem_Click" };
                for (int i = 0; i < modes.Length; i++)
                {
                    rig.Call(modes[i]);
                    Assert.Equal(i, rig.Sim.ReadReg("UI[1]"));
                }
                rig.Call("eddyBrakeOnToolStripMenuItem_Click");
                Assert.Equal(99999999, rig.Sim.ReadReg("VH[1]"));
                rig.Call("eddyBrakeOffToolStripMenuItem_Click");
                Assert.Equal(0, rig.Sim.ReadReg("VH[1]"));
                rig.Call("startUserProgramToolStripMenuItem_Click");
                rig.Tick();
                Assert.Equal("True", rig.Row("User program running"));
            }
        }

        [Fact]
        public void AnArmedIndexCaptureShowsYellowAndTheCapturedPosition()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                // Arming shows yellow after a tick and clearing restores the default colour. Both
                // states come from the drive on the next tick, not from the click itself.
                var arm = rig.Get<Button>("buttonArmIndexTrigger");
                rig.Call("buttonArmIndexTrigger_Click");
                rig.Tick();
                Assert.Equal(Color.Yellow, arm.BackColor);
                rig.Call("buttonClearIndexTrigger_Click");
                rig.Tick();
                Assert.Equal(Control.DefaultBackColor, arm.BackColor);

                rig.Call("buttonArmIndexTrigger_Click");
                rig.Call("buttonMotorOn_Click");
                rig.Get<ucDoubleUpDown>("numericGotoTargetDegs").DoubleValue = 15;
                rig.Get<ucDoubleUpDown>("numericJogAccelDegsPerSecSqr").DoubleValue = 200;
                rig.Call("buttonGoto_Click");
                // the stand-in's index mark is at 10 degs: 888,889 counts
                Assert.True(ElmoTesterUi.WaitFor(() => rig.Get<Label>("labelCapturedEncoderValue").Text == "888889", rig.Tick));
                // Once the capture has fired, the arm button no longer shows yellow.
                Assert.Equal(Control.DefaultBackColor, arm.BackColor);
                Assert.Equal("888889", rig.Row("Last enc cap"));
            }
        }

        [Fact]
        public void SetTsWritesAroundTheMotorAndSavesToFlashAndACancelWritesNothing()
        {
            using (var rig = new ElmoTesterRig())
            {
                rig.Connect();
                rig.Call("buttonMotorOn_Click");
                // The first dialog takes the TS value and the second is answered Yes, which saves
                // it to flash. The motor must be back on afterwards.
                ElmoTesterUi.AnswerDialogs(() => rig.Call("SetTSValueToolStripMenuItem_Click"),
                    ElmoTesterUi.Type("100"), ElmoTesterUi.Press("Yes"));
                Assert.Equal(100, rig.Sim.ReadReg("TS"));
                Assert.Equal(1, rig.Sim.ReadReg("MO"));
                // Changing TS and then sending "LD" to the simulator loads from flash. Reading 100
                // again proves that 100 was saved there.
                rig.Sim.WriteReg("TS", 5);
                rig.Sim.Handle("LD");
                Assert.Equal(100, rig.Sim.ReadReg("TS"));

                // Cancelling the value prompt must leave TS as it was.
                ElmoTesterUi.AnswerDialogs(() => rig.Call("SetTSValueToolStripMenuItem_Click"), ElmoTesterUi.Press("Cancel"));
                Assert.Equal(100, rig.Sim.ReadReg("TS"));
            }
        }

        [Fact]
        public void OptionsSetRetriesTimeoutAndSingleWriteOnTheLink()
        {
            using (var rig = new ElmoTesterRig())
            {
                // The options are set before any connection and go straight to the session, whose
                // values the connection then uses. A cancelled timeout prompt keeps 750. The final
                // tick shows the link still reads the drive with 5 attempts, a 750 ms timeout and
                // single write.
                rig.Get<ToolStripMenuItem>("bundleAllRequestsInSingleWriteToolStripMenuItem").Checked = true;
                Assert.True(rig.Elmo.DoSingleWriteForRequests);
                ElmoTesterUi.AnswerDialogs(() => rig.Call("setNumberOfRetriesToolStripMenuItem_Click"), ElmoTesterUi.Type("5"));
                Assert.Equal(5, rig.Elmo.NumAttempts);
                ElmoTesterUi.AnswerDialogs(() => rig.Call("setTimeoutToolStripMenuItem_Click"), ElmoTesterUi.Type("750"));
                Assert.Equal(750, rig.Elmo.DefaultTimeoutMsec);
                ElmoTesterUi.AnswerDialogs(() => rig.Call("setTimeoutToolStripMenuItem_Click"), ElmoTesterUi.Press("Cancel"));
                Assert.Equal(750, rig.Elmo.DefaultTimeoutMsec);
                rig.Connect();
                rig.Tick();
                Assert.Equal("0.00000", rig.Row("Position (degs)"));
            }
        }
    }
}
