namespace AlraDex.ElmoTester
{
    partial class ElmoRecorderForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonRecord = new System.Windows.Forms.Button();
            this.graphSamples = new ZedGraph.ZedGraphControl();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.numericSamplingTime = new PWLib.UserControls.ucDoubleUpDown();
            this.numericNumSamples = new PWLib.UserControls.ucDoubleUpDown();
            this.numericAutoIntervalMsec = new PWLib.UserControls.ucDoubleUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxParameter1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxParameter2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxTrigger = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analyzeSineWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spectrumAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateArtificialDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applySineWindowToFFTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDataAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numericTriggerPoint = new PWLib.UserControls.ucDoubleUpDown();
            this.numericPreTriggerPercent = new PWLib.UserControls.ucDoubleUpDown();
            this.labelRecordingInfo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelRecorderStatus = new System.Windows.Forms.Label();
            this.tableLayoutGraphs = new System.Windows.Forms.TableLayoutPanel();
            this.graphSpectrum = new ZedGraph.ZedGraphControl();
            this.checkBoxValue2OnY2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAutoIntervalMsec)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTriggerPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPreTriggerPercent)).BeginInit();
            this.tableLayoutGraphs.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRecord
            // 
            this.buttonRecord.Location = new System.Drawing.Point(12, 27);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(75, 23);
            this.buttonRecord.TabIndex = 0;
            this.buttonRecord.Text = "Record";
            this.buttonRecord.UseVisualStyleBackColor = true;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // graphSamples
            // 
            this.graphSamples.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphSamples.Location = new System.Drawing.Point(3, 3);
            this.graphSamples.Name = "graphSamples";
            this.graphSamples.ScrollGrace = 0D;
            this.graphSamples.ScrollMaxX = 0D;
            this.graphSamples.ScrollMaxY = 0D;
            this.graphSamples.ScrollMaxY2 = 0D;
            this.graphSamples.ScrollMinX = 0D;
            this.graphSamples.ScrollMinY = 0D;
            this.graphSamples.ScrollMinY2 = 0D;
            this.graphSamples.Size = new System.Drawing.Size(1026, 241);
            this.graphSamples.TabIndex = 8;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 200;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // textBoxData
            // 
            this.textBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxData.Location = new System.Drawing.Point(12, 584);
            this.textBoxData.Multiline = true;
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxData.Size = new System.Drawing.Size(1032, 65);
            this.textBoxData.TabIndex = 9;
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Location = new System.Drawing.Point(409, 30);
            this.checkBoxAuto.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(51, 17);
            this.checkBoxAuto.TabIndex = 10;
            this.checkBoxAuto.Text = "Auto:";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            // 
            // numericSamplingTime
            // 
            this.numericSamplingTime.DecimalPlaces = 1;
            this.numericSamplingTime.DoubleValue = 1D;
            this.numericSamplingTime.IntValue = 1;
            this.numericSamplingTime.Location = new System.Drawing.Point(130, 29);
            this.numericSamplingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericSamplingTime.Name = "numericSamplingTime";
            this.numericSamplingTime.Size = new System.Drawing.Size(46, 20);
            this.numericSamplingTime.TabIndex = 11;
            this.numericSamplingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSamplingTime.ValueChanged += new System.EventHandler(this.numericSamplingTime_ValueChanged);
            // 
            // numericNumSamples
            // 
            this.numericNumSamples.DoubleValue = 512D;
            this.numericNumSamples.IntValue = 512;
            this.numericNumSamples.Location = new System.Drawing.Point(230, 29);
            this.numericNumSamples.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericNumSamples.Name = "numericNumSamples";
            this.numericNumSamples.Size = new System.Drawing.Size(46, 20);
            this.numericNumSamples.TabIndex = 11;
            this.numericNumSamples.Value = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericNumSamples.ValueChanged += new System.EventHandler(this.numericNumSamples_ValueChanged);
            // 
            // numericAutoIntervalMsec
            // 
            this.numericAutoIntervalMsec.DoubleValue = 1000D;
            this.numericAutoIntervalMsec.IntValue = 1000;
            this.numericAutoIntervalMsec.Location = new System.Drawing.Point(457, 29);
            this.numericAutoIntervalMsec.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericAutoIntervalMsec.Name = "numericAutoIntervalMsec";
            this.numericAutoIntervalMsec.Size = new System.Drawing.Size(46, 20);
            this.numericAutoIntervalMsec.TabIndex = 11;
            this.numericAutoIntervalMsec.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Value1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(93, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Msec:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Samples:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(509, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "ms";
            // 
            // comboBoxParameter1
            // 
            this.comboBoxParameter1.DropDownWidth = 200;
            this.comboBoxParameter1.FormattingEnabled = true;
            this.comboBoxParameter1.Location = new System.Drawing.Point(61, 56);
            this.comboBoxParameter1.Name = "comboBoxParameter1";
            this.comboBoxParameter1.Size = new System.Drawing.Size(110, 21);
            this.comboBoxParameter1.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(181, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Value2:";
            // 
            // comboBoxParameter2
            // 
            this.comboBoxParameter2.DropDownWidth = 200;
            this.comboBoxParameter2.FormattingEnabled = true;
            this.comboBoxParameter2.Location = new System.Drawing.Point(230, 56);
            this.comboBoxParameter2.Name = "comboBoxParameter2";
            this.comboBoxParameter2.Size = new System.Drawing.Size(110, 21);
            this.comboBoxParameter2.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(447, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Trigger:";
            // 
            // comboBoxTrigger
            // 
            this.comboBoxTrigger.DropDownWidth = 200;
            this.comboBoxTrigger.FormattingEnabled = true;
            this.comboBoxTrigger.Location = new System.Drawing.Point(496, 56);
            this.comboBoxTrigger.Name = "comboBoxTrigger";
            this.comboBoxTrigger.Size = new System.Drawing.Size(110, 21);
            this.comboBoxTrigger.TabIndex = 13;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1056, 24);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analyzeSineWaveToolStripMenuItem,
            this.spectrumAnalyzerToolStripMenuItem,
            this.generateArtificialDataToolStripMenuItem,
            this.applySineWindowToFFTToolStripMenuItem,
            this.saveDataAsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // analyzeSineWaveToolStripMenuItem
            // 
            this.analyzeSineWaveToolStripMenuItem.CheckOnClick = true;
            this.analyzeSineWaveToolStripMenuItem.Name = "analyzeSineWaveToolStripMenuItem";
            this.analyzeSineWaveToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.analyzeSineWaveToolStripMenuItem.Text = "Auto-analyze sine wave";
            // 
            // spectrumAnalyzerToolStripMenuItem
            // 
            this.spectrumAnalyzerToolStripMenuItem.Name = "spectrumAnalyzerToolStripMenuItem";
            this.spectrumAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.spectrumAnalyzerToolStripMenuItem.Text = "Spectrum analyzer";
            this.spectrumAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.spectrumAnalyzerToolStripMenuItem_Click);
            // 
            // generateArtificialDataToolStripMenuItem
            // 
            this.generateArtificialDataToolStripMenuItem.Name = "generateArtificialDataToolStripMenuItem";
            this.generateArtificialDataToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.generateArtificialDataToolStripMenuItem.Text = "Generate artificial data...";
            this.generateArtificialDataToolStripMenuItem.Click += new System.EventHandler(this.generateArtificialDataToolStripMenuItem_Click);
            // 
            // applySineWindowToFFTToolStripMenuItem
            // 
            this.applySineWindowToFFTToolStripMenuItem.Checked = true;
            this.applySineWindowToFFTToolStripMenuItem.CheckOnClick = true;
            this.applySineWindowToFFTToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.applySineWindowToFFTToolStripMenuItem.Name = "applySineWindowToFFTToolStripMenuItem";
            this.applySineWindowToFFTToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.applySineWindowToFFTToolStripMenuItem.Text = "Apply sine window to FFT";
            // 
            // saveDataAsToolStripMenuItem
            // 
            this.saveDataAsToolStripMenuItem.Name = "saveDataAsToolStripMenuItem";
            this.saveDataAsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.saveDataAsToolStripMenuItem.Text = "Save data as...";
            this.saveDataAsToolStripMenuItem.Click += new System.EventHandler(this.SaveDataAsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.samplesToolStripMenuItem,
            this.spectrumToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // samplesToolStripMenuItem
            // 
            this.samplesToolStripMenuItem.Checked = true;
            this.samplesToolStripMenuItem.CheckOnClick = true;
            this.samplesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.samplesToolStripMenuItem.Name = "samplesToolStripMenuItem";
            this.samplesToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.samplesToolStripMenuItem.Text = "Samples";
            this.samplesToolStripMenuItem.Click += new System.EventHandler(this.samplesToolStripMenuItem_Click);
            // 
            // spectrumToolStripMenuItem
            // 
            this.spectrumToolStripMenuItem.Checked = true;
            this.spectrumToolStripMenuItem.CheckOnClick = true;
            this.spectrumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.spectrumToolStripMenuItem.Name = "spectrumToolStripMenuItem";
            this.spectrumToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.spectrumToolStripMenuItem.Text = "Spectrum";
            this.spectrumToolStripMenuItem.Click += new System.EventHandler(this.spectrumToolStripMenuItem_Click);
            // 
            // numericTriggerPoint
            // 
            this.numericTriggerPoint.DecimalPlaces = 3;
            this.numericTriggerPoint.DoubleValue = 0.1D;
            this.numericTriggerPoint.IntValue = 0;
            this.numericTriggerPoint.Location = new System.Drawing.Point(627, 57);
            this.numericTriggerPoint.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.numericTriggerPoint.Minimum = new decimal(new int[] {
            -727379969,
            232,
            0,
            -2147483648});
            this.numericTriggerPoint.Name = "numericTriggerPoint";
            this.numericTriggerPoint.Size = new System.Drawing.Size(55, 20);
            this.numericTriggerPoint.TabIndex = 11;
            this.numericTriggerPoint.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // numericPreTriggerPercent
            // 
            this.numericPreTriggerPercent.DoubleValue = 0D;
            this.numericPreTriggerPercent.IntValue = 0;
            this.numericPreTriggerPercent.Location = new System.Drawing.Point(688, 57);
            this.numericPreTriggerPercent.Name = "numericPreTriggerPercent";
            this.numericPreTriggerPercent.Size = new System.Drawing.Size(36, 20);
            this.numericPreTriggerPercent.TabIndex = 11;
            this.numericPreTriggerPercent.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelRecordingInfo
            // 
            this.labelRecordingInfo.AutoSize = true;
            this.labelRecordingInfo.Location = new System.Drawing.Point(282, 32);
            this.labelRecordingInfo.Name = "labelRecordingInfo";
            this.labelRecordingInfo.Size = new System.Drawing.Size(82, 13);
            this.labelRecordingInfo.TabIndex = 12;
            this.labelRecordingInfo.Text = "1234 msec total";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(730, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(612, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = ">";
            // 
            // labelRecorderStatus
            // 
            this.labelRecorderStatus.AutoSize = true;
            this.labelRecorderStatus.Location = new System.Drawing.Point(535, 32);
            this.labelRecorderStatus.Name = "labelRecorderStatus";
            this.labelRecorderStatus.Size = new System.Drawing.Size(71, 13);
            this.labelRecorderStatus.TabIndex = 12;
            this.labelRecorderStatus.Text = "Not recording";
            // 
            // tableLayoutGraphs
            // 
            this.tableLayoutGraphs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutGraphs.ColumnCount = 1;
            this.tableLayoutGraphs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutGraphs.Controls.Add(this.graphSpectrum, 0, 1);
            this.tableLayoutGraphs.Controls.Add(this.graphSamples, 0, 0);
            this.tableLayoutGraphs.Location = new System.Drawing.Point(12, 83);
            this.tableLayoutGraphs.Name = "tableLayoutGraphs";
            this.tableLayoutGraphs.RowCount = 2;
            this.tableLayoutGraphs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGraphs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGraphs.Size = new System.Drawing.Size(1032, 495);
            this.tableLayoutGraphs.TabIndex = 15;
            // 
            // graphSpectrum
            // 
            this.graphSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphSpectrum.Location = new System.Drawing.Point(3, 250);
            this.graphSpectrum.Name = "graphSpectrum";
            this.graphSpectrum.ScrollGrace = 0D;
            this.graphSpectrum.ScrollMaxX = 0D;
            this.graphSpectrum.ScrollMaxY = 0D;
            this.graphSpectrum.ScrollMaxY2 = 0D;
            this.graphSpectrum.ScrollMinX = 0D;
            this.graphSpectrum.ScrollMinY = 0D;
            this.graphSpectrum.ScrollMinY2 = 0D;
            this.graphSpectrum.Size = new System.Drawing.Size(1026, 242);
            this.graphSpectrum.TabIndex = 9;
            // 
            // checkBoxValue2OnY2
            // 
            this.checkBoxValue2OnY2.AutoSize = true;
            this.checkBoxValue2OnY2.Location = new System.Drawing.Point(346, 59);
            this.checkBoxValue2OnY2.Name = "checkBoxValue2OnY2";
            this.checkBoxValue2OnY2.Size = new System.Drawing.Size(39, 17);
            this.checkBoxValue2OnY2.TabIndex = 16;
            this.checkBoxValue2OnY2.Text = "Y2";
            this.checkBoxValue2OnY2.UseVisualStyleBackColor = true;
            // 
            // ElmoRecorderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1056, 661);
            this.Controls.Add(this.checkBoxValue2OnY2);
            this.Controls.Add(this.tableLayoutGraphs);
            this.Controls.Add(this.comboBoxTrigger);
            this.Controls.Add(this.comboBoxParameter2);
            this.Controls.Add(this.comboBoxParameter1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelRecorderStatus);
            this.Controls.Add(this.labelRecordingInfo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericNumSamples);
            this.Controls.Add(this.numericSamplingTime);
            this.Controls.Add(this.numericPreTriggerPercent);
            this.Controls.Add(this.numericTriggerPoint);
            this.Controls.Add(this.numericAutoIntervalMsec);
            this.Controls.Add(this.checkBoxAuto);
            this.Controls.Add(this.textBoxData);
            this.Controls.Add(this.buttonRecord);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ElmoRecorderForm";
            this.Text = "Recorder";
            ((System.ComponentModel.ISupportInitialize)(this.numericSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAutoIntervalMsec)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTriggerPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPreTriggerPercent)).EndInit();
            this.tableLayoutGraphs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRecord;
        private ZedGraph.ZedGraphControl graphSamples;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.TextBox textBoxData;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private PWLib.UserControls.ucDoubleUpDown numericSamplingTime;
        private PWLib.UserControls.ucDoubleUpDown numericNumSamples;
        private PWLib.UserControls.ucDoubleUpDown numericAutoIntervalMsec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxParameter1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxParameter2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxTrigger;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analyzeSineWaveToolStripMenuItem;
        private PWLib.UserControls.ucDoubleUpDown numericTriggerPoint;
        private PWLib.UserControls.ucDoubleUpDown numericPreTriggerPercent;
        private System.Windows.Forms.ToolStripMenuItem spectrumAnalyzerToolStripMenuItem;
        private System.Windows.Forms.Label labelRecordingInfo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelRecorderStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutGraphs;
        private ZedGraph.ZedGraphControl graphSpectrum;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem samplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spectrumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateArtificialDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applySineWindowToFFTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDataAsToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxValue2OnY2;
    }
}
