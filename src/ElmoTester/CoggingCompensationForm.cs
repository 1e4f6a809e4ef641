using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Cogging compensation": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class CoggingCompensationForm : SingleInstanceForm
    {
        public CoggingCompensationForm(ElmoCommSession elmo)
        {
            Text = "Cogging compensation";
        }
    }
}
