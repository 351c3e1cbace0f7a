using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace Scan2PDF
{
	public partial class FrmXmlEditor : System.Windows.Forms.Form
	{
		public FrmXmlEditor()
		{
			this.Load += new System.EventHandler(this.FrmXmlEditor_Load);
			this.FormClosed += new FormClosedEventHandler(this.FrmXmlEditor_FormClosed);
			InitializeComponent();
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.GrdCategories = new DataGridView();
			this.BtnSave = new Button();
			((System.ComponentModel.ISupportInitialize)this.GrdCategories).BeginInit();
			this.SuspendLayout();
			//
			//GrdCategories
			//
			this.GrdCategories.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.GrdCategories.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.GrdCategories.Location = new Point(12, 12);
			this.GrdCategories.Name = "GrdCategories";
			this.GrdCategories.Size = new Size(460, 200);
			this.GrdCategories.TabIndex = 0;
			//
			//BtnSave
			//
			this.BtnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BtnSave.Location = new Point(397, 222);
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new Size(75, 23);
			this.BtnSave.TabIndex = 1;
			this.BtnSave.Text = "Save";
			this.BtnSave.UseVisualStyleBackColor = true;
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			//
			//FrmXmlEditor
			//
			this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 257);
			this.Controls.Add(this.GrdCategories);
			this.Controls.Add(this.BtnSave);
			this.Name = "FrmXmlEditor";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Scan Path";
			((System.ComponentModel.ISupportInitialize)this.GrdCategories).EndInit();
			this.ResumeLayout(false);
		}
		internal DataGridView GrdCategories;
		internal Button BtnSave;
	}
}
