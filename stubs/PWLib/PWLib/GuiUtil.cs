// Replacement for the library type PWLib.GuiUtil: written from its callers in this program.
using System.Windows.Forms;

namespace PWLib
{
    public static class GuiUtil
    {
        /// <summary>
        /// For a FormClosing handler: a close by the user only hides the form, so the same instance
        /// can be shown again; any other close (application exit, owner closing, shutdown) goes ahead.
        /// </summary>
        public static void HideUnlessShuttingDown(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            ((Form)sender).Hide();
        }

        public static void ErrorDialog(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
