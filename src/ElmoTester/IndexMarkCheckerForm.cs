using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Index mark monitor": shows the index capture state the main window feeds it every tick.
    /// </summary>
    public class IndexMarkCheckerForm : SingleInstanceForm
    {
        Label _label = new Label() { Dock = DockStyle.Fill };

        public IndexMarkCheckerForm(ElmoCommSession elmo)
        {
            Text = "Index mark monitor";
            Controls.Add(_label);
        }

        public void UpdateStatus(bool isHomeCaptureActive, int lastEncoderCapture)
        {
            _label.Text = string.Format("Capture armed: {0}\nLast captured position: {1}", isHomeCaptureActive, lastEncoderCapture);
        }
    }
}
