using System.Windows.Forms;

namespace AlraDex.SerialLineListener
{
    // Only its launch is in the first commit: a plain window with its title.
    public class SerialLineListenerForm : Form
    {
        public SerialLineListenerForm()
        {
            Text = "Serial Line Listener";
        }
    }
}
