using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Frequency sweep": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class FrequencySweepForm : SingleInstanceForm
    {
        public FrequencySweepForm(ElmoCommSession elmo, ElmoGraphicalTuningForm graphicalTuningForm)
        {
            Text = "Frequency sweep";
        }
    }
}
