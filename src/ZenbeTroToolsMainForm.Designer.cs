namespace AlraDex
{
    partial class ZenbeTroToolsMainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenbeTroToolsMainForm));
            this.buttonStartDeltaTTester = new System.Windows.Forms.Button();
            this.buttonStartComTerminal = new System.Windows.Forms.Button();
            this.buttonStartEfaTester = new System.Windows.Forms.Button();
            this.labelBuildTime = new System.Windows.Forms.Label();
            this.buttonShowLogWindow = new System.Windows.Forms.Button();
            this.buttonEnableLogging = new System.Windows.Forms.Button();
            this.buttonStartSerialLineListener = new System.Windows.Forms.Button();
            this.buttonStartCompax3Tester = new System.Windows.Forms.Button();
            this.buttonStartAmcTester = new System.Windows.Forms.Button();
            this.checkBoxAutoLaunchDeltaTTester = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoLaunchEfaTester = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoLaunchComTerminal = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoLaunchAmcTester = new System.Windows.Forms.CheckBox();
            this.buttonStartSerialInterceptor = new System.Windows.Forms.Button();
            this.checkBoxAutoLaunchSerialInterceptor = new System.Windows.Forms.CheckBox();
            this.buttonStartElmoTester = new System.Windows.Forms.Button();
            this.buttonStartCommPinger = new System.Windows.Forms.Button();
            this.checkBoxAutoLaunchElmoTester = new System.Windows.Forms.CheckBox();
            this.buttonStartDataAnalyzer = new System.Windows.Forms.Button();
            this.checkBoxAutoLaunchDataAnalyzer = new System.Windows.Forms.CheckBox();
            this.buttonStartClockTester = new System.Windows.Forms.Button();
            this.buttonStartMaestroTester = new System.Windows.Forms.Button();
            this.checkBoxAutoLaunchMaestroTester = new System.Windows.Forms.CheckBox();
            this.buttonStartPWBusTester = new System.Windows.Forms.Button();
            this.checkBoxAutoLaunchPWBusTester = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonStartDeltaTTester
            // 
            this.buttonStartDeltaTTester.Location = new System.Drawing.Point(12, 41);
            this.buttonStartDeltaTTester.Name = "buttonStartDeltaTTester";
            this.buttonStartDeltaTTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartDeltaTTester.TabIndex = 1;
            this.buttonStartDeltaTTester.Text = "Start &Delta-T Tester";
            this.buttonStartDeltaTTester.UseVisualStyleBackColor = true;
            this.buttonStartDeltaTTester.Click += new System.EventHandler(this.buttonStartDeltaTTester_Click);
            // 
            // buttonStartComTerminal
            // 
            this.buttonStartComTerminal.Location = new System.Drawing.Point(12, 70);
            this.buttonStartComTerminal.Name = "buttonStartComTerminal";
            this.buttonStartComTerminal.Size = new System.Drawing.Size(156, 23);
            this.buttonStartComTerminal.TabIndex = 2;
            this.buttonStartComTerminal.Text = "Start &ComTerminal";
            this.buttonStartComTerminal.UseVisualStyleBackColor = true;
            this.buttonStartComTerminal.Click += new System.EventHandler(this.buttonStartComTerminal_Click);
            // 
            // buttonStartEfaTester
            // 
            this.buttonStartEfaTester.Location = new System.Drawing.Point(12, 12);
            this.buttonStartEfaTester.Name = "buttonStartEfaTester";
            this.buttonStartEfaTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartEfaTester.TabIndex = 0;
            this.buttonStartEfaTester.Text = "Start E&FA Tester";
            this.buttonStartEfaTester.UseVisualStyleBackColor = true;
            this.buttonStartEfaTester.Click += new System.EventHandler(this.buttonStartEfaTester_Click);
            // 
            // labelBuildTime
            // 
            this.labelBuildTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBuildTime.AutoSize = true;
            this.labelBuildTime.Location = new System.Drawing.Point(9, 454);
            this.labelBuildTime.Name = "labelBuildTime";
            this.labelBuildTime.Size = new System.Drawing.Size(33, 13);
            this.labelBuildTime.TabIndex = 6;
            this.labelBuildTime.Text = "Built: ";
            // 
            // buttonShowLogWindow
            // 
            this.buttonShowLogWindow.Location = new System.Drawing.Point(12, 389);
            this.buttonShowLogWindow.Name = "buttonShowLogWindow";
            this.buttonShowLogWindow.Size = new System.Drawing.Size(156, 23);
            this.buttonShowLogWindow.TabIndex = 4;
            this.buttonShowLogWindow.Text = "Show log window";
            this.buttonShowLogWindow.UseVisualStyleBackColor = true;
            this.buttonShowLogWindow.Click += new System.EventHandler(this.buttonShowLogWindow_Click);
            // 
            // buttonEnableLogging
            // 
            this.buttonEnableLogging.Location = new System.Drawing.Point(12, 418);
            this.buttonEnableLogging.Name = "buttonEnableLogging";
            this.buttonEnableLogging.Size = new System.Drawing.Size(156, 23);
            this.buttonEnableLogging.TabIndex = 5;
            this.buttonEnableLogging.Text = "Enable file logging";
            this.buttonEnableLogging.UseVisualStyleBackColor = true;
            this.buttonEnableLogging.Click += new System.EventHandler(this.buttonEnableLogging_Click);
            // 
            // buttonStartSerialLineListener
            // 
            this.buttonStartSerialLineListener.Location = new System.Drawing.Point(12, 302);
            this.buttonStartSerialLineListener.Name = "buttonStartSerialLineListener";
            this.buttonStartSerialLineListener.Size = new System.Drawing.Size(156, 23);
            this.buttonStartSerialLineListener.TabIndex = 3;
            this.buttonStartSerialLineListener.Text = "Start &Serial Line Listener";
            this.buttonStartSerialLineListener.UseVisualStyleBackColor = true;
            this.buttonStartSerialLineListener.Click += new System.EventHandler(this.buttonStartSerialLineListener_Click);
            // 
            // buttonStartCompax3Tester
            // 
            this.buttonStartCompax3Tester.Location = new System.Drawing.Point(12, 273);
            this.buttonStartCompax3Tester.Name = "buttonStartCompax3Tester";
            this.buttonStartCompax3Tester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartCompax3Tester.TabIndex = 2;
            this.buttonStartCompax3Tester.Text = "Start Compa&x3 Tester";
            this.buttonStartCompax3Tester.UseVisualStyleBackColor = true;
            this.buttonStartCompax3Tester.Click += new System.EventHandler(this.buttonStartCompax3Tester_Click);
            // 
            // buttonStartAmcTester
            // 
            this.buttonStartAmcTester.Location = new System.Drawing.Point(12, 360);
            this.buttonStartAmcTester.Name = "buttonStartAmcTester";
            this.buttonStartAmcTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartAmcTester.TabIndex = 2;
            this.buttonStartAmcTester.Text = "Start AMC Tester";
            this.buttonStartAmcTester.UseVisualStyleBackColor = true;
            this.buttonStartAmcTester.Click += new System.EventHandler(this.buttonStartAmcTester_Click);
            // 
            // checkBoxAutoLaunchDeltaTTester
            // 
            this.checkBoxAutoLaunchDeltaTTester.AutoSize = true;
            this.checkBoxAutoLaunchDeltaTTester.Location = new System.Drawing.Point(174, 45);
            this.checkBoxAutoLaunchDeltaTTester.Name = "checkBoxAutoLaunchDeltaTTester";
            this.checkBoxAutoLaunchDeltaTTester.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchDeltaTTester.TabIndex = 7;
            this.checkBoxAutoLaunchDeltaTTester.Text = "Auto";
            this.checkBoxAutoLaunchDeltaTTester.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchDeltaTTester.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // checkBoxAutoLaunchEfaTester
            // 
            this.checkBoxAutoLaunchEfaTester.AutoSize = true;
            this.checkBoxAutoLaunchEfaTester.Location = new System.Drawing.Point(174, 16);
            this.checkBoxAutoLaunchEfaTester.Name = "checkBoxAutoLaunchEfaTester";
            this.checkBoxAutoLaunchEfaTester.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchEfaTester.TabIndex = 8;
            this.checkBoxAutoLaunchEfaTester.Text = "Auto";
            this.checkBoxAutoLaunchEfaTester.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchEfaTester.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // checkBoxAutoLaunchComTerminal
            // 
            this.checkBoxAutoLaunchComTerminal.AutoSize = true;
            this.checkBoxAutoLaunchComTerminal.Location = new System.Drawing.Point(174, 74);
            this.checkBoxAutoLaunchComTerminal.Name = "checkBoxAutoLaunchComTerminal";
            this.checkBoxAutoLaunchComTerminal.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchComTerminal.TabIndex = 7;
            this.checkBoxAutoLaunchComTerminal.Text = "Auto";
            this.checkBoxAutoLaunchComTerminal.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchComTerminal.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // checkBoxAutoLaunchAmcTester
            // 
            this.checkBoxAutoLaunchAmcTester.AutoSize = true;
            this.checkBoxAutoLaunchAmcTester.Location = new System.Drawing.Point(174, 364);
            this.checkBoxAutoLaunchAmcTester.Name = "checkBoxAutoLaunchAmcTester";
            this.checkBoxAutoLaunchAmcTester.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchAmcTester.TabIndex = 7;
            this.checkBoxAutoLaunchAmcTester.Text = "Auto";
            this.checkBoxAutoLaunchAmcTester.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchAmcTester.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonStartSerialInterceptor
            // 
            this.buttonStartSerialInterceptor.Location = new System.Drawing.Point(12, 215);
            this.buttonStartSerialInterceptor.Name = "buttonStartSerialInterceptor";
            this.buttonStartSerialInterceptor.Size = new System.Drawing.Size(156, 23);
            this.buttonStartSerialInterceptor.TabIndex = 2;
            this.buttonStartSerialInterceptor.Text = "Start Serial Interceptor";
            this.buttonStartSerialInterceptor.UseVisualStyleBackColor = true;
            this.buttonStartSerialInterceptor.Click += new System.EventHandler(this.buttonStartSerialInterceptor_Click);
            // 
            // checkBoxAutoLaunchSerialInterceptor
            // 
            this.checkBoxAutoLaunchSerialInterceptor.AutoSize = true;
            this.checkBoxAutoLaunchSerialInterceptor.Location = new System.Drawing.Point(174, 219);
            this.checkBoxAutoLaunchSerialInterceptor.Name = "checkBoxAutoLaunchSerialInterceptor";
            this.checkBoxAutoLaunchSerialInterceptor.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchSerialInterceptor.TabIndex = 7;
            this.checkBoxAutoLaunchSerialInterceptor.Text = "Auto";
            this.checkBoxAutoLaunchSerialInterceptor.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchSerialInterceptor.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonStartElmoTester
            // 
            this.buttonStartElmoTester.Location = new System.Drawing.Point(12, 99);
            this.buttonStartElmoTester.Name = "buttonStartElmoTester";
            this.buttonStartElmoTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartElmoTester.TabIndex = 2;
            this.buttonStartElmoTester.Text = "Start &Elmo Tester";
            this.buttonStartElmoTester.UseVisualStyleBackColor = true;
            this.buttonStartElmoTester.Click += new System.EventHandler(this.buttonStartElmoTester_Click);
            // 
            // buttonStartCommPinger
            // 
            this.buttonStartCommPinger.Location = new System.Drawing.Point(12, 331);
            this.buttonStartCommPinger.Name = "buttonStartCommPinger";
            this.buttonStartCommPinger.Size = new System.Drawing.Size(156, 23);
            this.buttonStartCommPinger.TabIndex = 3;
            this.buttonStartCommPinger.Text = "Start Comm Pinger";
            this.buttonStartCommPinger.UseVisualStyleBackColor = true;
            this.buttonStartCommPinger.Click += new System.EventHandler(this.buttonStartCommPinger_Click);
            // 
            // checkBoxAutoLaunchElmoTester
            // 
            this.checkBoxAutoLaunchElmoTester.AutoSize = true;
            this.checkBoxAutoLaunchElmoTester.Location = new System.Drawing.Point(174, 103);
            this.checkBoxAutoLaunchElmoTester.Name = "checkBoxAutoLaunchElmoTester";
            this.checkBoxAutoLaunchElmoTester.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchElmoTester.TabIndex = 9;
            this.checkBoxAutoLaunchElmoTester.Text = "Auto";
            this.checkBoxAutoLaunchElmoTester.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchElmoTester.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonStartDataAnalyzer
            // 
            this.buttonStartDataAnalyzer.Location = new System.Drawing.Point(12, 186);
            this.buttonStartDataAnalyzer.Name = "buttonStartDataAnalyzer";
            this.buttonStartDataAnalyzer.Size = new System.Drawing.Size(156, 23);
            this.buttonStartDataAnalyzer.TabIndex = 2;
            this.buttonStartDataAnalyzer.Text = "Start D&ataAnalyzer";
            this.buttonStartDataAnalyzer.UseVisualStyleBackColor = true;
            this.buttonStartDataAnalyzer.Click += new System.EventHandler(this.buttonStartDataAnalyzer_Click);
            // 
            // checkBoxAutoLaunchDataAnalyzer
            // 
            this.checkBoxAutoLaunchDataAnalyzer.AutoSize = true;
            this.checkBoxAutoLaunchDataAnalyzer.Location = new System.Drawing.Point(174, 190);
            this.checkBoxAutoLaunchDataAnalyzer.Name = "checkBoxAutoLaunchDataAnalyzer";
            this.checkBoxAutoLaunchDataAnalyzer.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchDataAnalyzer.TabIndex = 10;
            this.checkBoxAutoLaunchDataAnalyzer.Text = "Auto";
            this.checkBoxAutoLaunchDataAnalyzer.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchDataAnalyzer.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonStartClockTester
            // 
            this.buttonStartClockTester.Location = new System.Drawing.Point(12, 244);
            this.buttonStartClockTester.Name = "buttonStartClockTester";
            this.buttonStartClockTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartClockTester.TabIndex = 2;
            this.buttonStartClockTester.Text = "Start Clock Tester";
            this.buttonStartClockTester.UseVisualStyleBackColor = true;
            this.buttonStartClockTester.Click += new System.EventHandler(this.buttonStartClockTester_Click);
            // 
            // buttonStartMaestroTester
            // 
            this.buttonStartMaestroTester.Location = new System.Drawing.Point(12, 128);
            this.buttonStartMaestroTester.Name = "buttonStartMaestroTester";
            this.buttonStartMaestroTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartMaestroTester.TabIndex = 2;
            this.buttonStartMaestroTester.Text = "Start &Maestro Tester";
            this.buttonStartMaestroTester.UseVisualStyleBackColor = true;
            this.buttonStartMaestroTester.Click += new System.EventHandler(this.buttonStartMaestroTester_Click);
            // 
            // checkBoxAutoLaunchMaestroTester
            // 
            this.checkBoxAutoLaunchMaestroTester.AutoSize = true;
            this.checkBoxAutoLaunchMaestroTester.Location = new System.Drawing.Point(174, 132);
            this.checkBoxAutoLaunchMaestroTester.Name = "checkBoxAutoLaunchMaestroTester";
            this.checkBoxAutoLaunchMaestroTester.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchMaestroTester.TabIndex = 9;
            this.checkBoxAutoLaunchMaestroTester.Text = "Auto";
            this.checkBoxAutoLaunchMaestroTester.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchMaestroTester.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonStartPWBusTester
            // 
            this.buttonStartPWBusTester.Location = new System.Drawing.Point(12, 157);
            this.buttonStartPWBusTester.Name = "buttonStartPWBusTester";
            this.buttonStartPWBusTester.Size = new System.Drawing.Size(156, 23);
            this.buttonStartPWBusTester.TabIndex = 2;
            this.buttonStartPWBusTester.Text = "Start P&WBus Tester";
            this.buttonStartPWBusTester.UseVisualStyleBackColor = true;
            this.buttonStartPWBusTester.Click += new System.EventHandler(this.buttonStartPWBusTester_Click);
            // 
            // checkBoxAutoLaunchPWBusTester
            // 
            this.checkBoxAutoLaunchPWBusTester.AutoSize = true;
            this.checkBoxAutoLaunchPWBusTester.Location = new System.Drawing.Point(174, 161);
            this.checkBoxAutoLaunchPWBusTester.Name = "checkBoxAutoLaunchPWBusTester";
            this.checkBoxAutoLaunchPWBusTester.Size = new System.Drawing.Size(48, 17);
            this.checkBoxAutoLaunchPWBusTester.TabIndex = 9;
            this.checkBoxAutoLaunchPWBusTester.Text = "Auto";
            this.checkBoxAutoLaunchPWBusTester.UseVisualStyleBackColor = true;
            this.checkBoxAutoLaunchPWBusTester.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // ZenbeTroToolsMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(228, 476);
            this.Controls.Add(this.checkBoxAutoLaunchDataAnalyzer);
            this.Controls.Add(this.checkBoxAutoLaunchPWBusTester);
            this.Controls.Add(this.checkBoxAutoLaunchMaestroTester);
            this.Controls.Add(this.checkBoxAutoLaunchElmoTester);
            this.Controls.Add(this.checkBoxAutoLaunchEfaTester);
            this.Controls.Add(this.checkBoxAutoLaunchSerialInterceptor);
            this.Controls.Add(this.checkBoxAutoLaunchAmcTester);
            this.Controls.Add(this.checkBoxAutoLaunchComTerminal);
            this.Controls.Add(this.checkBoxAutoLaunchDeltaTTester);
            this.Controls.Add(this.labelBuildTime);
            this.Controls.Add(this.buttonEnableLogging);
            this.Controls.Add(this.buttonShowLogWindow);
            this.Controls.Add(this.buttonStartCommPinger);
            this.Controls.Add(this.buttonStartSerialLineListener);
            this.Controls.Add(this.buttonStartCompax3Tester);
            this.Controls.Add(this.buttonStartClockTester);
            this.Controls.Add(this.buttonStartSerialInterceptor);
            this.Controls.Add(this.buttonStartDataAnalyzer);
            this.Controls.Add(this.buttonStartPWBusTester);
            this.Controls.Add(this.buttonStartMaestroTester);
            this.Controls.Add(this.buttonStartElmoTester);
            this.Controls.Add(this.buttonStartAmcTester);
            this.Controls.Add(this.buttonStartComTerminal);
            this.Controls.Add(this.buttonStartEfaTester);
            this.Controls.Add(this.buttonStartDeltaTTester);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ZenbeTroToolsMainForm";
            this.Text = "ZenbeTro Tools";
            this.Shown += new System.EventHandler(this.ZenbeTroToolsMainForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonStartDeltaTTester;
        private System.Windows.Forms.Button buttonStartComTerminal;
        private System.Windows.Forms.Button buttonStartEfaTester;
        private System.Windows.Forms.Label labelBuildTime;
        private System.Windows.Forms.Button buttonShowLogWindow;
        private System.Windows.Forms.Button buttonEnableLogging;
        private System.Windows.Forms.Button buttonStartSerialLineListener;
        private System.Windows.Forms.Button buttonStartCompax3Tester;
        private System.Windows.Forms.Button buttonStartAmcTester;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchDeltaTTester;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchEfaTester;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchComTerminal;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchAmcTester;
        private System.Windows.Forms.Button buttonStartSerialInterceptor;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchSerialInterceptor;
        private System.Windows.Forms.Button buttonStartElmoTester;
        private System.Windows.Forms.Button buttonStartCommPinger;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchElmoTester;
        private System.Windows.Forms.Button buttonStartDataAnalyzer;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchDataAnalyzer;
        private System.Windows.Forms.Button buttonStartClockTester;
        private System.Windows.Forms.Button buttonStartMaestroTester;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchMaestroTester;
        private System.Windows.Forms.Button buttonStartPWBusTester;
        private System.Windows.Forms.CheckBox checkBoxAutoLaunchPWBusTester;
    }
}
