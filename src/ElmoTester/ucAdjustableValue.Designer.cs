using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
	partial class ucAdjustableValue
	{
		private TableLayoutPanel tableLayoutPanel1;
		private Button buttonMinus50pct;
		private Button buttonPlus50pct;
		private Button buttonPlus10pct;
		private Label labelValue;
		private Button buttonMinus10pct;
		private Button buttonPlus1pct;
		private Button buttonMinus1pct;
		private Button buttonMenu;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem setZeroToolStripMenuItem;
		private ToolStripMenuItem setValueToolStripMenuItem;
		private ToolStripMenuItem historyToolStripMenuItem;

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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.buttonMinus50pct = new Button();
			this.buttonPlus50pct = new Button();
			this.buttonPlus10pct = new Button();
			this.buttonPlus1pct = new Button();
			this.labelValue = new Label();
			this.buttonMinus10pct = new Button();
			this.buttonMinus1pct = new Button();
			this.buttonMenu = new Button();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.setZeroToolStripMenuItem = new ToolStripMenuItem();
			this.setValueToolStripMenuItem = new ToolStripMenuItem();
			this.historyToolStripMenuItem = new ToolStripMenuItem();
			this.tableLayoutPanel1.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 8;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.buttonMinus50pct, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonPlus50pct, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonPlus10pct, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonPlus1pct, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelValue, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonMinus10pct, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonMinus1pct, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonMenu, 7, 0);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(356, 23);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// buttonMinus50pct
			// 
			this.buttonMinus50pct.Location = new Point(0, 0);
			this.buttonMinus50pct.Margin = new Padding(0);
			this.buttonMinus50pct.Name = "buttonMinus50pct";
			this.buttonMinus50pct.Size = new Size(40, 23);
			this.buttonMinus50pct.TabIndex = 1;
			this.buttonMinus50pct.Text = "<<<";
			this.buttonMinus50pct.UseVisualStyleBackColor = true;
			this.buttonMinus50pct.Click += new EventHandler(this.buttonMinus50pct_Click);
			// 
			// buttonPlus50pct
			// 
			this.buttonPlus50pct.Location = new Point(276, 0);
			this.buttonPlus50pct.Margin = new Padding(0);
			this.buttonPlus50pct.Name = "buttonPlus50pct";
			this.buttonPlus50pct.Size = new Size(40, 23);
			this.buttonPlus50pct.TabIndex = 1;
			this.buttonPlus50pct.Text = ">>>";
			this.buttonPlus50pct.UseVisualStyleBackColor = true;
			this.buttonPlus50pct.Click += new EventHandler(this.buttonPlus50pct_Click);
			// 
			// buttonPlus10pct
			// 
			this.buttonPlus10pct.Location = new Point(236, 0);
			this.buttonPlus10pct.Margin = new Padding(0);
			this.buttonPlus10pct.Name = "buttonPlus10pct";
			this.buttonPlus10pct.Size = new Size(40, 23);
			this.buttonPlus10pct.TabIndex = 1;
			this.buttonPlus10pct.Text = ">>";
			this.buttonPlus10pct.UseVisualStyleBackColor = true;
			this.buttonPlus10pct.Click += new EventHandler(this.buttonPlus10pct_Click);
			// 
			// buttonPlus1pct
			// 
			this.buttonPlus1pct.Location = new Point(196, 0);
			this.buttonPlus1pct.Margin = new Padding(0);
			this.buttonPlus1pct.Name = "buttonPlus1pct";
			this.buttonPlus1pct.Size = new Size(40, 23);
			this.buttonPlus1pct.TabIndex = 1;
			this.buttonPlus1pct.Text = ">";
			this.buttonPlus1pct.UseVisualStyleBackColor = true;
			this.buttonPlus1pct.Click += new EventHandler(this.buttonPlus1pct_Click);
			// 
			// labelValue
			// 
			this.labelValue.Anchor = AnchorStyles.None;
			this.labelValue.BorderStyle = BorderStyle.FixedSingle;
			this.labelValue.Location = new Point(123, 0);
			this.labelValue.Name = "labelValue";
			this.labelValue.Size = new Size(70, 23);
			this.labelValue.TabIndex = 0;
			this.labelValue.Text = "0.0000234";
			this.labelValue.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonMinus10pct
			// 
			this.buttonMinus10pct.Location = new Point(40, 0);
			this.buttonMinus10pct.Margin = new Padding(0);
			this.buttonMinus10pct.Name = "buttonMinus10pct";
			this.buttonMinus10pct.Size = new Size(40, 23);
			this.buttonMinus10pct.TabIndex = 1;
			this.buttonMinus10pct.Text = "<<";
			this.buttonMinus10pct.UseVisualStyleBackColor = true;
			this.buttonMinus10pct.Click += new EventHandler(this.buttonMinus10pct_Click);
			// 
			// buttonMinus1pct
			// 
			this.buttonMinus1pct.Location = new Point(80, 0);
			this.buttonMinus1pct.Margin = new Padding(0);
			this.buttonMinus1pct.Name = "buttonMinus1pct";
			this.buttonMinus1pct.Size = new Size(40, 23);
			this.buttonMinus1pct.TabIndex = 1;
			this.buttonMinus1pct.Text = "<";
			this.buttonMinus1pct.UseVisualStyleBackColor = true;
			this.buttonMinus1pct.Click += new EventHandler(this.buttonMinus1pct_Click);
			// 
			// buttonMenu
			// 
			this.buttonMenu.Location = new Point(316, 0);
			this.buttonMenu.Margin = new Padding(0);
			this.buttonMenu.Name = "buttonMenu";
			this.buttonMenu.Size = new Size(40, 23);
			this.buttonMenu.TabIndex = 1;
			this.buttonMenu.Text = "...";
			this.buttonMenu.UseVisualStyleBackColor = true;
			this.buttonMenu.Click += new EventHandler(this.buttonMenu_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new ToolStripItem[] {
				this.setZeroToolStripMenuItem,
				this.setValueToolStripMenuItem,
				this.historyToolStripMenuItem});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new Size(153, 92);
			// 
			// setZeroToolStripMenuItem
			// 
			this.setZeroToolStripMenuItem.Name = "setZeroToolStripMenuItem";
			this.setZeroToolStripMenuItem.Size = new Size(152, 22);
			this.setZeroToolStripMenuItem.Text = "Set Zero";
			this.setZeroToolStripMenuItem.Click += new EventHandler(this.setZeroToolStripMenuItem_Click);
			// 
			// setValueToolStripMenuItem
			// 
			this.setValueToolStripMenuItem.Name = "setValueToolStripMenuItem";
			this.setValueToolStripMenuItem.Size = new Size(152, 22);
			this.setValueToolStripMenuItem.Text = "Set Value";
			this.setValueToolStripMenuItem.Click += new EventHandler(this.setValueToolStripMenuItem_Click);
			// 
			// historyToolStripMenuItem
			// 
			this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
			this.historyToolStripMenuItem.Size = new Size(152, 22);
			this.historyToolStripMenuItem.Text = "History";
			this.historyToolStripMenuItem.Click += new EventHandler(this.historyToolStripMenuItem_Click);
			// 
			// ucAdjustableValue
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ucAdjustableValue";
			this.Size = new Size(356, 24);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
