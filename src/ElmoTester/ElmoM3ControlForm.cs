using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "M3 Control": shows whether the drive's user program runs, as the main window feeds it.
    /// </summary>
    public class ElmoM3ControlForm : SingleInstanceForm
    {
        Label _label = new Label() { Dock = DockStyle.Fill };
        bool _isUserProgramRunning;

        public ElmoM3ControlForm(ElmoCommSession elmo)
        {
            Text = "M3 Control";
            Controls.Add(_label);
        }

        public bool IsUserProgramRunning
        {
            get { return _isUserProgramRunning; }
            set
            {
                _isUserProgramRunning = value;
                _label.Text = "User program running: " + value;
            }
        }
    }
}
