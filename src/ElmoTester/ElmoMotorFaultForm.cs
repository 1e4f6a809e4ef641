using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Motor fault info": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoMotorFaultForm : SingleInstanceForm
    {
        public ElmoMotorFaultForm(ElmoCommSession elmo)
        {
            Text = "Motor fault info";
        }
    }
}
