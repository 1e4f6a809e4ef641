/*
 * Lists every value of the parameter enum in a drop-down and lets the user pick an index from 0 to
 * 1000. Get reads that parameter from the node given at construction and appends one line per
 * attempt to a read-only log, so earlier results stay visible.
 */
using System;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace AlraDex.MaestroTester
{
    /// <summary>Reads a parameter of the node it was given: Get writes "NAME[index] = value", or the
    /// error, to the window.</summary>
    public class MaestroGetParameterForm : Form
    {
        readonly MMCNode _node;
        readonly ComboBox _comboParameter = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        /// <summary>
        /// The default minimum of 0 and this maximum give indexes from 0 to 1000.
        /// </summary>
        readonly NumericUpDown _numericIndex = new NumericUpDown() { Maximum = 1000 };
        readonly TextBox _textBoxResult = new TextBox() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public MaestroGetParameterForm(MMCNode node)
        {
            _node = node;
            Text = "Get Parameters";
            foreach (MMC_PARAMETER_LIST_ENUM parameter in Enum.GetValues(typeof(MMC_PARAMETER_LIST_ENUM)))
            {
                _comboParameter.Items.Add(parameter);
            }
            // Selecting the first entry gives SelectedItem a value for the cast in
            // buttonGet_Click.
            _comboParameter.SelectedIndex = 0;
            var buttonGet = new Button() { Text = "Get" };
            buttonGet.Click += buttonGet_Click;
            var panel = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            panel.Controls.AddRange(new Control[] { _comboParameter, new Label() { Text = "Index", AutoSize = true }, _numericIndex, buttonGet });
            // The Fill box is added before the Top panel, so the panel docks first and the box
            // fills the space below it.
            Controls.Add(_textBoxResult);
            Controls.Add(panel);
        }

        void buttonGet_Click(object sender, EventArgs e)
        {
            var parameter = (MMC_PARAMETER_LIST_ENUM)_comboParameter.SelectedItem;
            int index = (int)_numericIndex.Value;
            try
            {
                // An exception from the read is shown as its message instead of escaping the click
                // handler.
                double value = _node.GetParameter(parameter, index);
                // Each line has the form "NAME[3] = 1.5", using the enum name, the index and the
                // value read.
                _textBoxResult.AppendText(String.Format("{0}[{1}] = {2}", parameter, index, value) + Environment.NewLine);
            }
            catch (Exception ex)
            {
                _textBoxResult.AppendText(ex.Message + Environment.NewLine);
            }
        }
    }
}
