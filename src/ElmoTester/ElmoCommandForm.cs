using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Command window": the program only opens this window. A new one is opened on each click.
    /// </summary>
    public class ElmoCommandForm : Form
    {
        public ElmoCommandForm(ElmoCommSession elmo)
        {
            Text = "Command window";
        }
    }
}
