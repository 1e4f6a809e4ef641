using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "User program control": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoProgramControlForm : SingleInstanceForm
    {
        public ElmoProgramControlForm(ElmoCommSession elmo)
        {
            Text = "User program control";
        }
    }
}
