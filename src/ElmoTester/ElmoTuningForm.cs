/*
 * Shows a labelled adjustable field for each gain in _gainNames, fills every field from the drive
 * whenever the form becomes visible, and sends a single gain back as a NAME=value command each
 * time its field is adjusted. A status label under the last row shows the result of the latest
 * read or write, including any exception message.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// "Tuning (old)": one ucAdjustableValue per gain, read from the drive when shown and written back on
    /// each adjustment.
    /// </summary>
    public class ElmoTuningForm : SingleInstanceForm
    {
        /// <summary>
        /// The order of this array sets the row order and the index shared with _values.
        /// </summary>
        static readonly string[] _gainNames = { "KP[2]", "KI[2]", "KP[3]" };
        ElmoCommSession _elmo;
        ucAdjustableValue[] _values = new ucAdjustableValue[_gainNames.Length];
        Label _labelStatus = new Label() { AutoSize = true };

        public ElmoTuningForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "Tuning (old)";
            AutoSize = true;
            var table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            for (int i = 0; i < _gainNames.Length; i++)
            {
                string name = _gainNames[i];
                _values[i] = new ucAdjustableValue();
                // This captures the loop-local name rather than i, so each field's handler writes
                // its own gain.
                _values[i].AdjustValue += (v) => WriteGain(name, v);
                table.Controls.Add(new Label() { Text = name, AutoSize = true }, 0, i);
                table.Controls.Add(_values[i], 1, i);
            }
            // The status label goes in the row after the last gain, in the value column.
            table.Controls.Add(_labelStatus, 1, _gainNames.Length);
            Controls.Add(table);
            VisibleChanged += (s, e) => { if (Visible) ReadGains(); };
        }

        void ReadGains()
        {
            // When there is no connection, the fields keep whatever values they already had.
            if (!_elmo.IsConnected)
            {
                _labelStatus.Text = "Not connected";
                return;
            }
            try
            {
                for (int i = 0; i < _gainNames.Length; i++)
                {
                    _values[i].Value = _elmo.GetDouble(_gainNames[i]);
                }
                _labelStatus.Text = "Read from drive";
            }
            catch (Exception ex)
            {
                _labelStatus.Text = "Error: " + ex.Message;
            }
        }

        void WriteGain(string name, double value)
        {
            try
            {
                // Formats with G9 in the invariant culture, so 0.5 is sent as "KP[2]=0.5" with a
                // dot separator in any locale, using up to nine significant digits.
                _elmo.SendCommand(name + "=" + value.ToString("G9", CultureInfo.InvariantCulture));
                _labelStatus.Text = "Wrote " + name;
            }
            catch (Exception ex)
            {
                _labelStatus.Text = "Error: " + ex.Message;
            }
        }
    }
}
