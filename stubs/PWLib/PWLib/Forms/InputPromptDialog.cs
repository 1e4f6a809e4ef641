// Replacement for the library type PWLib.Forms.InputPromptDialog: written from its callers in this program.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PWLib.Forms
{
    /// <summary>
    /// A modal prompt with one text box per prompt and OK/Cancel. OK closes the dialog only when
    /// every box that must hold a value of some type (ValidateInt, ValidateDouble, or the type of
    /// a default given to the static helpers) converts to it.
    /// </summary>
    public class InputPromptDialog : Form
    {
        readonly Label[] _labels;
        readonly TextBox[] _textBoxes;
        readonly Type[] _inputTypes;

        public InputPromptDialog()
            : this(new[] { "Value:" }, new object[] { null })
        {
        }

        InputPromptDialog(string[] prompts, object[] defaultValues)
        {
            _labels = new Label[prompts.Length];
            _textBoxes = new TextBox[prompts.Length];
            _inputTypes = new Type[prompts.Length];

            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(8) };
            for (int i = 0; i < prompts.Length; i++)
            {
                _labels[i] = new Label { Text = prompts[i], AutoSize = true, MaximumSize = new Size(300, 0), Margin = new Padding(3, 6, 3, 0) };
                _textBoxes[i] = new TextBox { Width = 300 };
                if (defaultValues[i] != null)
                {
                    _inputTypes[i] = defaultValues[i].GetType();
                    _textBoxes[i].Text = Convert.ToString(defaultValues[i], CultureInfo.InvariantCulture);
                }
                panel.Controls.Add(_labels[i]);
                panel.Controls.Add(_textBoxes[i]);
            }

            var buttonOk = new Button { Text = "OK" };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttonOk.Click += buttonOk_Click;
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Size = new Size(306, 32), Margin = new Padding(0, 8, 0, 0) };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOk);
            panel.Controls.Add(buttons);

            Controls.Add(panel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Text = "Input";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public string PromptText
        {
            get { return _labels[0].Text; }
            set { _labels[0].Text = value; }
        }

        public bool ValidateInt
        {
            get { return _inputTypes[0] == typeof(int); }
            set { _inputTypes[0] = value ? typeof(int) : null; }
        }

        public bool ValidateDouble
        {
            get { return _inputTypes[0] == typeof(double); }
            set { _inputTypes[0] = value ? typeof(double) : null; }
        }

        /// <summary>The text as an int; throws FormatException if it is not one.</summary>
        public int InputInt
        {
            get { return (int)Parse(_textBoxes[0].Text, typeof(int)); }
            set { _textBoxes[0].Text = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>The text as a double (invariant culture); throws FormatException if it is not one.</summary>
        public double InputDouble
        {
            get { return (double)Parse(_textBoxes[0].Text, typeof(double)); }
            set { _textBoxes[0].Text = StringUtil.FormatDoubleStrict(value, "R"); }
        }

        /// <summary>Asks for one value; returns it, or defaultValue when cancelled.</summary>
        public static T GetSingleInput<T>(string prompt, T defaultValue)
        {
            object[] values = GetMultipleInputs(new[] { prompt }, new object[] { defaultValue });
            return values == null ? defaultValue : (T)values[0];
        }

        /// <summary>
        /// Asks for several values in one dialog; each comes back with the type of its default.
        /// Returns null when cancelled.
        /// </summary>
        public static object[] GetMultipleInputs(string[] prompts, object[] defaultValues)
        {
            using (var dialog = new InputPromptDialog(prompts, defaultValues))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                return dialog.GetValues();
            }
        }

        object[] GetValues()
        {
            var values = new object[_textBoxes.Length];
            for (int i = 0; i < values.Length; i++)
                values[i] = _inputTypes[i] == null ? _textBoxes[i].Text : Parse(_textBoxes[i].Text, _inputTypes[i]);
            return values;
        }

        static object Parse(string text, Type type)
        {
            if (type == typeof(double))
                return StringUtil.ParseDoubleStrict(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>The message for the first box whose text does not convert to its type, or null.</summary>
        string FindInputError()
        {
            for (int i = 0; i < _textBoxes.Length; i++)
            {
                if (_inputTypes[i] == null)
                    continue;
                try
                {
                    Parse(_textBoxes[i].Text, _inputTypes[i]);
                }
                catch (Exception)
                {
                    _textBoxes[i].Focus();
                    return string.Format("'{0}' is not a valid {1}.", _textBoxes[i].Text, _inputTypes[i] == typeof(int) ? "whole number" : "number");
                }
            }
            return null;
        }

        void buttonOk_Click(object sender, EventArgs e)
        {
            string error = FindInputError();
            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
