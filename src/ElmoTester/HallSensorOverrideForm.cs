using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Hall sensor override": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class HallSensorOverrideForm : SingleInstanceForm
    {
        public HallSensorOverrideForm(ElmoCommSession elmo)
        {
            Text = "Hall sensor override";
        }
    }
}
