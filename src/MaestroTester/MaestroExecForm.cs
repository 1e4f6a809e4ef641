/*
 * A plain form titled Run Commands whose constructor sets only its title.
 */
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class MaestroExecForm : Form
    {
        public MaestroExecForm(MaestroTesterForm owner)
        {
            Text = "Run Commands";
        }
    }
}
