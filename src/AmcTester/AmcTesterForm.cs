using System.Windows.Forms;

namespace AlraDex.AmcTester
{
    // Only its launch is in the first commit: a plain window with its title.
    public class AmcTesterForm : Form
    {
        public AmcTesterForm()
        {
            Text = "AMC Tester";
        }
    }
}
