/*
 * Moves an axis from three numeric fields: velocity, acceleration and target, all in degrees. Goto
 * passes them, with the resolution from AxisCountsPerRevGetter, to ElmoTesterForm.Goto. STOP sends
 * ST directly on the session.
 */
using System;
using System.Windows.Forms;
using PWLib;
using PWLib.Hardware.Elmo;
using PWLib.UserControls;
using Label = System.Windows.Forms.Label;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "New movement control window": moves the axis to a target in degs with its own velocity and
    /// acceleration through the main window's Goto, and stops it.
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

        /// <summary>
        /// Called on every Goto click, so a changed resolution applies without reopening the
        /// window. It must be assigned before Goto is first clicked.
        /// </summary>
        public Func<int> AxisCountsPerRevGetter { get; set; }

        void buttonGoto_Click(object sender, EventArgs e)
        {
            // The argument order is session, counts per revolution, velocity, acceleration,
            // target. With the defaults this requests a 45 deg move at 20 deg/s and 20 deg/s².
            ElmoTesterForm.Goto(_elmo, AxisCountsPerRevGetter(), _numericVel.DoubleValue, _numericAcc.DoubleValue, _numericTarget.DoubleValue);
        }

        void buttonStop_Click(object sender, EventArgs e)
        {
            // A failed ST is reported through a notification instead of escaping the click
            // handler.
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
