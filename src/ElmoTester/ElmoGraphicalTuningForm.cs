using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Graphical tuning": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoGraphicalTuningForm : SingleInstanceForm
    {
        public ElmoGraphicalTuningForm(ElmoCommSession elmo)
        {
            Text = "Graphical tuning";
        }
    }
}
