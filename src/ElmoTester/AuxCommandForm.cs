using PWLib.Forms;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Aux commands": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class AuxCommandForm : SingleInstanceForm
    {
        public AuxCommandForm()
        {
            Text = "Aux commands";
        }
    }
}
