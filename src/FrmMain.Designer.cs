using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Scan2PDF
{
	[DesignerGenerated]
	public partial class FrmMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		public FrmMain()
		{
			this.Load += new System.EventHandler(this.FrmMain_Load);
			InitializeComponent();
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.MenuStrip1 = new MenuStrip();
			this.FileToolStripMenuItem = new ToolStripMenuItem();
			this.ExitToolStripMenuItem = new ToolStripMenuItem();
			this.SettingsToolStripMenuItem = new ToolStripMenuItem();
			this.ScanPathToolStripMenuItem = new ToolStripMenuItem();
			this.HelpToolStripMenuItem = new ToolStripMenuItem();
			this.AboutToolStripMenuItem = new ToolStripMenuItem();
			this.StatusStrip1 = new StatusStrip();
			this.ToolStripStatusLabel1 = new ToolStripStatusLabel();
			this.ToolStripProgressBar1 = new ToolStripProgressBar();
			this.FolderBrowserDialog1 = new FolderBrowserDialog();
			this.BtnScan = new System.Windows.Forms.Button();
			this.BtnSavePdf = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.TxtHeight = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.TxtWidth = new System.Windows.Forms.TextBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.CmbCategories = new System.Windows.Forms.ComboBox();
			this.MenuStrip1.SuspendLayout();
			this.StatusStrip1.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			//MenuStrip1
			//
			this.MenuStrip1.GripStyle = ToolStripGripStyle.Visible;
			this.MenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.FileToolStripMenuItem,
				this.SettingsToolStripMenuItem,
				this.HelpToolStripMenuItem
			});
			this.MenuStrip1.Location = new Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.RenderMode = ToolStripRenderMode.Professional;
			this.MenuStrip1.Size = new Size(767, 24);
			this.MenuStrip1.TabIndex = 0;
			this.MenuStrip1.Text = "MenuStrip1";
			//
			//FileToolStripMenuItem
			//
			this.FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.ExitToolStripMenuItem });
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new Size(37, 20);
			this.FileToolStripMenuItem.Text = "File";
			//
			//ExitToolStripMenuItem
			//
			this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
			this.ExitToolStripMenuItem.Size = new Size(92, 22);
			this.ExitToolStripMenuItem.Text = "Exit";
			//
			//SettingsToolStripMenuItem
			//
			this.SettingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.ScanPathToolStripMenuItem });
			this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
			this.SettingsToolStripMenuItem.Size = new Size(61, 20);
			this.SettingsToolStripMenuItem.Text = "Settings";
			//
			//ScanPathToolStripMenuItem
			//
			this.ScanPathToolStripMenuItem.Name = "ScanPathToolStripMenuItem";
			this.ScanPathToolStripMenuItem.Size = new Size(126, 22);
			this.ScanPathToolStripMenuItem.Text = "Scan Path";
			//
			//HelpToolStripMenuItem
			//
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.AboutToolStripMenuItem });
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Size = new Size(44, 20);
			this.HelpToolStripMenuItem.Text = "Help";
			//
			//AboutToolStripMenuItem
			//
			this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			this.AboutToolStripMenuItem.Size = new Size(152, 22);
			this.AboutToolStripMenuItem.Text = "About";
			//
			//StatusStrip1
			//
			this.StatusStrip1.Items.AddRange(new ToolStripItem[] {
				this.ToolStripStatusLabel1,
				this.ToolStripProgressBar1
			});
			this.StatusStrip1.Location = new Point(0, 230);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new Size(767, 22);
			this.StatusStrip1.TabIndex = 1;
			this.StatusStrip1.Text = "StatusStrip1";
			//
			//ToolStripStatusLabel1
			//
			this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
			this.ToolStripStatusLabel1.Size = new Size(42, 17);
			this.ToolStripStatusLabel1.Text = "Status:";
			//
			//ToolStripProgressBar1
			//
			this.ToolStripProgressBar1.Name = "ToolStripProgressBar1";
			this.ToolStripProgressBar1.Size = new Size(100, 16);
			//
			//BtnScan
			//
			this.BtnScan.Location = new Point(16, 35);
			this.BtnScan.Name = "BtnScan";
			this.BtnScan.Size = new Size(75, 23);
			this.BtnScan.TabIndex = 2;
			this.BtnScan.Text = "Scan";
			this.BtnScan.UseVisualStyleBackColor = true;
			//
			//BtnSavePdf
			//
			this.BtnSavePdf.Location = new Point(110, 35);
			this.BtnSavePdf.Name = "BtnSavePdf";
			this.BtnSavePdf.Size = new Size(75, 23);
			this.BtnSavePdf.TabIndex = 3;
			this.BtnSavePdf.Text = "Save";
			this.BtnSavePdf.UseVisualStyleBackColor = true;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.TxtHeight);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.TxtWidth);
			this.GroupBox1.Location = new Point(496, 45);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(259, 85);
			this.GroupBox1.TabIndex = 9;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Scale";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(135, 27);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(38, 13);
			this.Label2.TabIndex = 14;
			this.Label2.Text = "Height";
			//
			//TxtHeight
			//
			this.TxtHeight.Location = new Point(138, 43);
			this.TxtHeight.Name = "TxtHeight";
			this.TxtHeight.Size = new Size(100, 20);
			this.TxtHeight.TabIndex = 13;
			this.TxtHeight.Text = "825";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new Point(18, 27);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(35, 13);
			this.Label1.TabIndex = 12;
			this.Label1.Text = "Width";
			//
			//TxtWidth
			//
			this.TxtWidth.Location = new Point(21, 43);
			this.TxtWidth.Name = "TxtWidth";
			this.TxtWidth.Size = new Size(100, 20);
			this.TxtWidth.TabIndex = 11;
			this.TxtWidth.Text = "575";
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.CmbCategories);
			this.GroupBox2.Controls.Add(this.BtnScan);
			this.GroupBox2.Controls.Add(this.BtnSavePdf);
			this.GroupBox2.Location = new Point(28, 50);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new Size(462, 80);
			this.GroupBox2.TabIndex = 10;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Control";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new Point(202, 19);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(49, 13);
			this.Label3.TabIndex = 5;
			this.Label3.Text = "Category";
			//
			//CmbCategories
			//
			this.CmbCategories.FormattingEnabled = true;
			this.CmbCategories.Location = new Point(205, 35);
			this.CmbCategories.Name = "CmbCategories";
			this.CmbCategories.Size = new Size(239, 21);
			this.CmbCategories.Sorted = true;
			this.CmbCategories.TabIndex = 4;
			//
			//FrmMain
			//
			this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new Size(767, 252);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.StatusStrip1);
			this.Controls.Add(this.MenuStrip1);
			this.MainMenuStrip = this.MenuStrip1;
			this.Name = "FrmMain";
			this.Text = "Scan to PDF";
			this.WindowState = FormWindowState.Maximized;
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.StatusStrip1.ResumeLayout(false);
			this.StatusStrip1.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual MenuStrip MenuStrip1 {
			get { return _MenuStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MenuStrip1 = value; }
		}
		private MenuStrip _MenuStrip1;

		internal virtual ToolStripMenuItem FileToolStripMenuItem {
			get { return _FileToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem = value; }
		}
		private ToolStripMenuItem _FileToolStripMenuItem;

		internal virtual ToolStripMenuItem ExitToolStripMenuItem {
			get { return _ExitToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = this.ExitToolStripMenuItem_Click;

				if (_ExitToolStripMenuItem != null)
				{
					_ExitToolStripMenuItem.Click -= value_Click;
				}
				_ExitToolStripMenuItem = value;
				if (_ExitToolStripMenuItem != null)
				{
					_ExitToolStripMenuItem.Click += value_Click;
				}
			}
		}
		private ToolStripMenuItem _ExitToolStripMenuItem;

		internal virtual StatusStrip StatusStrip1 {
			get { return _StatusStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _StatusStrip1 = value; }
		}
		private StatusStrip _StatusStrip1;

		internal virtual FolderBrowserDialog FolderBrowserDialog1 {
			get { return _FolderBrowserDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FolderBrowserDialog1 = value; }
		}
		private FolderBrowserDialog _FolderBrowserDialog1;

		internal virtual System.Windows.Forms.Button BtnScan {
			get { return _BtnScan; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = this.BtnScan_Click;

				if (_BtnScan != null)
				{
					_BtnScan.Click -= value_Click;
				}
				_BtnScan = value;
				if (_BtnScan != null)
				{
					_BtnScan.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _BtnScan;

		internal virtual ToolStripMenuItem SettingsToolStripMenuItem {
			get { return _SettingsToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _SettingsToolStripMenuItem = value; }
		}
		private ToolStripMenuItem _SettingsToolStripMenuItem;

		internal virtual System.Windows.Forms.Button BtnSavePdf {
			get { return _BtnSavePdf; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = this.BtnSavePdf_Click;

				if (_BtnSavePdf != null)
				{
					_BtnSavePdf.Click -= value_Click;
				}
				_BtnSavePdf = value;
				if (_BtnSavePdf != null)
				{
					_BtnSavePdf.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _BtnSavePdf;

		internal virtual System.Windows.Forms.GroupBox GroupBox1 {
			get { return _GroupBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox1 = value; }
		}
		private System.Windows.Forms.GroupBox _GroupBox1;

		internal virtual System.Windows.Forms.Label Label2 {
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private System.Windows.Forms.Label _Label2;

		internal virtual System.Windows.Forms.TextBox TxtHeight {
			get { return _TxtHeight; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtHeight = value; }
		}
		private System.Windows.Forms.TextBox _TxtHeight;

		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.TextBox TxtWidth {
			get { return _TxtWidth; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtWidth = value; }
		}
		private System.Windows.Forms.TextBox _TxtWidth;

		internal virtual System.Windows.Forms.GroupBox GroupBox2 {
			get { return _GroupBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox2 = value; }
		}
		private System.Windows.Forms.GroupBox _GroupBox2;

		internal virtual System.Windows.Forms.Label Label3 {
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		private System.Windows.Forms.Label _Label3;

		internal virtual System.Windows.Forms.ComboBox CmbCategories {
			get { return _CmbCategories; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _CmbCategories = value; }
		}
		private System.Windows.Forms.ComboBox _CmbCategories;

		internal virtual ToolStripStatusLabel ToolStripStatusLabel1 {
			get { return _ToolStripStatusLabel1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripStatusLabel1 = value; }
		}
		private ToolStripStatusLabel _ToolStripStatusLabel1;

		internal virtual ToolStripProgressBar ToolStripProgressBar1 {
			get { return _ToolStripProgressBar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripProgressBar1 = value; }
		}
		private ToolStripProgressBar _ToolStripProgressBar1;

		internal virtual ToolStripMenuItem HelpToolStripMenuItem {
			get { return _HelpToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _HelpToolStripMenuItem = value; }
		}
		private ToolStripMenuItem _HelpToolStripMenuItem;

		internal virtual ToolStripMenuItem AboutToolStripMenuItem {
			get { return _AboutToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = this.AboutToolStripMenuItem_Click;

				if (_AboutToolStripMenuItem != null)
				{
					_AboutToolStripMenuItem.Click -= value_Click;
				}
				_AboutToolStripMenuItem = value;
				if (_AboutToolStripMenuItem != null)
				{
					_AboutToolStripMenuItem.Click += value_Click;
				}
			}
		}
		private ToolStripMenuItem _AboutToolStripMenuItem;

		internal virtual ToolStripMenuItem ScanPathToolStripMenuItem {
			get { return _ScanPathToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value_Click = this.ScanPathToolStripMenuItem_Click;

				if (_ScanPathToolStripMenuItem != null)
				{
					_ScanPathToolStripMenuItem.Click -= value_Click;
				}
				_ScanPathToolStripMenuItem = value;
				if (_ScanPathToolStripMenuItem != null)
				{
					_ScanPathToolStripMenuItem.Click += value_Click;
				}
			}
		}
		private ToolStripMenuItem _ScanPathToolStripMenuItem;
	}

}
