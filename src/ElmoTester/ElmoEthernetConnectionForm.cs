/*
 * Collects the address, port, protocol, TCP options and bundle count for an Ethernet drive
 * connection in a fixed-size tool window. Clicking Connect does not connect anything here: it
 * raises ConnectClicked, and whoever handles it reads the read-only properties and returns whether
 * the connection worked. The form hides only on a true result, so after a failed attempt it stays
 * open with the values still entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PWLib;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Address, port and protocol of a drive on Ethernet. Connect raises ConnectClicked; the form hides
    /// itself when the handler reports success. A user's close only hides it.
    /// </summary>
    public class ElmoEthernetConnectionForm : Form
    {
        TextBox _textIpAddress = new TextBox { Location = new Point(110, 12), Width = 150 };
        /// <summary>
        /// The range is 0 to 65535 and the default is 5006. Assigning a Port outside that range
        /// makes NumericUpDown throw ArgumentOutOfRangeException.
        /// </summary>
        NumericUpDown _numericPort = new NumericUpDown { Location = new Point(110, 40), Width = 80, Maximum = 65535, Value = 5006 };
        /// <summary>
        /// Both radios sit directly in the form's Controls, so auto-check makes UDP and TCP
        /// mutually exclusive. UDP starts selected.
        /// </summary>
        RadioButton _radioUdp = new RadioButton { Text = "UDP", Location = new Point(12, 70), Width = 70, Checked = true };
        RadioButton _radioTcp = new RadioButton { Text = "TCP", Location = new Point(90, 70), Width = 70 };
        CheckBox _checkDisableDelayedAck = new CheckBox { Text = "TCP: disable delayed ACK", Location = new Point(12, 96), AutoSize = true };
        CheckBox _checkNoDelay = new CheckBox { Text = "TCP: no delay (Nagle off)", Location = new Point(12, 120), AutoSize = true, Checked = true };
        /// <summary>
        /// At least 1 and at most 99 requests are bundled per exchange; the default is the maximum.
        /// </summary>
        NumericUpDown _numericBundle = new NumericUpDown { Location = new Point(150, 148), Width = 60, Minimum = 1, Maximum = 99, Value = 99 };
        Button _buttonConnect = new Button { Text = "Connect", Location = new Point(12, 180), Width = 100 };

        /// <summary>Returns true when the connect succeeded.</summary>
        public event Func<bool> ConnectClicked;

        public ElmoEthernetConnectionForm()
        {
            Text = "Connect via Ethernet";
            ClientSize = new Size(280, 215);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Controls.Add(new Label { Text = "IP address:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Port:", Location = new Point(12, 43), AutoSize = true });
            Controls.Add(new Label { Text = "Requests to bundle:", Location = new Point(12, 151), AutoSize = true });
            Controls.AddRange(new Control[] { _textIpAddress, _numericPort, _radioUdp, _radioTcp,
                _checkDisableDelayedAck, _checkNoDelay, _numericBundle, _buttonConnect });
            // Pressing Enter anywhere in the form, for example in the address box, triggers
            // Connect.
            AcceptButton = _buttonConnect;
            _buttonConnect.Click += buttonConnect_Click;
            FormClosing += GuiUtil.HideUnlessShuttingDown;
        }

        void buttonConnect_Click(object sender, EventArgs e)
        {
            // The handler is copied to a local so it cannot become null between the check and the
            // call. With several subscribers, only the last one's return value decides whether the
            // form hides.
            var handler = ConnectClicked;
            if (handler != null && handler())
                Hide();
        }

        public string IpAddress
        {
            // Trimming drops spaces picked up by a paste, so they never reach the caller.
            get { return _textIpAddress.Text.Trim(); }
            set { _textIpAddress.Text = value; }
        }

        public int Port
        {
            get { return (int)_numericPort.Value; }
            set { _numericPort.Value = value; }
        }

        public bool UseUdp
        {
            get { return _radioUdp.Checked; }
            // Both radios are set explicitly. Unchecking UDP alone would leave neither selected,
            // because auto-check only clears the other button when one becomes checked.
            set { _radioUdp.Checked = value; _radioTcp.Checked = !value; }
        }

        public bool UseTcp
        {
            get { return _radioTcp.Checked; }
            // Goes through UseUdp so the two radios always end up opposite.
            set { UseUdp = !value; }
        }

        public bool TcpDisableDelayedAck
        {
            get { return _checkDisableDelayedAck.Checked; }
        }

        public bool TcpNoDelay
        {
            get { return _checkNoDelay.Checked; }
        }

        public int NumRequestsToBundle
        {
            // The control has no decimal places, so the cast from decimal loses nothing.
            get { return (int)_numericBundle.Value; }
        }
    }
}
