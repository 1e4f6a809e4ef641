namespace AlraDex.MaestroTester
{
  partial class MaestroTesterForm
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
      this.components = new System.ComponentModel.Container();
      this.textBoxIP = new System.Windows.Forms.TextBox();
      this.buttonConnect = new System.Windows.Forms.Button();
      this.buttonDisconnect = new System.Windows.Forms.Button();
      this.textBoxLog = new System.Windows.Forms.TextBox();
      this.buttonMotorOn = new System.Windows.Forms.Button();
      this.buttonMotorOff = new System.Windows.Forms.Button();
      this.textBoxLocalIP = new System.Windows.Forms.TextBox();
      this.numericLocalPort = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.checkBoxAutoLocalIP = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.buttonPreOp = new System.Windows.Forms.Button();
      this.buttonOpMode = new System.Windows.Forms.Button();
      this.buttonGetOperationalMode = new System.Windows.Forms.Button();
      this.radioAzimuth = new System.Windows.Forms.RadioButton();
      this.radioAltitude = new System.Windows.Forms.RadioButton();
      this.buttonGetStatus = new System.Windows.Forms.Button();
      this.buttonGoto = new System.Windows.Forms.Button();
      this.numericGotoPos = new System.Windows.Forms.NumericUpDown();
      this.buttonStop = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.numericVelocity = new System.Windows.Forms.NumericUpDown();
      this.numericAcceleration = new System.Windows.Forms.NumericUpDown();
      this.checkBoxAutoStatus = new System.Windows.Forms.CheckBox();
      this.timerAutoStatus = new System.Windows.Forms.Timer(this.components);
      this.buttonReset = new System.Windows.Forms.Button();
      this.buttonJogNegative = new System.Windows.Forms.Button();
      this.buttonJogPositive = new System.Windows.Forms.Button();
      this.checkBoxUseDecel = new System.Windows.Forms.CheckBox();
      this.numericDeceleration = new System.Windows.Forms.NumericUpDown();
      this.textBoxSdoCommand = new System.Windows.Forms.TextBox();
      this.buttonElmoExec = new System.Windows.Forms.Button();
      this.buttonBulkStatus = new System.Windows.Forms.Button();
      this.checkBoxBenchmarkBulk = new System.Windows.Forms.CheckBox();
      this.dataGridStatus = new System.Windows.Forms.DataGridView();
      this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colAzimuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colAltitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colVirtual = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.checkBoxAutoBulkStatus = new System.Windows.Forms.CheckBox();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.runCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.customBulkGetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pVTTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.getParamsForTimeSyncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.commandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.benchmarkSingleCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.getEndiannessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.rebootMaestroControllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.getControllerTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.getSyncTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.getCycleTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sDOGetTimestampToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.textBoxStatus = new System.Windows.Forms.TextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.radioElmoSdo = new System.Windows.Forms.RadioButton();
      this.radioElmoGetSync = new System.Windows.Forms.RadioButton();
      this.checkBoxBenchmarkElmoGet = new System.Windows.Forms.CheckBox();
      this.linkBulkStatusInterval = new System.Windows.Forms.LinkLabel();
      this.buttonOffsetAxis = new System.Windows.Forms.Button();
      this.buttonHalt = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.radioVirtualAxis = new System.Windows.Forms.RadioButton();
      this.panel3 = new System.Windows.Forms.Panel();
      this.radioCounts = new System.Windows.Forms.RadioButton();
      this.radioDegs = new System.Windows.Forms.RadioButton();
      this.buttonGetParams = new System.Windows.Forms.Button();
      this.numericJerk = new System.Windows.Forms.NumericUpDown();
      this.checkBoxUseJerk = new System.Windows.Forms.CheckBox();
      this.modbusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.numericLocalPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericGotoPos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericVelocity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAcceleration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericDeceleration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridStatus)).BeginInit();
      this.menuStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericJerk)).BeginInit();
      this.SuspendLayout();
      // 
      // textBoxIP
      // 
      this.textBoxIP.Location = new System.Drawing.Point(76, 35);
      this.textBoxIP.Name = "textBoxIP";
      this.textBoxIP.Size = new System.Drawing.Size(100, 20);
      this.textBoxIP.TabIndex = 0;
      this.textBoxIP.Text = "192.168.10.50";
      // 
      // buttonConnect
      // 
      this.buttonConnect.Location = new System.Drawing.Point(182, 33);
      this.buttonConnect.Name = "buttonConnect";
      this.buttonConnect.Size = new System.Drawing.Size(75, 23);
      this.buttonConnect.TabIndex = 1;
      this.buttonConnect.Text = "&Connect";
      this.buttonConnect.UseVisualStyleBackColor = true;
      this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
      // 
      // buttonDisconnect
      // 
      this.buttonDisconnect.Location = new System.Drawing.Point(263, 33);
      this.buttonDisconnect.Name = "buttonDisconnect";
      this.buttonDisconnect.Size = new System.Drawing.Size(75, 23);
      this.buttonDisconnect.TabIndex = 1;
      this.buttonDisconnect.Text = "&Disconnect";
      this.buttonDisconnect.UseVisualStyleBackColor = true;
      this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
      // 
      // textBoxLog
      // 
      this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxLog.Location = new System.Drawing.Point(12, 466);
      this.textBoxLog.Multiline = true;
      this.textBoxLog.Name = "textBoxLog";
      this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBoxLog.Size = new System.Drawing.Size(649, 137);
      this.textBoxLog.TabIndex = 2;
      this.textBoxLog.WordWrap = false;
      // 
      // buttonMotorOn
      // 
      this.buttonMotorOn.Location = new System.Drawing.Point(371, 116);
      this.buttonMotorOn.Name = "buttonMotorOn";
      this.buttonMotorOn.Size = new System.Drawing.Size(75, 23);
      this.buttonMotorOn.TabIndex = 1;
      this.buttonMotorOn.Text = "Enable";
      this.buttonMotorOn.UseVisualStyleBackColor = true;
      this.buttonMotorOn.Click += new System.EventHandler(this.buttonMotorOn_Click);
      // 
      // buttonMotorOff
      // 
      this.buttonMotorOff.Location = new System.Drawing.Point(452, 116);
      this.buttonMotorOff.Name = "buttonMotorOff";
      this.buttonMotorOff.Size = new System.Drawing.Size(75, 23);
      this.buttonMotorOff.TabIndex = 1;
      this.buttonMotorOff.Text = "Disable";
      this.buttonMotorOff.UseVisualStyleBackColor = true;
      this.buttonMotorOff.Click += new System.EventHandler(this.buttonMotorOff_Click);
      // 
      // textBoxLocalIP
      // 
      this.textBoxLocalIP.Location = new System.Drawing.Point(76, 61);
      this.textBoxLocalIP.Name = "textBoxLocalIP";
      this.textBoxLocalIP.Size = new System.Drawing.Size(100, 20);
      this.textBoxLocalIP.TabIndex = 0;
      // 
      // numericLocalPort
      // 
      this.numericLocalPort.Location = new System.Drawing.Point(182, 61);
      this.numericLocalPort.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
      this.numericLocalPort.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
      this.numericLocalPort.Name = "numericLocalPort";
      this.numericLocalPort.Size = new System.Drawing.Size(68, 20);
      this.numericLocalPort.TabIndex = 3;
      this.numericLocalPort.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 64);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(49, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "Local IP:";
      // 
      // checkBoxAutoLocalIP
      // 
      this.checkBoxAutoLocalIP.AutoSize = true;
      this.checkBoxAutoLocalIP.Checked = true;
      this.checkBoxAutoLocalIP.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAutoLocalIP.Location = new System.Drawing.Point(256, 63);
      this.checkBoxAutoLocalIP.Name = "checkBoxAutoLocalIP";
      this.checkBoxAutoLocalIP.Size = new System.Drawing.Size(48, 17);
      this.checkBoxAutoLocalIP.TabIndex = 5;
      this.checkBoxAutoLocalIP.Text = "Auto";
      this.checkBoxAutoLocalIP.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(9, 38);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(61, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Maestro IP:";
      // 
      // buttonPreOp
      // 
      this.buttonPreOp.Location = new System.Drawing.Point(371, 33);
      this.buttonPreOp.Name = "buttonPreOp";
      this.buttonPreOp.Size = new System.Drawing.Size(89, 23);
      this.buttonPreOp.TabIndex = 1;
      this.buttonPreOp.Text = "Pre-Op mode";
      this.buttonPreOp.UseVisualStyleBackColor = true;
      this.buttonPreOp.Click += new System.EventHandler(this.buttonPreOp_Click);
      // 
      // buttonOpMode
      // 
      this.buttonOpMode.Location = new System.Drawing.Point(466, 33);
      this.buttonOpMode.Name = "buttonOpMode";
      this.buttonOpMode.Size = new System.Drawing.Size(89, 23);
      this.buttonOpMode.TabIndex = 1;
      this.buttonOpMode.Text = "Op Mode";
      this.buttonOpMode.UseVisualStyleBackColor = true;
      this.buttonOpMode.Click += new System.EventHandler(this.buttonOpMode_Click);
      // 
      // buttonGetOperationalMode
      // 
      this.buttonGetOperationalMode.Location = new System.Drawing.Point(561, 33);
      this.buttonGetOperationalMode.Name = "buttonGetOperationalMode";
      this.buttonGetOperationalMode.Size = new System.Drawing.Size(73, 23);
      this.buttonGetOperationalMode.TabIndex = 1;
      this.buttonGetOperationalMode.Text = "Get mode";
      this.buttonGetOperationalMode.UseVisualStyleBackColor = true;
      this.buttonGetOperationalMode.Click += new System.EventHandler(this.buttonGetOperationalMode_Click);
      // 
      // radioAzimuth
      // 
      this.radioAzimuth.AutoSize = true;
      this.radioAzimuth.Checked = true;
      this.radioAzimuth.Location = new System.Drawing.Point(3, 3);
      this.radioAzimuth.Name = "radioAzimuth";
      this.radioAzimuth.Size = new System.Drawing.Size(62, 17);
      this.radioAzimuth.TabIndex = 6;
      this.radioAzimuth.TabStop = true;
      this.radioAzimuth.Text = "Azimuth";
      this.radioAzimuth.UseVisualStyleBackColor = true;
      // 
      // radioAltitude
      // 
      this.radioAltitude.AutoSize = true;
      this.radioAltitude.Location = new System.Drawing.Point(71, 3);
      this.radioAltitude.Name = "radioAltitude";
      this.radioAltitude.Size = new System.Drawing.Size(60, 17);
      this.radioAltitude.TabIndex = 6;
      this.radioAltitude.Text = "Altitude";
      this.radioAltitude.UseVisualStyleBackColor = true;
      // 
      // buttonGetStatus
      // 
      this.buttonGetStatus.Location = new System.Drawing.Point(666, 33);
      this.buttonGetStatus.Name = "buttonGetStatus";
      this.buttonGetStatus.Size = new System.Drawing.Size(75, 23);
      this.buttonGetStatus.TabIndex = 1;
      this.buttonGetStatus.Text = "Get status";
      this.buttonGetStatus.UseVisualStyleBackColor = true;
      this.buttonGetStatus.Click += new System.EventHandler(this.buttonGetStatus_Click);
      // 
      // buttonGoto
      // 
      this.buttonGoto.Location = new System.Drawing.Point(371, 294);
      this.buttonGoto.Name = "buttonGoto";
      this.buttonGoto.Size = new System.Drawing.Size(75, 23);
      this.buttonGoto.TabIndex = 1;
      this.buttonGoto.Text = "Goto";
      this.buttonGoto.UseVisualStyleBackColor = true;
      this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
      // 
      // numericGotoPos
      // 
      this.numericGotoPos.DecimalPlaces = 4;
      this.numericGotoPos.Location = new System.Drawing.Point(452, 294);
      this.numericGotoPos.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericGotoPos.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
      this.numericGotoPos.Name = "numericGotoPos";
      this.numericGotoPos.Size = new System.Drawing.Size(80, 20);
      this.numericGotoPos.TabIndex = 7;
      // 
      // buttonStop
      // 
      this.buttonStop.Location = new System.Drawing.Point(371, 323);
      this.buttonStop.Name = "buttonStop";
      this.buttonStop.Size = new System.Drawing.Size(75, 23);
      this.buttonStop.TabIndex = 1;
      this.buttonStop.Text = "Stop";
      this.buttonStop.UseVisualStyleBackColor = true;
      this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(399, 193);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(47, 13);
      this.label3.TabIndex = 8;
      this.label3.Text = "Velocity:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(409, 219);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(37, 13);
      this.label4.TabIndex = 8;
      this.label4.Text = "Accel:";
      // 
      // numericVelocity
      // 
      this.numericVelocity.DecimalPlaces = 4;
      this.numericVelocity.Location = new System.Drawing.Point(452, 191);
      this.numericVelocity.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericVelocity.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
      this.numericVelocity.Name = "numericVelocity";
      this.numericVelocity.Size = new System.Drawing.Size(80, 20);
      this.numericVelocity.TabIndex = 7;
      this.numericVelocity.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // numericAcceleration
      // 
      this.numericAcceleration.DecimalPlaces = 4;
      this.numericAcceleration.Location = new System.Drawing.Point(452, 217);
      this.numericAcceleration.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericAcceleration.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
      this.numericAcceleration.Name = "numericAcceleration";
      this.numericAcceleration.Size = new System.Drawing.Size(80, 20);
      this.numericAcceleration.TabIndex = 7;
      this.numericAcceleration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // checkBoxAutoStatus
      // 
      this.checkBoxAutoStatus.AutoSize = true;
      this.checkBoxAutoStatus.Location = new System.Drawing.Point(747, 37);
      this.checkBoxAutoStatus.Name = "checkBoxAutoStatus";
      this.checkBoxAutoStatus.Size = new System.Drawing.Size(48, 17);
      this.checkBoxAutoStatus.TabIndex = 9;
      this.checkBoxAutoStatus.Text = "Auto";
      this.checkBoxAutoStatus.UseVisualStyleBackColor = true;
      // 
      // timerAutoStatus
      // 
      this.timerAutoStatus.Enabled = true;
      this.timerAutoStatus.Interval = 50;
      this.timerAutoStatus.Tick += new System.EventHandler(this.timerAutoStatus_Tick);
      // 
      // buttonReset
      // 
      this.buttonReset.Location = new System.Drawing.Point(533, 116);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(75, 23);
      this.buttonReset.TabIndex = 1;
      this.buttonReset.Text = "Reset";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // buttonJogNegative
      // 
      this.buttonJogNegative.Location = new System.Drawing.Point(371, 167);
      this.buttonJogNegative.Name = "buttonJogNegative";
      this.buttonJogNegative.Size = new System.Drawing.Size(76, 23);
      this.buttonJogNegative.TabIndex = 1;
      this.buttonJogNegative.Text = "< Jog";
      this.buttonJogNegative.UseVisualStyleBackColor = true;
      this.buttonJogNegative.Click += new System.EventHandler(this.buttonJogNegative_Click);
      // 
      // buttonJogPositive
      // 
      this.buttonJogPositive.Location = new System.Drawing.Point(453, 167);
      this.buttonJogPositive.Name = "buttonJogPositive";
      this.buttonJogPositive.Size = new System.Drawing.Size(79, 23);
      this.buttonJogPositive.TabIndex = 1;
      this.buttonJogPositive.Text = "Jog >";
      this.buttonJogPositive.UseVisualStyleBackColor = true;
      this.buttonJogPositive.Click += new System.EventHandler(this.buttonJogPositive_Click);
      // 
      // checkBoxUseDecel
      // 
      this.checkBoxUseDecel.AutoSize = true;
      this.checkBoxUseDecel.Location = new System.Drawing.Point(389, 244);
      this.checkBoxUseDecel.Name = "checkBoxUseDecel";
      this.checkBoxUseDecel.Size = new System.Drawing.Size(57, 17);
      this.checkBoxUseDecel.TabIndex = 10;
      this.checkBoxUseDecel.Text = "Decel:";
      this.checkBoxUseDecel.UseVisualStyleBackColor = true;
      this.checkBoxUseDecel.CheckedChanged += new System.EventHandler(this.checkBoxUseDecel_CheckedChanged);
      // 
      // numericDeceleration
      // 
      this.numericDeceleration.DecimalPlaces = 4;
      this.numericDeceleration.Enabled = false;
      this.numericDeceleration.Location = new System.Drawing.Point(452, 243);
      this.numericDeceleration.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericDeceleration.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
      this.numericDeceleration.Name = "numericDeceleration";
      this.numericDeceleration.Size = new System.Drawing.Size(80, 20);
      this.numericDeceleration.TabIndex = 7;
      this.numericDeceleration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // textBoxSdoCommand
      // 
      this.textBoxSdoCommand.Location = new System.Drawing.Point(371, 381);
      this.textBoxSdoCommand.Name = "textBoxSdoCommand";
      this.textBoxSdoCommand.Size = new System.Drawing.Size(100, 20);
      this.textBoxSdoCommand.TabIndex = 11;
      this.textBoxSdoCommand.Text = "HF[2]=123";
      // 
      // buttonElmoExec
      // 
      this.buttonElmoExec.Location = new System.Drawing.Point(477, 379);
      this.buttonElmoExec.Name = "buttonElmoExec";
      this.buttonElmoExec.Size = new System.Drawing.Size(122, 23);
      this.buttonElmoExec.TabIndex = 1;
      this.buttonElmoExec.Text = "Elmo Get/Set";
      this.buttonElmoExec.UseVisualStyleBackColor = true;
      this.buttonElmoExec.Click += new System.EventHandler(this.buttonElmoGet_Click);
      // 
      // buttonBulkStatus
      // 
      this.buttonBulkStatus.Location = new System.Drawing.Point(12, 87);
      this.buttonBulkStatus.Name = "buttonBulkStatus";
      this.buttonBulkStatus.Size = new System.Drawing.Size(75, 23);
      this.buttonBulkStatus.TabIndex = 1;
      this.buttonBulkStatus.Text = "Bulk status";
      this.buttonBulkStatus.UseVisualStyleBackColor = true;
      this.buttonBulkStatus.Click += new System.EventHandler(this.buttonBulkStatus_Click);
      // 
      // checkBoxBenchmarkBulk
      // 
      this.checkBoxBenchmarkBulk.AutoSize = true;
      this.checkBoxBenchmarkBulk.Location = new System.Drawing.Point(147, 91);
      this.checkBoxBenchmarkBulk.Name = "checkBoxBenchmarkBulk";
      this.checkBoxBenchmarkBulk.Size = new System.Drawing.Size(80, 17);
      this.checkBoxBenchmarkBulk.TabIndex = 10;
      this.checkBoxBenchmarkBulk.Text = "Benchmark";
      this.checkBoxBenchmarkBulk.UseVisualStyleBackColor = true;
      this.checkBoxBenchmarkBulk.CheckedChanged += new System.EventHandler(this.checkBoxUseDecel_CheckedChanged);
      // 
      // dataGridStatus
      // 
      this.dataGridStatus.AllowUserToResizeRows = false;
      this.dataGridStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.dataGridStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colAzimuth,
            this.colAltitude,
            this.colVirtual});
      this.dataGridStatus.Location = new System.Drawing.Point(12, 116);
      this.dataGridStatus.Name = "dataGridStatus";
      this.dataGridStatus.ReadOnly = true;
      this.dataGridStatus.RowHeadersVisible = false;
      this.dataGridStatus.RowHeadersWidth = 47;
      this.dataGridStatus.Size = new System.Drawing.Size(353, 344);
      this.dataGridStatus.TabIndex = 12;
      // 
      // colName
      // 
      this.colName.HeaderText = "Name";
      this.colName.MinimumWidth = 6;
      this.colName.Name = "colName";
      this.colName.ReadOnly = true;
      this.colName.Width = 115;
      // 
      // colAzimuth
      // 
      this.colAzimuth.HeaderText = "Azimuth";
      this.colAzimuth.MinimumWidth = 6;
      this.colAzimuth.Name = "colAzimuth";
      this.colAzimuth.ReadOnly = true;
      this.colAzimuth.Width = 115;
      // 
      // colAltitude
      // 
      this.colAltitude.HeaderText = "Altitude";
      this.colAltitude.MinimumWidth = 6;
      this.colAltitude.Name = "colAltitude";
      this.colAltitude.ReadOnly = true;
      this.colAltitude.Width = 115;
      // 
      // colVirtual
      // 
      this.colVirtual.HeaderText = "Virtual";
      this.colVirtual.Name = "colVirtual";
      this.colVirtual.ReadOnly = true;
      // 
      // checkBoxAutoBulkStatus
      // 
      this.checkBoxAutoBulkStatus.AutoSize = true;
      this.checkBoxAutoBulkStatus.Checked = true;
      this.checkBoxAutoBulkStatus.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAutoBulkStatus.Location = new System.Drawing.Point(93, 91);
      this.checkBoxAutoBulkStatus.Name = "checkBoxAutoBulkStatus";
      this.checkBoxAutoBulkStatus.Size = new System.Drawing.Size(48, 17);
      this.checkBoxAutoBulkStatus.TabIndex = 10;
      this.checkBoxAutoBulkStatus.Text = "Auto";
      this.checkBoxAutoBulkStatus.UseVisualStyleBackColor = true;
      this.checkBoxAutoBulkStatus.CheckedChanged += new System.EventHandler(this.checkBoxUseDecel_CheckedChanged);
      // 
      // menuStrip1
      // 
      this.menuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.commandsToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(1032, 24);
      this.menuStrip1.TabIndex = 13;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // toolsToolStripMenuItem
      // 
      this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.runCommandsToolStripMenuItem,
            this.customBulkGetToolStripMenuItem,
            this.pVTTableToolStripMenuItem,
            this.getParamsForTimeSyncToolStripMenuItem,
            this.modbusToolStripMenuItem});
      this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
      this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
      this.toolsToolStripMenuItem.Text = "&Tools";
      // 
      // graphToolStripMenuItem
      // 
      this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
      this.graphToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
      this.graphToolStripMenuItem.Text = "&Graph";
      this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
      // 
      // runCommandsToolStripMenuItem
      // 
      this.runCommandsToolStripMenuItem.Name = "runCommandsToolStripMenuItem";
      this.runCommandsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
      this.runCommandsToolStripMenuItem.Text = "&Run commands...";
      this.runCommandsToolStripMenuItem.Click += new System.EventHandler(this.runCommandsToolStripMenuItem_Click);
      // 
      // customBulkGetToolStripMenuItem
      // 
      this.customBulkGetToolStripMenuItem.Name = "customBulkGetToolStripMenuItem";
      this.customBulkGetToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
      this.customBulkGetToolStripMenuItem.Text = "Custom Bulk Get";
      this.customBulkGetToolStripMenuItem.Click += new System.EventHandler(this.customBulkGetToolStripMenuItem_Click);
      // 
      // pVTTableToolStripMenuItem
      // 
      this.pVTTableToolStripMenuItem.Name = "pVTTableToolStripMenuItem";
      this.pVTTableToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
      this.pVTTableToolStripMenuItem.Text = "PVT table";
      this.pVTTableToolStripMenuItem.Click += new System.EventHandler(this.pVTTableToolStripMenuItem_Click);
      // 
      // getParamsForTimeSyncToolStripMenuItem
      // 
      this.getParamsForTimeSyncToolStripMenuItem.Name = "getParamsForTimeSyncToolStripMenuItem";
      this.getParamsForTimeSyncToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
      this.getParamsForTimeSyncToolStripMenuItem.Text = "Get Params for Time Sync";
      this.getParamsForTimeSyncToolStripMenuItem.Click += new System.EventHandler(this.getParamsForTimeSyncToolStripMenuItem_Click);
      // 
      // commandsToolStripMenuItem
      // 
      this.commandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benchmarkSingleCommandToolStripMenuItem,
            this.getEndiannessToolStripMenuItem,
            this.rebootMaestroControllerToolStripMenuItem,
            this.getControllerTimeToolStripMenuItem,
            this.getSyncTimeToolStripMenuItem,
            this.getCycleTimeToolStripMenuItem,
            this.sDOGetTimestampToolStripMenuItem});
      this.commandsToolStripMenuItem.Name = "commandsToolStripMenuItem";
      this.commandsToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
      this.commandsToolStripMenuItem.Text = "&Commands";
      // 
      // benchmarkSingleCommandToolStripMenuItem
      // 
      this.benchmarkSingleCommandToolStripMenuItem.Name = "benchmarkSingleCommandToolStripMenuItem";
      this.benchmarkSingleCommandToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.benchmarkSingleCommandToolStripMenuItem.Text = "&Benchmark single command";
      this.benchmarkSingleCommandToolStripMenuItem.Click += new System.EventHandler(this.benchmarkSingleCommandToolStripMenuItem_Click);
      // 
      // getEndiannessToolStripMenuItem
      // 
      this.getEndiannessToolStripMenuItem.Name = "getEndiannessToolStripMenuItem";
      this.getEndiannessToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.getEndiannessToolStripMenuItem.Text = "Get endianness";
      this.getEndiannessToolStripMenuItem.Click += new System.EventHandler(this.getEndiannessToolStripMenuItem_Click);
      // 
      // rebootMaestroControllerToolStripMenuItem
      // 
      this.rebootMaestroControllerToolStripMenuItem.Name = "rebootMaestroControllerToolStripMenuItem";
      this.rebootMaestroControllerToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.rebootMaestroControllerToolStripMenuItem.Text = "Reboot Maestro controller";
      this.rebootMaestroControllerToolStripMenuItem.Click += new System.EventHandler(this.rebootMaestroControllerToolStripMenuItem_Click);
      // 
      // getControllerTimeToolStripMenuItem
      // 
      this.getControllerTimeToolStripMenuItem.Name = "getControllerTimeToolStripMenuItem";
      this.getControllerTimeToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.getControllerTimeToolStripMenuItem.Text = "Get controller time";
      this.getControllerTimeToolStripMenuItem.Click += new System.EventHandler(this.getControllerTimeToolStripMenuItem_Click);
      // 
      // getSyncTimeToolStripMenuItem
      // 
      this.getSyncTimeToolStripMenuItem.Name = "getSyncTimeToolStripMenuItem";
      this.getSyncTimeToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.getSyncTimeToolStripMenuItem.Text = "GetSyncTime";
      this.getSyncTimeToolStripMenuItem.Click += new System.EventHandler(this.getSyncTimeToolStripMenuItem_Click);
      // 
      // getCycleTimeToolStripMenuItem
      // 
      this.getCycleTimeToolStripMenuItem.Name = "getCycleTimeToolStripMenuItem";
      this.getCycleTimeToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.getCycleTimeToolStripMenuItem.Text = "Get cycle time";
      this.getCycleTimeToolStripMenuItem.Click += new System.EventHandler(this.getCycleTimeToolStripMenuItem_Click);
      // 
      // sDOGetTimestampToolStripMenuItem
      // 
      this.sDOGetTimestampToolStripMenuItem.Name = "sDOGetTimestampToolStripMenuItem";
      this.sDOGetTimestampToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
      this.sDOGetTimestampToolStripMenuItem.Text = "SDO Get Timestamp";
      this.sDOGetTimestampToolStripMenuItem.Click += new System.EventHandler(this.sDOGetTimestampToolStripMenuItem_Click);
      // 
      // textBoxStatus
      // 
      this.textBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxStatus.Location = new System.Drawing.Point(667, 61);
      this.textBoxStatus.Multiline = true;
      this.textBoxStatus.Name = "textBoxStatus";
      this.textBoxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBoxStatus.Size = new System.Drawing.Size(353, 542);
      this.textBoxStatus.TabIndex = 2;
      this.textBoxStatus.WordWrap = false;
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel1.Controls.Add(this.radioElmoSdo);
      this.panel1.Controls.Add(this.radioElmoGetSync);
      this.panel1.Location = new System.Drawing.Point(373, 410);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(140, 23);
      this.panel1.TabIndex = 14;
      // 
      // radioElmoSdo
      // 
      this.radioElmoSdo.AutoSize = true;
      this.radioElmoSdo.Checked = true;
      this.radioElmoSdo.Location = new System.Drawing.Point(3, 3);
      this.radioElmoSdo.Name = "radioElmoSdo";
      this.radioElmoSdo.Size = new System.Drawing.Size(48, 17);
      this.radioElmoSdo.TabIndex = 6;
      this.radioElmoSdo.TabStop = true;
      this.radioElmoSdo.Text = "SDO";
      this.radioElmoSdo.UseVisualStyleBackColor = true;
      // 
      // radioElmoGetSync
      // 
      this.radioElmoGetSync.AutoSize = true;
      this.radioElmoGetSync.Location = new System.Drawing.Point(71, 3);
      this.radioElmoGetSync.Name = "radioElmoGetSync";
      this.radioElmoGetSync.Size = new System.Drawing.Size(66, 17);
      this.radioElmoGetSync.TabIndex = 6;
      this.radioElmoGetSync.Text = "GetSync";
      this.radioElmoGetSync.UseVisualStyleBackColor = true;
      // 
      // checkBoxBenchmarkElmoGet
      // 
      this.checkBoxBenchmarkElmoGet.AutoSize = true;
      this.checkBoxBenchmarkElmoGet.Location = new System.Drawing.Point(519, 414);
      this.checkBoxBenchmarkElmoGet.Name = "checkBoxBenchmarkElmoGet";
      this.checkBoxBenchmarkElmoGet.Size = new System.Drawing.Size(80, 17);
      this.checkBoxBenchmarkElmoGet.TabIndex = 15;
      this.checkBoxBenchmarkElmoGet.Text = "Benchmark";
      this.checkBoxBenchmarkElmoGet.UseVisualStyleBackColor = true;
      // 
      // linkBulkStatusInterval
      // 
      this.linkBulkStatusInterval.AutoSize = true;
      this.linkBulkStatusInterval.Location = new System.Drawing.Point(233, 92);
      this.linkBulkStatusInterval.Name = "linkBulkStatusInterval";
      this.linkBulkStatusInterval.Size = new System.Drawing.Size(51, 13);
      this.linkBulkStatusInterval.TabIndex = 16;
      this.linkBulkStatusInterval.TabStop = true;
      this.linkBulkStatusInterval.Text = "Interval...";
      this.linkBulkStatusInterval.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBulkStatusInterval_LinkClicked);
      // 
      // buttonOffsetAxis
      // 
      this.buttonOffsetAxis.Location = new System.Drawing.Point(533, 145);
      this.buttonOffsetAxis.Name = "buttonOffsetAxis";
      this.buttonOffsetAxis.Size = new System.Drawing.Size(75, 23);
      this.buttonOffsetAxis.TabIndex = 1;
      this.buttonOffsetAxis.Text = "Offset";
      this.buttonOffsetAxis.UseVisualStyleBackColor = true;
      this.buttonOffsetAxis.Click += new System.EventHandler(this.buttonOffsetAxis_Click);
      // 
      // buttonHalt
      // 
      this.buttonHalt.Location = new System.Drawing.Point(452, 323);
      this.buttonHalt.Name = "buttonHalt";
      this.buttonHalt.Size = new System.Drawing.Size(80, 23);
      this.buttonHalt.TabIndex = 1;
      this.buttonHalt.Text = "Halt";
      this.buttonHalt.UseVisualStyleBackColor = true;
      this.buttonHalt.Click += new System.EventHandler(this.buttonHalt_Click);
      // 
      // panel2
      // 
      this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel2.Controls.Add(this.radioVirtualAxis);
      this.panel2.Controls.Add(this.radioAltitude);
      this.panel2.Controls.Add(this.radioAzimuth);
      this.panel2.Location = new System.Drawing.Point(371, 87);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(228, 23);
      this.panel2.TabIndex = 17;
      // 
      // radioVirtualAxis
      // 
      this.radioVirtualAxis.AutoSize = true;
      this.radioVirtualAxis.Location = new System.Drawing.Point(137, 3);
      this.radioVirtualAxis.Name = "radioVirtualAxis";
      this.radioVirtualAxis.Size = new System.Drawing.Size(54, 17);
      this.radioVirtualAxis.TabIndex = 6;
      this.radioVirtualAxis.Text = "Virtual";
      this.radioVirtualAxis.UseVisualStyleBackColor = true;
      // 
      // panel3
      // 
      this.panel3.AutoSize = true;
      this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel3.Controls.Add(this.radioCounts);
      this.panel3.Controls.Add(this.radioDegs);
      this.panel3.Location = new System.Drawing.Point(371, 352);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(124, 23);
      this.panel3.TabIndex = 14;
      // 
      // radioCounts
      // 
      this.radioCounts.AutoSize = true;
      this.radioCounts.Location = new System.Drawing.Point(3, 3);
      this.radioCounts.Name = "radioCounts";
      this.radioCounts.Size = new System.Drawing.Size(58, 17);
      this.radioCounts.TabIndex = 6;
      this.radioCounts.Text = "Counts";
      this.radioCounts.UseVisualStyleBackColor = true;
      this.radioCounts.CheckedChanged += new System.EventHandler(this.radioCounts_CheckedChanged);
      // 
      // radioDegs
      // 
      this.radioDegs.AutoSize = true;
      this.radioDegs.Checked = true;
      this.radioDegs.Location = new System.Drawing.Point(71, 3);
      this.radioDegs.Name = "radioDegs";
      this.radioDegs.Size = new System.Drawing.Size(50, 17);
      this.radioDegs.TabIndex = 6;
      this.radioDegs.TabStop = true;
      this.radioDegs.Text = "Degs";
      this.radioDegs.UseVisualStyleBackColor = true;
      // 
      // buttonGetParams
      // 
      this.buttonGetParams.Location = new System.Drawing.Point(373, 437);
      this.buttonGetParams.Name = "buttonGetParams";
      this.buttonGetParams.Size = new System.Drawing.Size(182, 23);
      this.buttonGetParams.TabIndex = 1;
      this.buttonGetParams.Text = "Get params for selected axis...";
      this.buttonGetParams.UseVisualStyleBackColor = true;
      this.buttonGetParams.Click += new System.EventHandler(this.buttonGetParams_Click);
      // 
      // numericJerk
      // 
      this.numericJerk.DecimalPlaces = 4;
      this.numericJerk.Enabled = false;
      this.numericJerk.Location = new System.Drawing.Point(452, 269);
      this.numericJerk.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.numericJerk.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
      this.numericJerk.Name = "numericJerk";
      this.numericJerk.Size = new System.Drawing.Size(80, 20);
      this.numericJerk.TabIndex = 7;
      this.numericJerk.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      // 
      // checkBoxUseJerk
      // 
      this.checkBoxUseJerk.AutoSize = true;
      this.checkBoxUseJerk.Location = new System.Drawing.Point(389, 272);
      this.checkBoxUseJerk.Name = "checkBoxUseJerk";
      this.checkBoxUseJerk.Size = new System.Drawing.Size(49, 17);
      this.checkBoxUseJerk.TabIndex = 10;
      this.checkBoxUseJerk.Text = "Jerk:";
      this.checkBoxUseJerk.UseVisualStyleBackColor = true;
      this.checkBoxUseJerk.CheckedChanged += new System.EventHandler(this.checkBoxUseJerk_CheckedChanged);
      // 
      // modbusToolStripMenuItem
      // 
      this.modbusToolStripMenuItem.Name = "modbusToolStripMenuItem";
      this.modbusToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
      this.modbusToolStripMenuItem.Text = "Modbus";
      this.modbusToolStripMenuItem.Click += new System.EventHandler(this.modbusToolStripMenuItem_Click);
      // 
      // MaestroTesterForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1032, 615);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.linkBulkStatusInterval);
      this.Controls.Add(this.checkBoxBenchmarkElmoGet);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.dataGridStatus);
      this.Controls.Add(this.textBoxSdoCommand);
      this.Controls.Add(this.checkBoxAutoBulkStatus);
      this.Controls.Add(this.checkBoxBenchmarkBulk);
      this.Controls.Add(this.checkBoxUseJerk);
      this.Controls.Add(this.checkBoxUseDecel);
      this.Controls.Add(this.checkBoxAutoStatus);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.numericJerk);
      this.Controls.Add(this.numericDeceleration);
      this.Controls.Add(this.numericAcceleration);
      this.Controls.Add(this.numericVelocity);
      this.Controls.Add(this.numericGotoPos);
      this.Controls.Add(this.checkBoxAutoLocalIP);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.numericLocalPort);
      this.Controls.Add(this.textBoxStatus);
      this.Controls.Add(this.textBoxLog);
      this.Controls.Add(this.buttonDisconnect);
      this.Controls.Add(this.buttonReset);
      this.Controls.Add(this.buttonMotorOff);
      this.Controls.Add(this.buttonGetOperationalMode);
      this.Controls.Add(this.buttonOpMode);
      this.Controls.Add(this.buttonPreOp);
      this.Controls.Add(this.buttonGetParams);
      this.Controls.Add(this.buttonElmoExec);
      this.Controls.Add(this.buttonHalt);
      this.Controls.Add(this.buttonStop);
      this.Controls.Add(this.buttonJogPositive);
      this.Controls.Add(this.buttonJogNegative);
      this.Controls.Add(this.buttonGoto);
      this.Controls.Add(this.buttonBulkStatus);
      this.Controls.Add(this.buttonOffsetAxis);
      this.Controls.Add(this.buttonGetStatus);
      this.Controls.Add(this.buttonMotorOn);
      this.Controls.Add(this.buttonConnect);
      this.Controls.Add(this.textBoxLocalIP);
      this.Controls.Add(this.textBoxIP);
      this.Controls.Add(this.menuStrip1);
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "MaestroTesterForm";
      this.Text = "Elmo Maestro Tester";
      ((System.ComponentModel.ISupportInitialize)(this.numericLocalPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericGotoPos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericVelocity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAcceleration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericDeceleration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridStatus)).EndInit();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericJerk)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox textBoxIP;
    private System.Windows.Forms.Button buttonConnect;
    private System.Windows.Forms.Button buttonDisconnect;
    private System.Windows.Forms.TextBox textBoxLog;
    private System.Windows.Forms.Button buttonMotorOn;
    private System.Windows.Forms.Button buttonMotorOff;
    private System.Windows.Forms.TextBox textBoxLocalIP;
    private System.Windows.Forms.NumericUpDown numericLocalPort;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox checkBoxAutoLocalIP;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonPreOp;
    private System.Windows.Forms.Button buttonOpMode;
    private System.Windows.Forms.Button buttonGetOperationalMode;
    private System.Windows.Forms.RadioButton radioAzimuth;
    private System.Windows.Forms.RadioButton radioAltitude;
    private System.Windows.Forms.Button buttonGetStatus;
    private System.Windows.Forms.Button buttonGoto;
    private System.Windows.Forms.NumericUpDown numericGotoPos;
    private System.Windows.Forms.Button buttonStop;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown numericVelocity;
    private System.Windows.Forms.NumericUpDown numericAcceleration;
    private System.Windows.Forms.CheckBox checkBoxAutoStatus;
    private System.Windows.Forms.Timer timerAutoStatus;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.Button buttonJogNegative;
    private System.Windows.Forms.Button buttonJogPositive;
    private System.Windows.Forms.CheckBox checkBoxUseDecel;
    private System.Windows.Forms.NumericUpDown numericDeceleration;
    private System.Windows.Forms.TextBox textBoxSdoCommand;
    private System.Windows.Forms.Button buttonElmoExec;
    private System.Windows.Forms.Button buttonBulkStatus;
    private System.Windows.Forms.CheckBox checkBoxBenchmarkBulk;
    private System.Windows.Forms.DataGridView dataGridStatus;
    private System.Windows.Forms.CheckBox checkBoxAutoBulkStatus;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
    private System.Windows.Forms.TextBox textBoxStatus;
    private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAzimuth;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAltitude;
    private System.Windows.Forms.DataGridViewTextBoxColumn colVirtual;
    private System.Windows.Forms.RadioButton radioVirtualAxis;
    private System.Windows.Forms.ToolStripMenuItem runCommandsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem commandsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem benchmarkSingleCommandToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem getEndiannessToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rebootMaestroControllerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem getControllerTimeToolStripMenuItem;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton radioElmoSdo;
    private System.Windows.Forms.RadioButton radioElmoGetSync;
    private System.Windows.Forms.CheckBox checkBoxBenchmarkElmoGet;
    private System.Windows.Forms.LinkLabel linkBulkStatusInterval;
    private System.Windows.Forms.Button buttonOffsetAxis;
    private System.Windows.Forms.ToolStripMenuItem customBulkGetToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pVTTableToolStripMenuItem;
    private System.Windows.Forms.Button buttonHalt;
    private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.RadioButton radioCounts;
    private System.Windows.Forms.RadioButton radioDegs;
    private System.Windows.Forms.Button buttonGetParams;
    private System.Windows.Forms.ToolStripMenuItem getSyncTimeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem getCycleTimeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sDOGetTimestampToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem getParamsForTimeSyncToolStripMenuItem;
    private System.Windows.Forms.NumericUpDown numericJerk;
    private System.Windows.Forms.CheckBox checkBoxUseJerk;
    private System.Windows.Forms.ToolStripMenuItem modbusToolStripMenuItem;
  }
}
