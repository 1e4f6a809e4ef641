// Replacement for the maker's library type PWLib.UserControls.ucTextTerminal: written from its callers in this program.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    /// <summary>
    /// A text terminal: an output area above an input line. Enter echoes the line and raises
    /// CommandEntered with it.
    /// </summary>
    public class ucTextTerminal : UserControl
    {
        private readonly TextBox _output = new TextBox();
        private readonly TextBox _input = new TextBox();

        public event CommandEnteredEventHandler CommandEntered;

        public ucTextTerminal()
        {
            var font = new Font(FontFamily.GenericMonospace, 9);
            _output.Multiline = true;
            _output.ReadOnly = true;
            _output.ScrollBars = ScrollBars.Vertical;
            _output.TabStop = false;
            _output.Dock = DockStyle.Fill;
            _output.BackColor = Color.FromArgb(64, 64, 64);
            _output.ForeColor = Color.White;
            _output.Font = font;
            _input.Dock = DockStyle.Bottom;
            _input.Font = font;
            _input.KeyDown += Input_KeyDown;
            Controls.Add(_output);
            Controls.Add(_input);
        }

        public string CommandText
        {
            get { return _input.Text; }
            set { _input.Text = value; }
        }

        /// <summary>Appends text and repaints at once, so output shows while a command handler is still busy.</summary>
        public void Write(string text)
        {
            _output.AppendText(text);
            _output.Update();
        }

        public void WriteLine(string text)
        {
            Write(text + Environment.NewLine);
        }

        public void WriteLine()
        {
            Write(Environment.NewLine);
        }

        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            e.SuppressKeyPress = true;
            string command = _input.Text;
            _input.Clear();
            WriteLine("> " + command);
            CommandEntered?.Invoke(this, new CommandEnteredEventArgs { Command = command });
        }
    }
}
