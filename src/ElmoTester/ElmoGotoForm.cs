using System;
using System.Windows.Forms;
using PWLib;
using PWLib.Hardware.Elmo;
using PWLib.Maths;
using PWLib.UserControls;
using Label = System.Windows.Forms.Label;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "New movement control window": moves the axis to a target in degs with its own velocity and
    /// acceleration, as the main window's Goto does, and stops it.
    /// </summary>
    public class ElmoGotoForm : Form
    {
        ElmoCommSession _elmo;
        ucDoubleUpDown _numericVel = new ucDoubleUpDown() { DecimalPlaces = 4, Maximum = 999999, Value = 20 };
        ucDoubleUpDown _numericAcc = new ucDoubleUpDown() { DecimalPlaces = 3, Maximum = 999999, Value = 20 };
        ucDoubleUpDown _numericTarget = new ucDoubleUpDown() { DecimalPlaces = 3, Minimum = -999999, Maximum = 999999, Value = 45 };

        public ElmoGotoForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "Movement control";
            var panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            var buttonGoto = new Button() { Text = "Goto" };
            var buttonStop = new Button() { Text = "STOP" };
            buttonGoto.Click += buttonGoto_Click;
            buttonStop.Click += buttonStop_Click;
            panel.Controls.AddRange(new Control[] { new Label() { Text = "Vel (degs/sec)", AutoSize = true }, _numericVel,
                new Label() { Text = "Acc (degs/sec²)", AutoSize = true }, _numericAcc,
                new Label() { Text = "Target (degs)", AutoSize = true }, _numericTarget, buttonGoto, buttonStop });
            Controls.Add(panel);
        }

        public Func<int> AxisCountsPerRevGetter { get; set; }

        void buttonGoto_Click(object sender, EventArgs e)
        {
            int countsPerRev = AxisCountsPerRevGetter();
            int velCounts = MathUtil.RoundInt(_numericVel.DoubleValue / 360 * countsPerRev);
            int accelCounts = MathUtil.RoundInt(_numericAcc.DoubleValue / 360 * countsPerRev);
            int targetCounts = MathUtil.RoundInt(_numericTarget.DoubleValue / 360.0 * countsPerRev);
            _elmo.ClearRequests();
            _elmo.AddSetValueRequest("AC", accelCounts);
            _elmo.AddSetValueRequest("DC", accelCounts);
            _elmo.AddSetValueRequest("SD", accelCounts);
            _elmo.AddSetValueRequest("SP", velCounts);
            _elmo.AddSetValueRequest("PA", targetCounts);
            _elmo.AddCommandRequest("BG");
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }

        void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("ST");
            }
            catch (Exception ex)
            {
                Notification.Error(ex.Message, exception: ex);
            }
        }
    }
}
