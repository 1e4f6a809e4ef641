using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Check DV[3] error": the program only opens this window. A new one is opened on each click.
    /// </summary>
    public class Dv3ErrorTestForm : Form
    {
        public Dv3ErrorTestForm(ElmoCommSession elmo)
        {
            Text = "Check DV[3] error";
        }
    }
}
