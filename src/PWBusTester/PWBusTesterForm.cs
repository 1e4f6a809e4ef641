/*
 * Builds the tester's main window in code: a top strip with the connection choices and buttons, a
 * log box at the bottom, and the axis control filling the rest. Everything shares one
 * AuxCommSession. Connect copies the strip into the settings, saves them, and then opens the
 * session by serial port or TCP. Disconnect and closing the form both close it. From construction
 * onward, whether connected or not, a 100 ms timer has the axis control refresh through its
 * PWBusAxisClient, which uses the same session as the terminal window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PWLib.Hardware.Efa;
using PWLib.MotionControl;

namespace AlraDex.PWBusTester
{
    /// <summary>
    /// The PWBus tester's main window: connects one AuxCommSession by serial port or Ethernet,
    /// hosts one ucAxisControl for the axis at AuxAddress.Axis (polled every 100 ms) and opens the
    /// terminal on the same session.
    /// </summary>
    public class PWBusTesterForm : Form
    {
        private readonly PWBusTesterSettings _settings = new PWBusTesterSettings();
        private readonly AuxCommSession _aux = new AuxCommSession();
        private readonly ucAxisControl _axisControl = new ucAxisControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Created on first use by the Terminal button and replaced once the user has closed it,
        /// because a closed form is disposed.
        /// </summary>
        private PWBusTerminalForm _terminal;

        private readonly RadioButton radioSerial = new RadioButton { Text = "Serial", AutoSize = true };
        private readonly TextBox textBoxComPort = new TextBox { Width = 110 };
        private readonly RadioButton radioEthernet = new RadioButton { Text = "Ethernet", AutoSize = true };
        private readonly TextBox textBoxIpAddress = new TextBox { Width = 100 };
        private readonly NumericUpDown numericTcpPort = new NumericUpDown { Maximum = 65535, Width = 60 };
        private readonly Button buttonConnect = new Button { Text = "&Connect" };
        private readonly Button buttonDisconnect = new Button { Text = "&Disconnect" };
        private readonly Button buttonTerminal = new Button { Text = "&Terminal..." };
        private readonly TextBox textBoxLog = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 140 };
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread and UpdateValues can
        /// touch controls directly.
        /// </summary>
        private readonly Timer timerUpdate = new Timer { Interval = 100 };

        public PWBusTesterForm()
        {
            Text = "PWBus Tester";
            ClientSize = new Size(960, 640);
            var strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            strip.Controls.AddRange(new Control[] { radioSerial, textBoxComPort, radioEthernet, textBoxIpAddress, numericTcpPort, buttonConnect, buttonDisconnect, buttonTerminal });
            // WinForms docks controls in reverse order of this collection, so the Fill control is
            // added first and is laid out last, taking the space the strip (Top) and log (Bottom)
            // leave.
            Controls.Add(_axisControl);
            Controls.Add(textBoxLog);
            Controls.Add(strip);

            buttonConnect.Click += buttonConnect_Click;
            buttonDisconnect.Click += buttonDisconnect_Click;
            buttonTerminal.Click += buttonTerminal_Click;
            timerUpdate.Tick += (sender, e) => _axisControl.UpdateValues();
            // Stopping the timer keeps later ticks from refreshing the axis control after the form
            // has closed.
            FormClosed += (sender, e) =>
            {
                timerUpdate.Stop();
                _aux.Disconnect();
                // The terminal is shown without an owner, so it does not close with this form and
                // is disposed here instead.
                _terminal?.Dispose();
            };

            _axisControl.MainForm = this;
            // The client only holds the session object, so it can be made before any connection
            // exists and works once Connect succeeds.
            _axisControl.Axis = new PWBusAxisClient(_aux, AuxAddress.Axis);
            LoadSettings();
            EnableButtons();
            timerUpdate.Start();
        }

        internal void Log(string text)
        {
            // Each entry looks like "14:03:07.250 Connected to COM3"; AppendText also scrolls the
            // box to the new line.
            textBoxLog.AppendText(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text + Environment.NewLine);
        }

        private void LoadSettings()
        {
            try
            {
                _settings.Load();
            }
            catch (Exception ex)
            {
                // A failed load is only logged, and the controls below then show whatever values
                // _settings holds.
                Log("Settings not read from " + _settings.FilePath + ": " + ex.Message);
            }
            // A stored method that is neither Serial nor Ethernet leaves both radios unchecked,
            // and Connect then treats that as Serial (see the ternary below).
            radioSerial.Checked = _settings.ConnectionMethod.Value == ConnectionMethodType.Serial;
            radioEthernet.Checked = _settings.ConnectionMethod.Value == ConnectionMethodType.Ethernet;
            textBoxComPort.Text = _settings.ComPort.Value;
            textBoxIpAddress.Text = _settings.IpAddress.Value;
            numericTcpPort.Value = _settings.TcpPort.Value;
        }

        private void EnableButtons()
        {
            buttonConnect.Enabled = !_aux.IsConnected;
            buttonDisconnect.Enabled = _aux.IsConnected;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            _settings.ConnectionMethod.Value = radioEthernet.Checked ? ConnectionMethodType.Ethernet : ConnectionMethodType.Serial;
            _settings.ComPort.Value = textBoxComPort.Text;
            _settings.IpAddress.Value = textBoxIpAddress.Text;
            _settings.TcpPort.Value = (int)numericTcpPort.Value;
            try
            {
                // A failed save is logged but does not stop the connection attempt, which uses the
                // values just copied in.
                _settings.Save();
            }
            catch (Exception ex)
            {
                Log("Settings not saved to " + _settings.FilePath + ": " + ex.Message);
            }

            // Shown in the log, e.g. "COM3" for serial, or the IpAddress text and port joined by a
            // colon, as in "host:5000".
            string where = _settings.ConnectionMethod.Value == ConnectionMethodType.Serial
                ? _settings.ComPort.Value
                : _settings.IpAddress.Value + ":" + _settings.TcpPort.Value;
            try
            {
                if (_settings.ConnectionMethod.Value == ConnectionMethodType.Serial)
                {
                    _aux.ConnectSerial(_settings.ComPort.Value);
                }
                else
                {
                    _aux.ConnectTcp(_settings.IpAddress.Value, _settings.TcpPort.Value);
                }
                Log("Connected to " + where);
            }
            catch (Exception ex)
            {
                // The session is disconnected after any failure, so the buttons below are set from
                // a closed session rather than a half-opened one.
                _aux.Disconnect();
                Log("Unable to connect to " + where + ": " + ex.Message);
            }
            // Runs on both success and failure, so the buttons always match IsConnected after a
            // click.
            EnableButtons();
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            _aux.Disconnect();
            Log("Disconnected");
            EnableButtons();
        }

        private void buttonTerminal_Click(object sender, EventArgs e)
        {
            // A terminal the user closed is disposed, so Show alone would throw; a new one is made
            // on the same session.
            if (_terminal == null || _terminal.IsDisposed)
            {
                _terminal = new PWBusTerminalForm(_aux);
            }
            _terminal.Show();
        }
    }
}
