// Replacement for the library type PWLib.Forms.SingleInstanceForm: written from its callers in this program.
using System.Windows.Forms;

namespace PWLib.Forms
{
    /// <summary>A form created once and shown many times: a user's close hides it.</summary>
    public class SingleInstanceForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            GuiUtil.HideUnlessShuttingDown(this, e);
            base.OnFormClosing(e);
        }
    }
}
