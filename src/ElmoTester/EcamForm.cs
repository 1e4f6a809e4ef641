using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "ECAM": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class EcamForm : SingleInstanceForm
    {
        public EcamForm(ElmoCommSession elmo)
        {
            Text = "ECAM";
        }
    }
}
