using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Limits and protections": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoLimitsProtectionsForm : SingleInstanceForm
    {
        public ElmoLimitsProtectionsForm(ElmoCommSession elmo)
        {
            Text = "Limits and protections";
        }
    }
}
