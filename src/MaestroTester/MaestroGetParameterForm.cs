using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace AlraDex.MaestroTester
{
    public class MaestroGetParameterForm : Form
    {
        public MaestroGetParameterForm(MMCNode node)
        {
            Text = "Get Parameters";
        }
    }
}
