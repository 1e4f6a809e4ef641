// Replacement for the library type PWLib.UserControls.ucComPortSelector: written from its callers in this program.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    /// <summary>
    /// A label and a box listing this machine's serial ports, listed again each time the box
    /// drops down; a device path such as /tmp/ttyElmo0 can also be typed in. SelectedPortChanged
    /// is raised only when the user changes the port, not when code sets SelectedPort.
    /// </summary>
    public class ucComPortSelector : UserControl
    {
        readonly Label _label = new Label { AutoSize = true, Location = new Point(0, 4) };
        readonly ComboBox _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Width = 90 };
        bool _settingByCode;

        public event EventHandler SelectedPortChanged;

        public ucComPortSelector()
        {
            _label.SizeChanged += (s, e) => _comboBox.Location = new Point(_label.Right + 2, 1);
            _comboBox.TextChanged += (s, e) =>
            {
                if (!_settingByCode && SelectedPortChanged != null)
                    SelectedPortChanged(this, EventArgs.Empty);
            };
            _comboBox.DropDown += (s, e) => RefreshPorts();
            Controls.Add(_label);
            Controls.Add(_comboBox);
            RefreshPorts();
        }

        public string SelectedPort
        {
            get { return _comboBox.Text; }
            set
            {
                _settingByCode = true;
                _comboBox.Text = value;
                _settingByCode = false;
            }
        }

        public string LeftLabel
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        // Set by the designer; this control draws no button of its own to apply them to.
        public Color ButtonBackColor { get; set; }
        public FlatStyle ButtonFlatStyle { get; set; }

        /// <summary>Lists the machine's serial ports again, keeping the text shown.</summary>
        void RefreshPorts()
        {
            string port = SelectedPort;
            _settingByCode = true;
            _comboBox.Items.Clear();
            _comboBox.Items.AddRange(SerialPort.GetPortNames());
            _comboBox.Text = port;
            _settingByCode = false;
        }
    }
}
