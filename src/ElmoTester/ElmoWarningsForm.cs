/*
 * Holds a read-only, vertically scrolling text box whose text and colour the caller sets, with
 * closing routed through GuiUtil.HideUnlessShuttingDown.
 */
using System.Drawing;
using System.Windows.Forms;
using PWLib;

namespace AlraDex.ElmoTester
{
    /// <summary>Shows the drive-configuration warnings of a serial connect. A user's close only hides it.</summary>
    public class ElmoWarningsForm : Form
    {
        TextBox _textBox;

        public ElmoWarningsForm()
        {
            Text = "Elmo warnings";
            Size = new Size(600, 300);
            _textBox = new TextBox
                {
                    Dock = DockStyle.Fill,
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Vertical,
                };
            Controls.Add(_textBox);
            FormClosing += GuiUtil.HideUnlessShuttingDown;
        }

        public string WarningText
        {
            get { return _textBox.Text; }
            set
            {
                _textBox.Text = value;
                // Clears any selection and puts the caret at the start of the new text.
                _textBox.Select(0, 0);
            }
        }

        public Color WarningColor
        {
            get { return _textBox.ForeColor; }
            // A TextBox has a single foreground colour, so this recolours all of the text at once.
            set { _textBox.ForeColor = value; }
        }
    }
}
