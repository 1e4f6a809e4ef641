using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "I/O Control": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoBitControlForm : SingleInstanceForm
    {
        public ElmoBitControlForm(ElmoCommSession elmo)
        {
            Text = "I/O Control";
        }
    }
}
