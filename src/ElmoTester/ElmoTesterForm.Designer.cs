namespace AlraDex.ElmoTester
{
    partial class ElmoTesterForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonConnectAxis0 = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonConnectAxis1 = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAxis0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxEnableReadout = new System.Windows.Forms.CheckBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonMoveNegative = new System.Windows.Forms.Button();
            this.buttonMovePositive = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startUserProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signalGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencySweepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicalTuningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadDownloadDriveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coggingCompensationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motorFaultInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexMarkMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ioControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m3ControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unwindAbsoluteEncoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAbsoluteEncoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOffsetEncoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNoWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oscillationDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ecamUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auxCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTSValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSystemCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkDV3ErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointXPSlewingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hallSensorOverrideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userProgramControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ethernetIPSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsHallsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsInputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionVsFollowingErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardTestsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.followingErrorVsTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motorPhasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useNewSerialLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fixNativeUSBPortCommunicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bundleAllRequestsInSingleWriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setNumberOfRetriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTimeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonMotorOn = new System.Windows.Forms.Button();
            this.buttonMotorOff = new System.Windows.Forms.Button();
            this.buttonOb1High = new System.Windows.Forms.Button();
            this.buttonOb1Low = new System.Windows.Forms.Button();
            this.buttonOb2High = new System.Windows.Forms.Button();
            this.buttonOb2Low = new System.Windows.Forms.Button();
            this.contextMenuBrake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.engageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualBitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eddyBrakeOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eddyBrakeOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControls = new System.Windows.Forms.Panel();
            this.labelCapturedEncoderValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ucMenuButton1 = new PWLibForms.Controls.ucMenuButton();
            this.buttonFindHome = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxSticky = new System.Windows.Forms.CheckBox();
            this.buttonClearIndexTrigger = new System.Windows.Forms.Button();
            this.buttonArmIndexTrigger = new System.Windows.Forms.Button();
            this.buttonNewMoveControlWindow = new System.Windows.Forms.Button();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.numericGotoTargetDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.numericJogAccelDegsPerSecSqr = new PWLib.UserControls.ucDoubleUpDown();
            this.numericJogVelocityDegsPerSec = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonConnectIpAddress = new System.Windows.Forms.Button();
            this.checkBoxAutoDetectSerialPorts = new System.Windows.Forms.CheckBox();
            this.comPortSelectorAxis1 = new PWLib.UserControls.ucComPortSelector();
            this.comPortSelectorAxis0 = new PWLib.UserControls.ucComPortSelector();
            this.limitsAndProtectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.menuMain.SuspendLayout();
            this.contextMenuBrake.SuspendLayout();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericGotoTargetDegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericJogAccelDegsPerSecSqr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericJogVelocityDegsPerSec)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonConnectAxis0
            // 
            this.buttonConnectAxis0.Location = new System.Drawing.Point(168, 60);
            this.buttonConnectAxis0.Name = "buttonConnectAxis0";
            this.buttonConnectAxis0.Size = new System.Drawing.Size(75, 23);
            this.buttonConnectAxis0.TabIndex = 1;
            this.buttonConnectAxis0.Text = "Connect";
            this.buttonConnectAxis0.UseVisualStyleBackColor = true;
            this.buttonConnectAxis0.Click += new System.EventHandler(this.buttonConnectAxis0_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(249, 60);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(75, 80);
            this.buttonDisconnect.TabIndex = 1;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonConnectAxis1
            // 
            this.buttonConnectAxis1.Location = new System.Drawing.Point(168, 89);
            this.buttonConnectAxis1.Name = "buttonConnectAxis1";
            this.buttonConnectAxis1.Size = new System.Drawing.Size(75, 23);
            this.buttonConnectAxis1.TabIndex = 1;
            this.buttonConnectAxis1.Text = "Connect";
            this.buttonConnectAxis1.UseVisualStyleBackColor = true;
            this.buttonConnectAxis1.Click += new System.EventHandler(this.buttonConnectAxis1_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName,
            this.ColAxis0});
            this.dataGrid.Location = new System.Drawing.Point(350, 50);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.Size = new System.Drawing.Size(259, 455);
            this.dataGrid.TabIndex = 10;
            // 
            // ColName
            // 
            this.ColName.HeaderText = "Name";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            // 
            // ColAxis0
            // 
            this.ColAxis0.HeaderText = "Value";
            this.ColAxis0.Name = "ColAxis0";
            this.ColAxis0.ReadOnly = true;
            this.ColAxis0.Width = 150;
            // 
            // checkBoxEnableReadout
            // 
            this.checkBoxEnableReadout.AutoSize = true;
            this.checkBoxEnableReadout.Checked = true;
            this.checkBoxEnableReadout.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableReadout.Location = new System.Drawing.Point(350, 27);
            this.checkBoxEnableReadout.Name = "checkBoxEnableReadout";
            this.checkBoxEnableReadout.Size = new System.Drawing.Size(131, 17);
            this.checkBoxEnableReadout.TabIndex = 11;
            this.checkBoxEnableReadout.Text = "Enable data collection";
            this.checkBoxEnableReadout.UseVisualStyleBackColor = true;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(12, 40);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(156, 23);
            this.buttonStop.TabIndex = 8;
            this.buttonStop.Text = "&STOP";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonMoveNegative
            // 
            this.buttonMoveNegative.Location = new System.Drawing.Point(12, 65);
            this.buttonMoveNegative.Name = "buttonMoveNegative";
            this.buttonMoveNegative.Size = new System.Drawing.Size(75, 23);
            this.buttonMoveNegative.TabIndex = 8;
            this.buttonMoveNegative.Text = "<< Move";
            this.buttonMoveNegative.UseVisualStyleBackColor = true;
            this.buttonMoveNegative.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveNegative_MouseDown);
            this.buttonMoveNegative.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMoveNegative_MouseUp);
            // 
            // buttonMovePositive
            // 
            this.buttonMovePositive.Location = new System.Drawing.Point(93, 65);
            this.buttonMovePositive.Name = "buttonMovePositive";
            this.buttonMovePositive.Size = new System.Drawing.Size(75, 23);
            this.buttonMovePositive.TabIndex = 8;
            this.buttonMovePositive.Text = "Move >>";
            this.buttonMovePositive.UseVisualStyleBackColor = true;
            this.buttonMovePositive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMovePositive_MouseDown);
            this.buttonMovePositive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMovePositive_MouseUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(174, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Vel:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(174, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Acc:";
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.graphToolStripMenuItem1,
            this.optionsToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(621, 24);
            this.menuMain.TabIndex = 13;
            this.menuMain.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startUserProgramToolStripMenuItem,
            this.limitsAndProtectionsToolStripMenuItem,
            this.tuningToolStripMenuItem,
            this.recorderToolStripMenuItem,
            this.signalGeneratorToolStripMenuItem,
            this.commandWindowToolStripMenuItem,
            this.homingToolStripMenuItem,
            this.systemCheckToolStripMenuItem,
            this.dataAnalysisToolStripMenuItem,
            this.frequencySweepToolStripMenuItem,
            this.graphicalTuningToolStripMenuItem,
            this.uploadDownloadDriveSettingsToolStripMenuItem,
            this.coggingCompensationToolStripMenuItem,
            this.motorFaultInfoToolStripMenuItem,
            this.indexMarkMonitorToolStripMenuItem,
            this.ioControlToolStripMenuItem,
            this.m3ControlToolStripMenuItem,
            this.unwindAbsoluteEncoderToolStripMenuItem,
            this.setAbsoluteEncoderToolStripMenuItem,
            this.setOffsetEncoderToolStripMenuItem,
            this.findNoWrapToolStripMenuItem,
            this.oscillationDetectorToolStripMenuItem,
            this.ecamUtilityToolStripMenuItem,
            this.auxCommandsToolStripMenuItem,
            this.setTSValueToolStripMenuItem,
            this.newSystemCheckToolStripMenuItem,
            this.checkDV3ErrorToolStripMenuItem,
            this.pointXPSlewingToolStripMenuItem,
            this.hallSensorOverrideToolStripMenuItem,
            this.userProgramControlToolStripMenuItem,
            this.ethernetIPSettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // startUserProgramToolStripMenuItem
            // 
            this.startUserProgramToolStripMenuItem.Name = "startUserProgramToolStripMenuItem";
            this.startUserProgramToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.startUserProgramToolStripMenuItem.Text = "Start &user program";
            this.startUserProgramToolStripMenuItem.Click += new System.EventHandler(this.startUserProgramToolStripMenuItem_Click);
            // 
            // tuningToolStripMenuItem
            // 
            this.tuningToolStripMenuItem.Name = "tuningToolStripMenuItem";
            this.tuningToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.tuningToolStripMenuItem.Text = "Tuning (old)";
            this.tuningToolStripMenuItem.Click += new System.EventHandler(this.tuningToolStripMenuItem_Click);
            // 
            // recorderToolStripMenuItem
            // 
            this.recorderToolStripMenuItem.Name = "recorderToolStripMenuItem";
            this.recorderToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.recorderToolStripMenuItem.Text = "Recorder";
            this.recorderToolStripMenuItem.Click += new System.EventHandler(this.recorderToolStripMenuItem_Click);
            // 
            // signalGeneratorToolStripMenuItem
            // 
            this.signalGeneratorToolStripMenuItem.Name = "signalGeneratorToolStripMenuItem";
            this.signalGeneratorToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.signalGeneratorToolStripMenuItem.Text = "Signal generator";
            this.signalGeneratorToolStripMenuItem.Click += new System.EventHandler(this.signalGeneratorToolStripMenuItem_Click);
            // 
            // commandWindowToolStripMenuItem
            // 
            this.commandWindowToolStripMenuItem.Name = "commandWindowToolStripMenuItem";
            this.commandWindowToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.commandWindowToolStripMenuItem.Text = "New &command window";
            this.commandWindowToolStripMenuItem.Click += new System.EventHandler(this.commandWindowToolStripMenuItem_Click);
            // 
            // homingToolStripMenuItem
            // 
            this.homingToolStripMenuItem.Name = "homingToolStripMenuItem";
            this.homingToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.homingToolStripMenuItem.Text = "Homing";
            this.homingToolStripMenuItem.Click += new System.EventHandler(this.homingToolStripMenuItem_Click);
            // 
            // systemCheckToolStripMenuItem
            // 
            this.systemCheckToolStripMenuItem.Name = "systemCheckToolStripMenuItem";
            this.systemCheckToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.systemCheckToolStripMenuItem.Text = "&System check";
            this.systemCheckToolStripMenuItem.Click += new System.EventHandler(this.systemCheckToolStripMenuItem_Click);
            // 
            // dataAnalysisToolStripMenuItem
            // 
            this.dataAnalysisToolStripMenuItem.Name = "dataAnalysisToolStripMenuItem";
            this.dataAnalysisToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.dataAnalysisToolStripMenuItem.Text = "New &data analysis graph";
            this.dataAnalysisToolStripMenuItem.Click += new System.EventHandler(this.dataAnalysisToolStripMenuItem_Click);
            // 
            // frequencySweepToolStripMenuItem
            // 
            this.frequencySweepToolStripMenuItem.Name = "frequencySweepToolStripMenuItem";
            this.frequencySweepToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.frequencySweepToolStripMenuItem.Text = "Frequency sweep";
            this.frequencySweepToolStripMenuItem.Click += new System.EventHandler(this.frequencySweepToolStripMenuItem_Click);
            // 
            // graphicalTuningToolStripMenuItem
            // 
            this.graphicalTuningToolStripMenuItem.Name = "graphicalTuningToolStripMenuItem";
            this.graphicalTuningToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.graphicalTuningToolStripMenuItem.Text = "Graphical tuning";
            this.graphicalTuningToolStripMenuItem.Click += new System.EventHandler(this.graphicalTuningToolStripMenuItem_Click);
            // 
            // uploadDownloadDriveSettingsToolStripMenuItem
            // 
            this.uploadDownloadDriveSettingsToolStripMenuItem.Name = "uploadDownloadDriveSettingsToolStripMenuItem";
            this.uploadDownloadDriveSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.uploadDownloadDriveSettingsToolStripMenuItem.Text = "Upload/Download drive settings";
            this.uploadDownloadDriveSettingsToolStripMenuItem.Click += new System.EventHandler(this.uploadDownloadDriveSettingsToolStripMenuItem_Click);
            // 
            // coggingCompensationToolStripMenuItem
            // 
            this.coggingCompensationToolStripMenuItem.Name = "coggingCompensationToolStripMenuItem";
            this.coggingCompensationToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.coggingCompensationToolStripMenuItem.Text = "Cogging compensation";
            this.coggingCompensationToolStripMenuItem.Click += new System.EventHandler(this.coggingCompensationToolStripMenuItem_Click);
            // 
            // motorFaultInfoToolStripMenuItem
            // 
            this.motorFaultInfoToolStripMenuItem.Name = "motorFaultInfoToolStripMenuItem";
            this.motorFaultInfoToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.motorFaultInfoToolStripMenuItem.Text = "Motor fault info";
            this.motorFaultInfoToolStripMenuItem.Click += new System.EventHandler(this.motorFaultInfoToolStripMenuItem_Click);
            // 
            // indexMarkMonitorToolStripMenuItem
            // 
            this.indexMarkMonitorToolStripMenuItem.Name = "indexMarkMonitorToolStripMenuItem";
            this.indexMarkMonitorToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.indexMarkMonitorToolStripMenuItem.Text = "Index mark monitor";
            this.indexMarkMonitorToolStripMenuItem.Click += new System.EventHandler(this.indexMarkMonitorToolStripMenuItem_Click);
            // 
            // ioControlToolStripMenuItem
            // 
            this.ioControlToolStripMenuItem.Name = "ioControlToolStripMenuItem";
            this.ioControlToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.ioControlToolStripMenuItem.Text = "I/O Control";
            this.ioControlToolStripMenuItem.Click += new System.EventHandler(this.ioControlToolStripMenuItem_Click);
            // 
            // m3ControlToolStripMenuItem
            // 
            this.m3ControlToolStripMenuItem.Name = "m3ControlToolStripMenuItem";
            this.m3ControlToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.m3ControlToolStripMenuItem.Text = "M3 Control";
            this.m3ControlToolStripMenuItem.Click += new System.EventHandler(this.m3ControlToolStripMenuItem_Click);
            // 
            // unwindAbsoluteEncoderToolStripMenuItem
            // 
            this.unwindAbsoluteEncoderToolStripMenuItem.Name = "unwindAbsoluteEncoderToolStripMenuItem";
            this.unwindAbsoluteEncoderToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.unwindAbsoluteEncoderToolStripMenuItem.Text = "Unwind absolute encoder";
            this.unwindAbsoluteEncoderToolStripMenuItem.Click += new System.EventHandler(this.unwindAbsoluteEncoderToolStripMenuItem_Click);
            // 
            // setAbsoluteEncoderToolStripMenuItem
            // 
            this.setAbsoluteEncoderToolStripMenuItem.Name = "setAbsoluteEncoderToolStripMenuItem";
            this.setAbsoluteEncoderToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.setAbsoluteEncoderToolStripMenuItem.Text = "Set absolute encoder";
            this.setAbsoluteEncoderToolStripMenuItem.Click += new System.EventHandler(this.setAbsoluteEncoderToolStripMenuItem_Click);
            // 
            // setOffsetEncoderToolStripMenuItem
            // 
            this.setOffsetEncoderToolStripMenuItem.Name = "setOffsetEncoderToolStripMenuItem";
            this.setOffsetEncoderToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.setOffsetEncoderToolStripMenuItem.Text = "Offset or set encoder";
            this.setOffsetEncoderToolStripMenuItem.Click += new System.EventHandler(this.setOffsetEncoderToolStripMenuItem_Click);
            // 
            // findNoWrapToolStripMenuItem
            // 
            this.findNoWrapToolStripMenuItem.Name = "findNoWrapToolStripMenuItem";
            this.findNoWrapToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.findNoWrapToolStripMenuItem.Text = "Find NoWrap";
            this.findNoWrapToolStripMenuItem.Click += new System.EventHandler(this.findNoWrapToolStripMenuItem_Click);
            // 
            // oscillationDetectorToolStripMenuItem
            // 
            this.oscillationDetectorToolStripMenuItem.Name = "oscillationDetectorToolStripMenuItem";
            this.oscillationDetectorToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.oscillationDetectorToolStripMenuItem.Text = "Oscillation detector";
            this.oscillationDetectorToolStripMenuItem.Click += new System.EventHandler(this.oscillationDetectorToolStripMenuItem_Click);
            // 
            // ecamUtilityToolStripMenuItem
            // 
            this.ecamUtilityToolStripMenuItem.Name = "ecamUtilityToolStripMenuItem";
            this.ecamUtilityToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.ecamUtilityToolStripMenuItem.Text = "ECAM";
            this.ecamUtilityToolStripMenuItem.Click += new System.EventHandler(this.EcamUtilityToolStripMenuItem_Click);
            // 
            // auxCommandsToolStripMenuItem
            // 
            this.auxCommandsToolStripMenuItem.Name = "auxCommandsToolStripMenuItem";
            this.auxCommandsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.auxCommandsToolStripMenuItem.Text = "Aux commands";
            this.auxCommandsToolStripMenuItem.Click += new System.EventHandler(this.AuxCommandsToolStripMenuItem_Click);
            // 
            // setTSValueToolStripMenuItem
            // 
            this.setTSValueToolStripMenuItem.Name = "setTSValueToolStripMenuItem";
            this.setTSValueToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.setTSValueToolStripMenuItem.Text = "Set TS value...";
            this.setTSValueToolStripMenuItem.Click += new System.EventHandler(this.SetTSValueToolStripMenuItem_Click);
            // 
            // newSystemCheckToolStripMenuItem
            // 
            this.newSystemCheckToolStripMenuItem.Name = "newSystemCheckToolStripMenuItem";
            this.newSystemCheckToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.newSystemCheckToolStripMenuItem.Text = "System check 2 (experimental)";
            this.newSystemCheckToolStripMenuItem.Click += new System.EventHandler(this.newSystemCheckToolStripMenuItem_Click);
            // 
            // checkDV3ErrorToolStripMenuItem
            // 
            this.checkDV3ErrorToolStripMenuItem.Name = "checkDV3ErrorToolStripMenuItem";
            this.checkDV3ErrorToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.checkDV3ErrorToolStripMenuItem.Text = "Check DV[3] error";
            this.checkDV3ErrorToolStripMenuItem.Click += new System.EventHandler(this.checkDV3ErrorToolStripMenuItem_Click);
            // 
            // pointXPSlewingToolStripMenuItem
            // 
            this.pointXPSlewingToolStripMenuItem.Name = "pointXPSlewingToolStripMenuItem";
            this.pointXPSlewingToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.pointXPSlewingToolStripMenuItem.Text = "PointXP slewing";
            this.pointXPSlewingToolStripMenuItem.Click += new System.EventHandler(this.pointXPSlewingToolStripMenuItem_Click);
            // 
            // hallSensorOverrideToolStripMenuItem
            // 
            this.hallSensorOverrideToolStripMenuItem.Name = "hallSensorOverrideToolStripMenuItem";
            this.hallSensorOverrideToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.hallSensorOverrideToolStripMenuItem.Text = "Hall sensor override";
            this.hallSensorOverrideToolStripMenuItem.Click += new System.EventHandler(this.hallSensorOverrideToolStripMenuItem_Click);
            // 
            // userProgramControlToolStripMenuItem
            // 
            this.userProgramControlToolStripMenuItem.Name = "userProgramControlToolStripMenuItem";
            this.userProgramControlToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.userProgramControlToolStripMenuItem.Text = "User program control";
            this.userProgramControlToolStripMenuItem.Click += new System.EventHandler(this.userProgramControlToolStripMenuItem_Click);
            // 
            // ethernetIPSettingsToolStripMenuItem
            // 
            this.ethernetIPSettingsToolStripMenuItem.Name = "ethernetIPSettingsToolStripMenuItem";
            this.ethernetIPSettingsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.ethernetIPSettingsToolStripMenuItem.Text = "Ethernet / IP settings";
            this.ethernetIPSettingsToolStripMenuItem.Click += new System.EventHandler(this.ethernetIPSettingsToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem1
            // 
            this.graphToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.positionVsHallsToolStripMenuItem,
            this.positionVsInputsToolStripMenuItem,
            this.positionVsCurrentToolStripMenuItem,
            this.positionVsFollowingErrorToolStripMenuItem,
            this.standardTestsToolStripMenuItem,
            this.followingErrorVsTimeToolStripMenuItem,
            this.motorPhasesToolStripMenuItem});
            this.graphToolStripMenuItem1.Name = "graphToolStripMenuItem1";
            this.graphToolStripMenuItem1.Size = new System.Drawing.Size(51, 20);
            this.graphToolStripMenuItem1.Text = "G&raph";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.graphToolStripMenuItem.Text = "New Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // positionVsHallsToolStripMenuItem
            // 
            this.positionVsHallsToolStripMenuItem.Name = "positionVsHallsToolStripMenuItem";
            this.positionVsHallsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsHallsToolStripMenuItem.Text = "Position vs Halls";
            this.positionVsHallsToolStripMenuItem.Click += new System.EventHandler(this.positionVsHallsToolStripMenuItem_Click);
            // 
            // positionVsInputsToolStripMenuItem
            // 
            this.positionVsInputsToolStripMenuItem.Name = "positionVsInputsToolStripMenuItem";
            this.positionVsInputsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsInputsToolStripMenuItem.Text = "Position vs Inputs";
            this.positionVsInputsToolStripMenuItem.Click += new System.EventHandler(this.positionVsInputsToolStripMenuItem_Click);
            // 
            // positionVsCurrentToolStripMenuItem
            // 
            this.positionVsCurrentToolStripMenuItem.Name = "positionVsCurrentToolStripMenuItem";
            this.positionVsCurrentToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsCurrentToolStripMenuItem.Text = "Position vs Current";
            this.positionVsCurrentToolStripMenuItem.Click += new System.EventHandler(this.positionVsCurrentToolStripMenuItem_Click);
            // 
            // positionVsFollowingErrorToolStripMenuItem
            // 
            this.positionVsFollowingErrorToolStripMenuItem.Name = "positionVsFollowingErrorToolStripMenuItem";
            this.positionVsFollowingErrorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.positionVsFollowingErrorToolStripMenuItem.Text = "Position vs Following error";
            this.positionVsFollowingErrorToolStripMenuItem.Click += new System.EventHandler(this.positionVsFollowingErrorToolStripMenuItem_Click);
            // 
            // standardTestsToolStripMenuItem
            // 
            this.standardTestsToolStripMenuItem.Name = "standardTestsToolStripMenuItem";
            this.standardTestsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.standardTestsToolStripMenuItem.Text = "Standard tests";
            this.standardTestsToolStripMenuItem.Click += new System.EventHandler(this.standardTestsToolStripMenuItem_Click);
            // 
            // followingErrorVsTimeToolStripMenuItem
            // 
            this.followingErrorVsTimeToolStripMenuItem.Name = "followingErrorVsTimeToolStripMenuItem";
            this.followingErrorVsTimeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.followingErrorVsTimeToolStripMenuItem.Text = "Following error vs Time";
            this.followingErrorVsTimeToolStripMenuItem.Click += new System.EventHandler(this.followingErrorVsTimeToolStripMenuItem_Click);
            // 
            // motorPhasesToolStripMenuItem
            // 
            this.motorPhasesToolStripMenuItem.Name = "motorPhasesToolStripMenuItem";
            this.motorPhasesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.motorPhasesToolStripMenuItem.Text = "Motor Phases";
            this.motorPhasesToolStripMenuItem.Click += new System.EventHandler(this.motorPhasesToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.useNewSerialLibraryToolStripMenuItem,
            this.fixNativeUSBPortCommunicationToolStripMenuItem,
            this.bundleAllRequestsInSingleWriteToolStripMenuItem,
            this.setNumberOfRetriesToolStripMenuItem,
            this.setTimeoutToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // useNewSerialLibraryToolStripMenuItem
            // 
            this.useNewSerialLibraryToolStripMenuItem.Checked = true;
            this.useNewSerialLibraryToolStripMenuItem.CheckOnClick = true;
            this.useNewSerialLibraryToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useNewSerialLibraryToolStripMenuItem.Name = "useNewSerialLibraryToolStripMenuItem";
            this.useNewSerialLibraryToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.useNewSerialLibraryToolStripMenuItem.Text = "Use new serial library";
            // 
            // fixNativeUSBPortCommunicationToolStripMenuItem
            // 
            this.fixNativeUSBPortCommunicationToolStripMenuItem.CheckOnClick = true;
            this.fixNativeUSBPortCommunicationToolStripMenuItem.Name = "fixNativeUSBPortCommunicationToolStripMenuItem";
            this.fixNativeUSBPortCommunicationToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.fixNativeUSBPortCommunicationToolStripMenuItem.Text = "Fix native USB port communication";
            // 
            // bundleAllRequestsInSingleWriteToolStripMenuItem
            // 
            this.bundleAllRequestsInSingleWriteToolStripMenuItem.CheckOnClick = true;
            this.bundleAllRequestsInSingleWriteToolStripMenuItem.Name = "bundleAllRequestsInSingleWriteToolStripMenuItem";
            this.bundleAllRequestsInSingleWriteToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.bundleAllRequestsInSingleWriteToolStripMenuItem.Text = "Bundle all requests in single write";
            this.bundleAllRequestsInSingleWriteToolStripMenuItem.CheckedChanged += new System.EventHandler(this.BundleAllRequestsInSingleWriteToolStripMenuItem_CheckedChanged);
            // 
            // setNumberOfRetriesToolStripMenuItem
            // 
            this.setNumberOfRetriesToolStripMenuItem.Name = "setNumberOfRetriesToolStripMenuItem";
            this.setNumberOfRetriesToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.setNumberOfRetriesToolStripMenuItem.Text = "Set number of retries";
            this.setNumberOfRetriesToolStripMenuItem.Click += new System.EventHandler(this.setNumberOfRetriesToolStripMenuItem_Click);
            // 
            // setTimeoutToolStripMenuItem
            // 
            this.setTimeoutToolStripMenuItem.Name = "setTimeoutToolStripMenuItem";
            this.setTimeoutToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.setTimeoutToolStripMenuItem.Text = "Set timeout...";
            this.setTimeoutToolStripMenuItem.Click += new System.EventHandler(this.setTimeoutToolStripMenuItem_Click);
            // 
            // buttonMotorOn
            // 
            this.buttonMotorOn.Location = new System.Drawing.Point(12, 3);
            this.buttonMotorOn.Name = "buttonMotorOn";
            this.buttonMotorOn.Size = new System.Drawing.Size(106, 23);
            this.buttonMotorOn.TabIndex = 14;
            this.buttonMotorOn.Text = "MOTOR ON";
            this.buttonMotorOn.UseVisualStyleBackColor = true;
            this.buttonMotorOn.Click += new System.EventHandler(this.buttonMotorOn_Click);
            // 
            // buttonMotorOff
            // 
            this.buttonMotorOff.Location = new System.Drawing.Point(124, 3);
            this.buttonMotorOff.Name = "buttonMotorOff";
            this.buttonMotorOff.Size = new System.Drawing.Size(106, 23);
            this.buttonMotorOff.TabIndex = 14;
            this.buttonMotorOff.Text = "MOTOR OFF";
            this.buttonMotorOff.UseVisualStyleBackColor = true;
            this.buttonMotorOff.Click += new System.EventHandler(this.buttonMotorOff_Click);
            // 
            // buttonOb1High
            // 
            this.buttonOb1High.Location = new System.Drawing.Point(12, 282);
            this.buttonOb1High.Name = "buttonOb1High";
            this.buttonOb1High.Size = new System.Drawing.Size(75, 23);
            this.buttonOb1High.TabIndex = 15;
            this.buttonOb1High.Text = "OB[1] High";
            this.buttonOb1High.UseVisualStyleBackColor = true;
            this.buttonOb1High.Click += new System.EventHandler(this.buttonOb1High_Click);
            // 
            // buttonOb1Low
            // 
            this.buttonOb1Low.Location = new System.Drawing.Point(12, 311);
            this.buttonOb1Low.Name = "buttonOb1Low";
            this.buttonOb1Low.Size = new System.Drawing.Size(75, 23);
            this.buttonOb1Low.TabIndex = 15;
            this.buttonOb1Low.Text = "OB[1] Low";
            this.buttonOb1Low.UseVisualStyleBackColor = true;
            this.buttonOb1Low.Click += new System.EventHandler(this.buttonOb1Low_Click);
            // 
            // buttonOb2High
            // 
            this.buttonOb2High.Location = new System.Drawing.Point(93, 282);
            this.buttonOb2High.Name = "buttonOb2High";
            this.buttonOb2High.Size = new System.Drawing.Size(75, 23);
            this.buttonOb2High.TabIndex = 15;
            this.buttonOb2High.Text = "OB[2] High";
            this.buttonOb2High.UseVisualStyleBackColor = true;
            this.buttonOb2High.Click += new System.EventHandler(this.buttonOb2High_Click);
            // 
            // buttonOb2Low
            // 
            this.buttonOb2Low.Location = new System.Drawing.Point(93, 311);
            this.buttonOb2Low.Name = "buttonOb2Low";
            this.buttonOb2Low.Size = new System.Drawing.Size(75, 23);
            this.buttonOb2Low.TabIndex = 15;
            this.buttonOb2Low.Text = "OB[2] Low";
            this.buttonOb2Low.UseVisualStyleBackColor = true;
            this.buttonOb2Low.Click += new System.EventHandler(this.buttonOb2Low_Click);
            // 
            // contextMenuBrake
            // 
            this.contextMenuBrake.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoToolStripMenuItem,
            this.releaseToolStripMenuItem,
            this.engageToolStripMenuItem,
            this.manualBitsToolStripMenuItem,
            this.eddyBrakeOnToolStripMenuItem,
            this.eddyBrakeOffToolStripMenuItem});
            this.contextMenuBrake.Name = "contextMenuBrake";
            this.contextMenuBrake.Size = new System.Drawing.Size(151, 136);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.autoToolStripMenuItem.Text = "Auto";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // releaseToolStripMenuItem
            // 
            this.releaseToolStripMenuItem.Name = "releaseToolStripMenuItem";
            this.releaseToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.releaseToolStripMenuItem.Text = "Release";
            this.releaseToolStripMenuItem.Click += new System.EventHandler(this.releaseToolStripMenuItem_Click);
            // 
            // engageToolStripMenuItem
            // 
            this.engageToolStripMenuItem.Name = "engageToolStripMenuItem";
            this.engageToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.engageToolStripMenuItem.Text = "Engage";
            this.engageToolStripMenuItem.Click += new System.EventHandler(this.engageToolStripMenuItem_Click);
            // 
            // manualBitsToolStripMenuItem
            // 
            this.manualBitsToolStripMenuItem.Name = "manualBitsToolStripMenuItem";
            this.manualBitsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.manualBitsToolStripMenuItem.Text = "Manual bits";
            this.manualBitsToolStripMenuItem.Click += new System.EventHandler(this.manualBitsToolStripMenuItem_Click);
            // 
            // eddyBrakeOnToolStripMenuItem
            // 
            this.eddyBrakeOnToolStripMenuItem.Name = "eddyBrakeOnToolStripMenuItem";
            this.eddyBrakeOnToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.eddyBrakeOnToolStripMenuItem.Text = "Eddy brake on";
            this.eddyBrakeOnToolStripMenuItem.Click += new System.EventHandler(this.eddyBrakeOnToolStripMenuItem_Click);
            // 
            // eddyBrakeOffToolStripMenuItem
            // 
            this.eddyBrakeOffToolStripMenuItem.Name = "eddyBrakeOffToolStripMenuItem";
            this.eddyBrakeOffToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.eddyBrakeOffToolStripMenuItem.Text = "Eddy brake off";
            this.eddyBrakeOffToolStripMenuItem.Click += new System.EventHandler(this.eddyBrakeOffToolStripMenuItem_Click);
            // 
            // panelControls
            // 
            this.panelControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControls.Controls.Add(this.labelCapturedEncoderValue);
            this.panelControls.Controls.Add(this.label5);
            this.panelControls.Controls.Add(this.ucMenuButton1);
            this.panelControls.Controls.Add(this.buttonOb2Low);
            this.panelControls.Controls.Add(this.buttonFindHome);
            this.panelControls.Controls.Add(this.buttonMotorOff);
            this.panelControls.Controls.Add(this.buttonOb2High);
            this.panelControls.Controls.Add(this.buttonMotorOn);
            this.panelControls.Controls.Add(this.buttonOb1Low);
            this.panelControls.Controls.Add(this.buttonOb1High);
            this.panelControls.Controls.Add(this.label4);
            this.panelControls.Controls.Add(this.label2);
            this.panelControls.Controls.Add(this.label6);
            this.panelControls.Controls.Add(this.label1);
            this.panelControls.Controls.Add(this.label3);
            this.panelControls.Controls.Add(this.checkBoxSticky);
            this.panelControls.Controls.Add(this.buttonClearIndexTrigger);
            this.panelControls.Controls.Add(this.buttonArmIndexTrigger);
            this.panelControls.Controls.Add(this.buttonNewMoveControlWindow);
            this.panelControls.Controls.Add(this.buttonGoto);
            this.panelControls.Controls.Add(this.buttonMovePositive);
            this.panelControls.Controls.Add(this.buttonMoveNegative);
            this.panelControls.Controls.Add(this.buttonStop);
            this.panelControls.Controls.Add(this.numericGotoTargetDegs);
            this.panelControls.Controls.Add(this.numericJogAccelDegsPerSecSqr);
            this.panelControls.Controls.Add(this.numericJogVelocityDegsPerSec);
            this.panelControls.Location = new System.Drawing.Point(0, 147);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(344, 337);
            this.panelControls.TabIndex = 17;
            // 
            // labelCapturedEncoderValue
            // 
            this.labelCapturedEncoderValue.AutoSize = true;
            this.labelCapturedEncoderValue.Location = new System.Drawing.Point(174, 214);
            this.labelCapturedEncoderValue.Name = "labelCapturedEncoderValue";
            this.labelCapturedEncoderValue.Size = new System.Drawing.Size(85, 13);
            this.labelCapturedEncoderValue.TabIndex = 17;
            this.labelCapturedEncoderValue.Text = "(Captured value)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Index mark trigger:";
            // 
            // ucMenuButton1
            // 
            this.ucMenuButton1.Location = new System.Drawing.Point(12, 253);
            this.ucMenuButton1.Menu = this.contextMenuBrake;
            this.ucMenuButton1.Name = "ucMenuButton1";
            this.ucMenuButton1.Size = new System.Drawing.Size(100, 23);
            this.ucMenuButton1.TabIndex = 16;
            this.ucMenuButton1.Text = "Brake mode";
            this.ucMenuButton1.UseVisualStyleBackColor = true;
            // 
            // buttonFindHome
            // 
            this.buttonFindHome.Location = new System.Drawing.Point(249, 3);
            this.buttonFindHome.Name = "buttonFindHome";
            this.buttonFindHome.Size = new System.Drawing.Size(75, 23);
            this.buttonFindHome.TabIndex = 14;
            this.buttonFindHome.Text = "Find home";
            this.buttonFindHome.UseVisualStyleBackColor = true;
            this.buttonFindHome.Click += new System.EventHandler(this.buttonFindHome_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(277, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "degs/sec²";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(277, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "degs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(277, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "degs/sec";
            // 
            // checkBoxSticky
            // 
            this.checkBoxSticky.AutoSize = true;
            this.checkBoxSticky.Location = new System.Drawing.Point(93, 94);
            this.checkBoxSticky.Name = "checkBoxSticky";
            this.checkBoxSticky.Size = new System.Drawing.Size(55, 17);
            this.checkBoxSticky.TabIndex = 11;
            this.checkBoxSticky.Text = "Sticky";
            this.checkBoxSticky.UseVisualStyleBackColor = true;
            // 
            // buttonClearIndexTrigger
            // 
            this.buttonClearIndexTrigger.Location = new System.Drawing.Point(93, 209);
            this.buttonClearIndexTrigger.Name = "buttonClearIndexTrigger";
            this.buttonClearIndexTrigger.Size = new System.Drawing.Size(75, 23);
            this.buttonClearIndexTrigger.TabIndex = 9;
            this.buttonClearIndexTrigger.Text = "Clear";
            this.buttonClearIndexTrigger.UseVisualStyleBackColor = true;
            this.buttonClearIndexTrigger.Click += new System.EventHandler(this.buttonClearIndexTrigger_Click);
            // 
            // buttonArmIndexTrigger
            // 
            this.buttonArmIndexTrigger.Location = new System.Drawing.Point(12, 209);
            this.buttonArmIndexTrigger.Name = "buttonArmIndexTrigger";
            this.buttonArmIndexTrigger.Size = new System.Drawing.Size(75, 23);
            this.buttonArmIndexTrigger.TabIndex = 9;
            this.buttonArmIndexTrigger.Text = "Arm";
            this.buttonArmIndexTrigger.UseVisualStyleBackColor = true;
            this.buttonArmIndexTrigger.Click += new System.EventHandler(this.buttonArmIndexTrigger_Click);
            // 
            // buttonNewMoveControlWindow
            // 
            this.buttonNewMoveControlWindow.Location = new System.Drawing.Point(12, 146);
            this.buttonNewMoveControlWindow.Name = "buttonNewMoveControlWindow";
            this.buttonNewMoveControlWindow.Size = new System.Drawing.Size(259, 23);
            this.buttonNewMoveControlWindow.TabIndex = 8;
            this.buttonNewMoveControlWindow.Text = "New movement control window...";
            this.buttonNewMoveControlWindow.UseVisualStyleBackColor = true;
            this.buttonNewMoveControlWindow.Click += new System.EventHandler(this.buttonNewMoveControlWindow_Click);
            // 
            // buttonGoto
            // 
            this.buttonGoto.Location = new System.Drawing.Point(12, 117);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(156, 23);
            this.buttonGoto.TabIndex = 8;
            this.buttonGoto.Text = "&Goto";
            this.buttonGoto.UseVisualStyleBackColor = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // numericGotoTargetDegs
            // 
            this.numericGotoTargetDegs.DecimalPlaces = 3;
            this.numericGotoTargetDegs.DoubleValue = 45D;
            this.numericGotoTargetDegs.IntValue = 45;
            this.numericGotoTargetDegs.Location = new System.Drawing.Point(174, 120);
            this.numericGotoTargetDegs.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericGotoTargetDegs.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.numericGotoTargetDegs.Name = "numericGotoTargetDegs";
            this.numericGotoTargetDegs.Size = new System.Drawing.Size(97, 20);
            this.numericGotoTargetDegs.TabIndex = 4;
            this.numericGotoTargetDegs.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            // 
            // numericJogAccelDegsPerSecSqr
            // 
            this.numericJogAccelDegsPerSecSqr.DecimalPlaces = 3;
            this.numericJogAccelDegsPerSecSqr.DoubleValue = 20D;
            this.numericJogAccelDegsPerSecSqr.IntValue = 20;
            this.numericJogAccelDegsPerSecSqr.Location = new System.Drawing.Point(209, 68);
            this.numericJogAccelDegsPerSecSqr.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericJogAccelDegsPerSecSqr.Name = "numericJogAccelDegsPerSecSqr";
            this.numericJogAccelDegsPerSecSqr.Size = new System.Drawing.Size(62, 20);
            this.numericJogAccelDegsPerSecSqr.TabIndex = 4;
            this.numericJogAccelDegsPerSecSqr.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // numericJogVelocityDegsPerSec
            // 
            this.numericJogVelocityDegsPerSec.DecimalPlaces = 4;
            this.numericJogVelocityDegsPerSec.DoubleValue = 20D;
            this.numericJogVelocityDegsPerSec.IntValue = 20;
            this.numericJogVelocityDegsPerSec.Location = new System.Drawing.Point(209, 43);
            this.numericJogVelocityDegsPerSec.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericJogVelocityDegsPerSec.Name = "numericJogVelocityDegsPerSec";
            this.numericJogVelocityDegsPerSec.Size = new System.Drawing.Size(62, 20);
            this.numericJogVelocityDegsPerSec.TabIndex = 4;
            this.numericJogVelocityDegsPerSec.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // buttonConnectIpAddress
            // 
            this.buttonConnectIpAddress.Location = new System.Drawing.Point(105, 118);
            this.buttonConnectIpAddress.Name = "buttonConnectIpAddress";
            this.buttonConnectIpAddress.Size = new System.Drawing.Size(138, 23);
            this.buttonConnectIpAddress.TabIndex = 1;
            this.buttonConnectIpAddress.Text = "Connect via Ethernet";
            this.buttonConnectIpAddress.UseVisualStyleBackColor = true;
            this.buttonConnectIpAddress.Click += new System.EventHandler(this.buttonConnectIpAddress_Click);
            // 
            // checkBoxAutoDetectSerialPorts
            // 
            this.checkBoxAutoDetectSerialPorts.AutoSize = true;
            this.checkBoxAutoDetectSerialPorts.Checked = true;
            this.checkBoxAutoDetectSerialPorts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoDetectSerialPorts.Location = new System.Drawing.Point(12, 37);
            this.checkBoxAutoDetectSerialPorts.Name = "checkBoxAutoDetectSerialPorts";
            this.checkBoxAutoDetectSerialPorts.Size = new System.Drawing.Size(134, 17);
            this.checkBoxAutoDetectSerialPorts.TabIndex = 11;
            this.checkBoxAutoDetectSerialPorts.Text = "Auto-detect COM ports";
            this.checkBoxAutoDetectSerialPorts.UseVisualStyleBackColor = true;
            // 
            // comPortSelectorAxis1
            // 
            this.comPortSelectorAxis1.AutoSize = true;
            this.comPortSelectorAxis1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.comPortSelectorAxis1.BackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorAxis1.ButtonBackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorAxis1.ButtonFlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comPortSelectorAxis1.LeftLabel = "Alt/Dec port:";
            this.comPortSelectorAxis1.Location = new System.Drawing.Point(12, 89);
            this.comPortSelectorAxis1.Margin = new System.Windows.Forms.Padding(0);
            this.comPortSelectorAxis1.Name = "comPortSelectorAxis1";
            this.comPortSelectorAxis1.SelectedPort = "COM1";
            this.comPortSelectorAxis1.Size = new System.Drawing.Size(153, 23);
            this.comPortSelectorAxis1.TabIndex = 0;
            this.comPortSelectorAxis1.SelectedPortChanged += new System.EventHandler(this.comPortSelectorAxis1_SelectedPortChanged);
            // 
            // comPortSelectorAxis0
            // 
            this.comPortSelectorAxis0.AutoSize = true;
            this.comPortSelectorAxis0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.comPortSelectorAxis0.BackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorAxis0.ButtonBackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorAxis0.ButtonFlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comPortSelectorAxis0.LeftLabel = "Azm/RA port:";
            this.comPortSelectorAxis0.Location = new System.Drawing.Point(9, 60);
            this.comPortSelectorAxis0.Margin = new System.Windows.Forms.Padding(0);
            this.comPortSelectorAxis0.Name = "comPortSelectorAxis0";
            this.comPortSelectorAxis0.SelectedPort = "COM1";
            this.comPortSelectorAxis0.Size = new System.Drawing.Size(156, 23);
            this.comPortSelectorAxis0.TabIndex = 0;
            this.comPortSelectorAxis0.SelectedPortChanged += new System.EventHandler(this.comPortSelectorAxis0_SelectedPortChanged);
            // 
            // limitsAndProtectionsToolStripMenuItem
            // 
            this.limitsAndProtectionsToolStripMenuItem.Name = "limitsAndProtectionsToolStripMenuItem";
            this.limitsAndProtectionsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.limitsAndProtectionsToolStripMenuItem.Text = "Limits and protections";
            this.limitsAndProtectionsToolStripMenuItem.Click += new System.EventHandler(this.limitsAndProtectionsToolStripMenuItem_Click);
            // 
            // ElmoTesterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 517);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.checkBoxEnableReadout);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.checkBoxAutoDetectSerialPorts);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonConnectIpAddress);
            this.Controls.Add(this.buttonConnectAxis1);
            this.Controls.Add(this.buttonConnectAxis0);
            this.Controls.Add(this.comPortSelectorAxis1);
            this.Controls.Add(this.comPortSelectorAxis0);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "ElmoTesterForm";
            this.Text = "Elmo Tester";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.contextMenuBrake.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericGotoTargetDegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericJogAccelDegsPerSecSqr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericJogVelocityDegsPerSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private PWLib.UserControls.ucComPortSelector comPortSelectorAxis0;
        private System.Windows.Forms.Button buttonConnectAxis0;
        private System.Windows.Forms.Button buttonDisconnect;
        private PWLib.UserControls.ucComPortSelector comPortSelectorAxis1;
        private System.Windows.Forms.Button buttonConnectAxis1;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.CheckBox checkBoxEnableReadout;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonMoveNegative;
        private System.Windows.Forms.Button buttonMovePositive;
        private PWLib.UserControls.ucDoubleUpDown numericJogVelocityDegsPerSec;
        private System.Windows.Forms.Label label3;
        private PWLib.UserControls.ucDoubleUpDown numericJogAccelDegsPerSecSqr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.Button buttonMotorOn;
        private System.Windows.Forms.Button buttonMotorOff;
        private System.Windows.Forms.Button buttonOb1High;
        private System.Windows.Forms.Button buttonOb1Low;
        private System.Windows.Forms.Button buttonOb2High;
        private System.Windows.Forms.Button buttonOb2Low;
        private PWLibForms.Controls.ucMenuButton ucMenuButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuBrake;
        private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem engageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualBitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startUserProgramToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAxis0;
        private System.Windows.Forms.Panel panelControls;
        private System.Windows.Forms.Button buttonConnectIpAddress;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsHallsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsInputsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsCurrentToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxAutoDetectSerialPorts;
        private System.Windows.Forms.ToolStripMenuItem eddyBrakeOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eddyBrakeOffToolStripMenuItem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonClearIndexTrigger;
        private System.Windows.Forms.Button buttonArmIndexTrigger;
        private System.Windows.Forms.Label labelCapturedEncoderValue;
        private System.Windows.Forms.ToolStripMenuItem standardTestsToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxSticky;
        private System.Windows.Forms.ToolStripMenuItem followingErrorVsTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signalGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motorPhasesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commandWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homingToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonGoto;
        private PWLib.UserControls.ucDoubleUpDown numericGotoTargetDegs;
        private System.Windows.Forms.ToolStripMenuItem systemCheckToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionVsFollowingErrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequencySweepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphicalTuningToolStripMenuItem;
        private System.Windows.Forms.Button buttonFindHome;
        private System.Windows.Forms.ToolStripMenuItem uploadDownloadDriveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem coggingCompensationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motorFaultInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useNewSerialLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fixNativeUSBPortCommunicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexMarkMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ioControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unwindAbsoluteEncoderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m3ControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oscillationDetectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ecamUtilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem auxCommandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bundleAllRequestsInSingleWriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTSValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSystemCheckToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkDV3ErrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointXPSlewingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAbsoluteEncoderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findNoWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hallSensorOverrideToolStripMenuItem;
        private System.Windows.Forms.Button buttonNewMoveControlWindow;
        private System.Windows.Forms.ToolStripMenuItem userProgramControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ethernetIPSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setNumberOfRetriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setOffsetEncoderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTimeoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limitsAndProtectionsToolStripMenuItem;
    }
}
