using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
	public partial class ucAdjustableValue : UserControl
	{
		/// <summary>
		/// The current value
		/// </summary>
		private double _value;

		/// <summary>
		/// Value set is stored in a list
		/// </summary>
		private List<Double> _valueHistory = new List<double>();

		public ucAdjustableValue()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Raise this event to make an adjustment to the value
		/// e.g. write it to the controller
		/// </summary>
		public event Action<double> AdjustValue;

		#region properties

		/// <summary>
		/// Current value of the control as a double
		/// This number is displayed in the label
		/// </summary>
		public double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
				// Every set is appended, including values assigned by the host, so the history
				// holds all values in the order they were set.
				_valueHistory.Add(value);
				labelValue.Text = PWLib.StringUtil.FormatDoubleStrict(value, "G5");
			}
		}

		#endregion

		#region Adjust Actions

		/// <summary>
		/// Raise the AdjustValue event for this new value
		/// and also update the displayed value (the Value property)
		/// </summary>
		/// <param name="newValue"></param>
		private void OnAdjustValue(double newValue)
		{
			// Value is updated before the event is raised, so handlers reading Value already see
			// the new number.
			Value = newValue;
			if (AdjustValue != null)
				AdjustValue(newValue);
		}

		/// <summary>
		/// Scale the value by the given factor.
		/// 
		/// A value of zero cannot be moved by scaling, so increasing zero
		/// sets the value to 1E-7. Decreasing a value at or below 1E-7
		/// sets the value to zero.
		/// </summary>
		/// <param name="oldValue"></param>
		/// <param name="scaleFactor"></param>
		private void OnAdjustValue(double oldValue, double scaleFactor)
		{
			// A value at or below 1e-7, negatives included, drops to zero on any decrease. For
			// example, 2e-7 becomes about 1.33e-7, then 8.9e-8, then 0.
			if (oldValue == 0 && scaleFactor > 1.0)
				OnAdjustValue(1e-7);
			else if (oldValue <= 1e-7 && scaleFactor < 1.0)
				OnAdjustValue(0);
			else
			{
				OnAdjustValue(scaleFactor * oldValue);
			}
		}

		#endregion

		#region Click handlers for value changes

		private void buttonMinus50pct_Click(object sender, EventArgs e)
		{
			// Dividing by 1.5 makes this the exact inverse of the plus button: 10 goes to 6.667
			// and back to 10.
			OnAdjustValue(Value, 1 / (1.5));
		}

		private void buttonMinus10pct_Click(object sender, EventArgs e)
		{
			OnAdjustValue(Value, 1 / (1.1));
		}

		private void buttonMinus1pct_Click(object sender, EventArgs e)
		{
			OnAdjustValue(Value, 1 / (1.01));
		}

		private void buttonPlus1pct_Click(object sender, EventArgs e)
		{
			OnAdjustValue(Value, 1.01);
		}

		private void buttonPlus10pct_Click(object sender, EventArgs e)
		{
			OnAdjustValue(Value, 1.1);
		}

		private void buttonPlus50pct_Click(object sender, EventArgs e)
		{
			OnAdjustValue(Value, 1.5);
		}

		private void setZeroToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// set the parameter value to zero
			OnAdjustValue(0.0);
		}

		private void setValueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var ipdlg = new PWLib.Forms.InputPromptDialog())
			{
				// only OK on valid double
				ipdlg.ValidateDouble = true;
				var dr = ipdlg.ShowDialog();
				// Cancel leaves the value and history unchanged and raises no event.
				if (dr != DialogResult.OK) return;

				// adjust to the value entered
				OnAdjustValue(ipdlg.InputDouble);
			}
		}

		private void buttonMenu_Click(object sender, EventArgs e)
		{
			contextMenu.Show(buttonMenu, 0, 0);
		}

		private void historyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var sb = new System.Text.StringBuilder();
			int valsWritten = 0;
			foreach(var d in _valueHistory)
			{
				sb.AppendLine(d.ToString());
				valsWritten++;
				// Stops after 21 entries, the oldest ones, since the count is checked after
				// appending.
				if (valsWritten > 20)
					break;
			}

			MessageBox.Show(sb.ToString());
		}

		#endregion
	}
}
