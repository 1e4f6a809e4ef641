using System.Windows.Forms;

namespace AlraDex.ClockTester
{
    // Only its launch is in the first commit: a plain window with its title.
    public class ClockTesterForm : Form
    {
        public ClockTesterForm()
        {
            Text = "Clock Tester";
        }
    }
}
