using System;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "New movement control window": shows the counts per rev its getter gives, refreshed every second.
    /// </summary>
    public class ElmoGotoForm : Form
    {
        Label _label = new Label() { Dock = DockStyle.Fill };
        Timer _timer = new Timer() { Interval = 1000 };

        public ElmoGotoForm(ElmoCommSession elmo)
        {
            Text = "Movement control";
            Controls.Add(_label);
            _timer.Tick += (s, e) => UpdateLabel();
            Shown += (s, e) => { UpdateLabel(); _timer.Start(); };
            FormClosed += (s, e) => _timer.Dispose();
        }

        public Func<int> AxisCountsPerRevGetter { get; set; }

        void UpdateLabel()
        {
            _label.Text = "Counts per rev: " + (AxisCountsPerRevGetter == null ? 0 : AxisCountsPerRevGetter());
        }
    }
}
