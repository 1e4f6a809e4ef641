using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Ethernet / IP settings": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoEthernetSettingsForm : SingleInstanceForm
    {
        public ElmoEthernetSettingsForm(ElmoCommSession elmo)
        {
            Text = "Ethernet / IP settings";
        }
    }
}
