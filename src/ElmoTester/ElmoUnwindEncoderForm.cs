/*
 * Shows a position and the clockwise and counter-clockwise sensor states as text. Each property
 * setter stores its value and then rebuilds the whole label.
 */
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Unwind absolute encoder": shows the position and the cable-wrap sensors the main window feeds it.
    /// </summary>
    public class ElmoUnwindEncoderForm : SingleInstanceForm
    {
        Label _label = new Label() { Dock = DockStyle.Fill };
        double _posDegs;
        bool _cwSensor, _ccwSensor;

        public ElmoUnwindEncoderForm(ElmoCommSession elmo)
        {
            Text = "Unwind absolute encoder";
            Controls.Add(_label);
        }

        /// <summary>
        /// Setting any one property redraws all three values, so the label always shows the last
        /// value set for each.
        /// </summary>
        public double PosDegs { get { return _posDegs; } set { _posDegs = value; UpdateLabel(); } }
        public bool CwSensor { get { return _cwSensor; } set { _cwSensor = value; UpdateLabel(); } }
        public bool CcwSensor { get { return _ccwSensor; } set { _ccwSensor = value; UpdateLabel(); } }

        void UpdateLabel()
        {
            // The position is rounded to four decimals, e.g. 12.3456789 shows as 12.3457.
            _label.Text = string.Format("Position: {0:0.0000} degs\nCW sensor: {1}\nCCW sensor: {2}", _posDegs, _cwSensor, _ccwSensor);
        }
    }
}
