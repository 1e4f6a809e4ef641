/*
 * Shows the axis name, its counts per revolution and a position as text. Each setter stores its
 * value and rebuilds the label, which also converts counts to degrees.
 */
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "PointXP slewing": shows the axis, its counts per rev and the position the main window feeds it.
    /// </summary>
    public class PointXPSlewForm : SingleInstanceForm
    {
        Label _label = new Label() { Dock = DockStyle.Fill };
        int _posTicks, _axisCountsPerRev;
        bool _isAltAxis;

        public PointXPSlewForm(ElmoCommSession elmo)
        {
            Text = "PointXP slewing";
            Controls.Add(_label);
        }

        public int PosTicks { get { return _posTicks; } set { _posTicks = value; UpdateLabel(); } }
        public bool IsAltAxis { get { return _isAltAxis; } set { _isAltAxis = value; UpdateLabel(); } }
        public int AxisCountsPerRev { get { return _axisCountsPerRev; } set { _axisCountsPerRev = value; UpdateLabel(); } }

        void UpdateLabel()
        {
            // Degrees are counts × 360 / counts per rev, so 1000 of 4000 counts shows as 90.0000
            // degs. When counts per rev is 0, the label shows 0 instead of dividing.
            _label.Text = string.Format("Axis: {0}\nCounts per rev: {1}\nPosition: {2} counts ({3:0.0000} degs)",
                _isAltAxis ? "Altitude" : "Azimuth", _axisCountsPerRev, _posTicks,
                _axisCountsPerRev == 0 ? 0 : _posTicks * 360.0 / _axisCountsPerRev);
        }
    }
}
