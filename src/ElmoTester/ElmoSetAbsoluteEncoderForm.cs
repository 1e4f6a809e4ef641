/*
 * Gives one Elmo drive session, supplied at construction, a small dialog for writing an absolute
 * encoder position in degrees and for saving or restoring all drive settings in flash. Flash
 * actions go ahead only after an OK confirmation, then report the elapsed milliseconds the
 * controller returns. Exceptions from each drive call are caught and shown as error dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PWLib;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester {
	public class ElmoSetAbsoluteEncoderForm : SingleInstanceForm {
		private ElmoCommSession _elmo;
		private Button buttonSet;
		private PWLib.UserControls.ucDoubleUpDown numericEncoderDegs;
		private Button buttonSaveToFlash;
		private Button buttonLoadFromFlash;
		private Label label1;
		private IContainer components = null;
		
		/// <summary>
		/// Stores the session unchecked for all three handlers; Dispose releases only the designer
		/// components, not the session.
		/// </summary>
		public ElmoSetAbsoluteEncoderForm(ElmoCommSession elmo) {
			InitializeComponent();
			_elmo = elmo;
		}

		private void buttonSet_Click(object sender, EventArgs e) {
			try {
				// The control allows -9999 to 9999 with six decimals, defaulting to 180.
				ElmoController.SetAbsoluteEncoderDegs(_elmo, numericEncoderDegs.DoubleValue);
			} catch(Exception ex) {
				GuiUtil.ErrorDialog(ex.Message);
			}
		}

		private void buttonSaveToFlash_Click(object sender, EventArgs e) {
			if(MessageBox.Show("This will save all drive settings to flash memory, INCLUDING TUNING PARAMETERS. Are you sure you want to continue?", "Save to flash", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
				return;

			try {
				double resTime = ElmoController.SaveToFlash(_elmo);
				// Shows one decimal place, so 12.34 ms appears as 12.3.
				MessageBox.Show(String.Format("Saved in {0:0.0} milliseconds", resTime));
			} catch(Exception ex) {
				GuiUtil.ErrorDialog("Error saving to flash: " + ex.Message);
			}
		}

		private void buttonLoadFromFlash_Click(object sender, EventArgs e) {
			if(MessageBox.Show("This will load all drive settings from flash memory, INCLUDING TUNING PARAMETERS. Are you sure you want to continue?", "Load from flash", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
				return;

			try {
				double resTime = ElmoController.LoadFromFlash(_elmo);
				MessageBox.Show(String.Format("Restored in {0:0.0} milliseconds", resTime));
			} catch(Exception ex) {
				GuiUtil.ErrorDialog("Error loading from flash: " + ex.Message);
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.buttonSet = new System.Windows.Forms.Button();
			this.numericEncoderDegs = new PWLib.UserControls.ucDoubleUpDown();
			this.buttonSaveToFlash = new System.Windows.Forms.Button();
			this.buttonLoadFromFlash = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericEncoderDegs)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSet
			// 
			this.buttonSet.Location = new System.Drawing.Point(209, 24);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Size = new System.Drawing.Size(62, 23);
			this.buttonSet.TabIndex = 1;
			this.buttonSet.Text = "Set";
			this.buttonSet.UseVisualStyleBackColor = true;
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			// 
			// numericEncoderDegs
			// 
			this.numericEncoderDegs.DecimalPlaces = 6;
			this.numericEncoderDegs.DoubleValue = 180D;
			this.numericEncoderDegs.IntValue = 180;
			this.numericEncoderDegs.Location = new System.Drawing.Point(106, 27);
			this.numericEncoderDegs.Maximum = new decimal(new int[] {
																9999,
																0,
																0,
																0});
			this.numericEncoderDegs.Minimum = new decimal(new int[] {
																9999,
																0,
																0,
																-2147483648});
			this.numericEncoderDegs.Name = "numericEncoderDegs";
			this.numericEncoderDegs.Size = new System.Drawing.Size(97, 20);
			this.numericEncoderDegs.TabIndex = 2;
			this.numericEncoderDegs.Value = new decimal(new int[] {
																180,
																0,
																0,
																0});
			// 
			// buttonSaveToFlash
			// 
			this.buttonSaveToFlash.Location = new System.Drawing.Point(15, 67);
			this.buttonSaveToFlash.Name = "buttonSaveToFlash";
			this.buttonSaveToFlash.Size = new System.Drawing.Size(125, 23);
			this.buttonSaveToFlash.TabIndex = 1;
			this.buttonSaveToFlash.Text = "Save to flash";
			this.buttonSaveToFlash.UseVisualStyleBackColor = true;
			this.buttonSaveToFlash.Click += new System.EventHandler(this.buttonSaveToFlash_Click);
			// 
			// buttonLoadFromFlash
			// 
			this.buttonLoadFromFlash.Location = new System.Drawing.Point(146, 67);
			this.buttonLoadFromFlash.Name = "buttonLoadFromFlash";
			this.buttonLoadFromFlash.Size = new System.Drawing.Size(125, 23);
			this.buttonLoadFromFlash.TabIndex = 1;
			this.buttonLoadFromFlash.Text = "Load from flash";
			this.buttonLoadFromFlash.UseVisualStyleBackColor = true;
			this.buttonLoadFromFlash.Click += new System.EventHandler(this.buttonLoadFromFlash_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Set value (degs):";
			// 
			// ElmoSetAbsoluteEncoderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(283, 112);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericEncoderDegs);
			this.Controls.Add(this.buttonLoadFromFlash);
			this.Controls.Add(this.buttonSaveToFlash);
			this.Controls.Add(this.buttonSet);
			this.Name = "ElmoSetAbsoluteEncoderForm";
			this.Text = "Set Absolute Encoder";
			((System.ComponentModel.ISupportInitialize)(this.numericEncoderDegs)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
