using System.Windows.Forms;

namespace AlraDex.ComTerminal
{
    // Only its launch is in the first commit: a plain window with its title.
    public class ComTerminalForm : Form
    {
        public ComTerminalForm()
        {
            Text = "ComTerminal";
        }
    }
}
