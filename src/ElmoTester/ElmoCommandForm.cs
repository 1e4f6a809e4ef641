using System;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using PWLib.UserControls;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Command window": each line entered goes to the drive as one request, and its answer (or the error) is
    /// written below it. A new one is opened on each click.
    /// </summary>
    public class ElmoCommandForm : Form
    {
        ElmoCommSession _elmo;
        ucTextTerminal _terminal = new ucTextTerminal() { Dock = DockStyle.Fill };

        public ElmoCommandForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "Command window";
            Width = 500;
            Controls.Add(_terminal);
            _terminal.CommandEntered += terminal_CommandEntered;
        }

        void terminal_CommandEntered(object sender, CommandEnteredEventArgs e)
        {
            try
            {
                _terminal.WriteLine(_elmo.GetString(e.Command.Trim()));
            }
            catch (Exception ex)
            {
                _terminal.WriteLine("ERROR: " + ex.Message);
            }
        }
    }
}
