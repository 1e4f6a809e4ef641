using System.Windows.Forms;

namespace AlraDex.CommPinger
{
    // Only its launch is in the first commit: a plain window with its title.
    public class CommPingerForm : Form
    {
        public CommPingerForm()
        {
            Text = "Comm Pinger";
        }
    }
}
