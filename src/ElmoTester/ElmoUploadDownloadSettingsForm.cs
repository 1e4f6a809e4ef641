using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Upload/Download drive settings": the program only opens this window. Shown again by its menu item, so a close only hides it.
    /// </summary>
    public class ElmoUploadDownloadSettingsForm : SingleInstanceForm
    {
        public ElmoUploadDownloadSettingsForm(ElmoCommSession elmo)
        {
            Text = "Upload/Download drive settings";
        }
    }
}
