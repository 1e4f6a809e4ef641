// Replacement for the library type PWLibForms.SystemTester.SystemTesterForm: written from its callers in this program.
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace PWLibForms.SystemTester
{
    /// <summary>
    /// "System check 2 (experimental)": lists the axes that can be tested. Shown again by its menu item, so a
    /// close only hides it.
    /// </summary>
    public class SystemTesterForm : PWLib.Forms.SingleInstanceForm
    {
        ListBox _listAxes = new ListBox() { Dock = DockStyle.Fill };

        public SystemTesterForm(ElmoCommSession elmo)
        {
            Text = "System check 2 (experimental)";
            Controls.Add(_listAxes);
        }

        public void SetAvailableAxes(TestAxisId[] axes)
        {
            _listAxes.Items.Clear();
            foreach (var axis in axes)
            {
                _listAxes.Items.Add(axis);
            }
        }
    }
}
