using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Motor fault info": while shown, reads MF and lists its faults, every 100 ms. Shown again by its menu item,
    /// so a close only hides it.
    /// </summary>
    public class ElmoMotorFaultForm : SingleInstanceForm
    {
        ElmoCommSession _elmo;
        TextBox _textFaults = new TextBox() { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
        Timer _timer = new Timer() { Interval = 100 };

        public ElmoMotorFaultForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "Motor fault info";
            Controls.Add(_textFaults);
            _timer.Tick += timer_Tick;
            VisibleChanged += (s, e) => _timer.Enabled = Visible;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                int fault = _elmo.GetInt("MF");
                _textFaults.Text = "MF = " + fault + Environment.NewLine
                    + string.Join(Environment.NewLine, ElmoDriveFault.GetDescriptions((uint)fault));
            }
            catch (Exception ex)
            {
                _textFaults.Text = "Error: " + ex.Message;
            }
        }
    }
}
