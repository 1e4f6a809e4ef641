using PWLib.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>Created once by the Maestro tester; closing it hides it.</summary>
    public class ModbusForm : SingleInstanceForm
    {
        public ModbusForm(MaestroTesterForm owner)
        {
            Text = "Modbus";
        }
    }
}
