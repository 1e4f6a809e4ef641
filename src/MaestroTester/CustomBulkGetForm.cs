using PWLib.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>Created once by the Maestro tester; closing it hides it.</summary>
    public class CustomBulkGetForm : SingleInstanceForm
    {
        public CustomBulkGetForm(MaestroTesterForm owner)
        {
            Text = "Custom Bulk Get";
        }
    }
}
