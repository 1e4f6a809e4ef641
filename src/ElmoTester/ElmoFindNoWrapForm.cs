/*
 * Shows the clockwise and counter-clockwise cable-wrap sensor states as two lines of text. The
 * session argument is not kept, so this window only displays what it is given.
 */
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Find NoWrap": shows the cable-wrap sensors the main window feeds it.
    /// </summary>
    public class ElmoFindNoWrapForm : SingleInstanceForm
    {
        Label _label = new Label() { Dock = DockStyle.Fill };
        bool _cwSensor, _ccwSensor;

        public ElmoFindNoWrapForm(ElmoCommSession elmo)
        {
            Text = "Find NoWrap";
            Controls.Add(_label);
        }

        /// <summary>
        /// Each setter redraws both lines, so the sensor that was not set keeps its last value on
        /// screen.
        /// </summary>
        public bool CwSensor { get { return _cwSensor; } set { _cwSensor = value; UpdateLabel(); } }
        public bool CcwSensor { get { return _ccwSensor; } set { _ccwSensor = value; UpdateLabel(); } }

        void UpdateLabel()
        {
            _label.Text = string.Format("CW sensor: {0}\nCCW sensor: {1}", _cwSensor, _ccwSensor);
        }
    }
}
