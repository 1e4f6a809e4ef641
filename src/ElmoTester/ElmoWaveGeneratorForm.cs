using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Signal generator": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoWaveGeneratorForm : SingleInstanceForm
    {
        public ElmoWaveGeneratorForm(ElmoCommSession elmo)
        {
            Text = "Signal generator";
        }
    }
}
