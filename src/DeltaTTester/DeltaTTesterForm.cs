using System.Windows.Forms;

namespace AlraDex.DeltaTTester
{
    // Only its launch is in the first commit: a plain window with its title.
    public class DeltaTTesterForm : Form
    {
        public DeltaTTesterForm()
        {
            Text = "Delta-T Tester";
        }
    }
}
