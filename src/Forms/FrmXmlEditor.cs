using System;
using System.Data;
using System.Windows.Forms;

namespace Scan2PDF
{
	// Settings > Scan Path: each row is a category's name and the folder its PDFs go to. Rows are
	// added in the last line and removed with the Delete key; Save writes them to the categories file.
	public partial class FrmXmlEditor
	{
		private void FrmXmlEditor_Load(object sender, EventArgs e)
		{
			GrdCategories.DataSource = MdlXml.LoadCategories();
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			GrdCategories.EndEdit();
			this.BindingContext[GrdCategories.DataSource].EndCurrentEdit();
			MdlXml.SaveCategories((DataTable)GrdCategories.DataSource);
			this.Close();
		}

		// A closed editor is disposed, so that the next one opened is made anew from the file.
		private void FrmXmlEditor_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Dispose();
		}
	}
}
