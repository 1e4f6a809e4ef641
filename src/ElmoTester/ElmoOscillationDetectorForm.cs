using PWLib.Forms;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Oscillation detector": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoOscillationDetectorForm : SingleInstanceForm
    {
        public ElmoOscillationDetectorForm()
        {
            Text = "Oscillation detector";
        }
    }
}
