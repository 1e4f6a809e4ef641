namespace AlraDex.ElmoTester
{
    partial class ElmoEncoderOffsetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOffsetNegative = new System.Windows.Forms.Button();
            this.buttonOffsetPositive = new System.Windows.Forms.Button();
            this.comboBoxOffsetValue = new System.Windows.Forms.ComboBox();
            this.buttonSetEncoder = new System.Windows.Forms.Button();
            this.numericSetPosDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetPosDegs)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOffsetNegative
            // 
            this.buttonOffsetNegative.Location = new System.Drawing.Point(12, 12);
            this.buttonOffsetNegative.Name = "buttonOffsetNegative";
            this.buttonOffsetNegative.Size = new System.Drawing.Size(75, 23);
            this.buttonOffsetNegative.TabIndex = 1;
            this.buttonOffsetNegative.Text = "Offset -";
            this.buttonOffsetNegative.UseVisualStyleBackColor = true;
            this.buttonOffsetNegative.Click += new System.EventHandler(this.buttonOffsetNegative_Click);
            // 
            // buttonOffsetPositive
            // 
            this.buttonOffsetPositive.Location = new System.Drawing.Point(188, 12);
            this.buttonOffsetPositive.Name = "buttonOffsetPositive";
            this.buttonOffsetPositive.Size = new System.Drawing.Size(75, 23);
            this.buttonOffsetPositive.TabIndex = 1;
            this.buttonOffsetPositive.Text = "Offset +";
            this.buttonOffsetPositive.UseVisualStyleBackColor = true;
            this.buttonOffsetPositive.Click += new System.EventHandler(this.buttonOffsetPositive_Click);
            // 
            // comboBoxOffsetValue
            // 
            this.comboBoxOffsetValue.FormattingEnabled = true;
            this.comboBoxOffsetValue.Items.AddRange(new object[] {
            "360",
            "180",
            "1"});
            this.comboBoxOffsetValue.Location = new System.Drawing.Point(93, 14);
            this.comboBoxOffsetValue.Name = "comboBoxOffsetValue";
            this.comboBoxOffsetValue.Size = new System.Drawing.Size(89, 21);
            this.comboBoxOffsetValue.TabIndex = 2;
            this.comboBoxOffsetValue.Text = "360.0";
            // 
            // buttonSetEncoder
            // 
            this.buttonSetEncoder.Location = new System.Drawing.Point(12, 41);
            this.buttonSetEncoder.Name = "buttonSetEncoder";
            this.buttonSetEncoder.Size = new System.Drawing.Size(109, 23);
            this.buttonSetEncoder.TabIndex = 1;
            this.buttonSetEncoder.Text = "Set encoder:";
            this.buttonSetEncoder.UseVisualStyleBackColor = true;
            this.buttonSetEncoder.Click += new System.EventHandler(this.buttonSetEncoder_Click);
            // 
            // numericSetPosDegs
            // 
            this.numericSetPosDegs.DecimalPlaces = 5;
            this.numericSetPosDegs.DoubleValue = 0;
            this.numericSetPosDegs.IntValue = 0;
            this.numericSetPosDegs.Location = new System.Drawing.Point(127, 43);
            this.numericSetPosDegs.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numericSetPosDegs.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.numericSetPosDegs.Name = "ucDoubleUpDown1";
            this.numericSetPosDegs.Size = new System.Drawing.Size(136, 20);
            this.numericSetPosDegs.TabIndex = 3;
            this.numericSetPosDegs.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 70);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(259, 108);
            this.textBoxLog.TabIndex = 4;
            this.textBoxLog.WordWrap = false;
            // 
            // ElmoEncoderOffsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 190);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.numericSetPosDegs);
            this.Controls.Add(this.comboBoxOffsetValue);
            this.Controls.Add(this.buttonSetEncoder);
            this.Controls.Add(this.buttonOffsetPositive);
            this.Controls.Add(this.buttonOffsetNegative);
            this.Name = "ElmoEncoderOffsetForm";
            this.Text = "Set /Offset encoder";
            ((System.ComponentModel.ISupportInitialize)(this.numericSetPosDegs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOffsetNegative;
        private System.Windows.Forms.Button buttonOffsetPositive;
        private System.Windows.Forms.ComboBox comboBoxOffsetValue;
        private System.Windows.Forms.Button buttonSetEncoder;
        private PWLib.UserControls.ucDoubleUpDown numericSetPosDegs;
        private System.Windows.Forms.TextBox textBoxLog;
    }
}
