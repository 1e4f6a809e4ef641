using System.Windows.Forms;

namespace AlraDex.Compax3Tester
{
    // Only its launch is in the first commit: a plain window with its title.
    public class Compax3TesterForm : Form
    {
        public Compax3TesterForm()
        {
            Text = "Compax3 Tester";
        }
    }
}
