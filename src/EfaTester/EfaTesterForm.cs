using System.Windows.Forms;

namespace AlraDex.EfaTester
{
    // Only its launch is in the first commit: a plain window with its title.
    public class EfaTesterForm : Form
    {
        public EfaTesterForm()
        {
            Text = "EFA Tester";
        }
    }
}
