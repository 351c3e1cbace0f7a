/*
 * Handles the main window's events. Loading fills the category list from MdlXml. Scan makes a
 * temporary folder and shows the first picture the TWAIN form writes there. Save turns
 * MdlScan.PixNames into one PDF in the chosen category's folder, then resets for the next scan.
 * MdlScan.TmpPath is the state Scan relies on: it is only built when empty, so later scans reuse
 * the same folder until something else clears it.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml.xmp;
using System.IO;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Scan2PDF
{
	public partial class FrmMain
	{
		private void FrmMain_Load(object sender, EventArgs e)
		{
			// Clearing first keeps a reload, such as the one after the path editor closes, from
			// adding each name twice.
			CmbCategories.Items.Clear();
			CmbCategories.Items.AddRange(MdlXml.GetNames());
		}

		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// End the application
			ProjectData.EndApp();
		}

		private void BtnScan_Click(System.Object sender, System.EventArgs e)
		{
			string Today;
			Today = Conversions.ToString(DateAndTime.Day(DateAndTime.Now));
			if (MdlScan.TmpPath == "")
			{
				MdlScan.TmpPath = Application.StartupPath + "\\Temp\\" + Conversions.ToString(DateAndTime.Year(DateAndTime.Now)) + Conversions.ToString(DateAndTime.Month(DateAndTime.Now)) + Today + Conversions.ToString(DateAndTime.Hour(DateAndTime.Now)) + Conversions.ToString(DateAndTime.Minute(DateAndTime.Now)) + Conversions.ToString(DateAndTime.Second(DateAndTime.Now)) + "\\";
			}

			System.IO.Directory.CreateDirectory(MdlScan.TmpPath);

			string FirstPix;
			// ScanIt's result is joined to TmpPath below, so it is a name inside that folder
			// rather than a full path.
			FirstPix = My.MyProject.Forms.TwainHandler.ScanIt(MdlScan.TmpPath);

			MdlScan.ShowScannedPix(MdlScan.TmpPath + FirstPix, this);
		}

		private void BtnSavePdf_Click(System.Object sender, System.EventArgs e)
		{
			string Today;
			Today = Conversions.ToString(DateAndTime.Day(DateAndTime.Now));
			// Each part is padded to two digits, for example hour 9 becomes "09", so every name
			// has the same fixed width.
			if (Today.Length == 1)
			{
				Today = "0" + Today;
			}
			string ThisMonth;
			ThisMonth = Conversions.ToString(DateAndTime.Month(DateAndTime.Now));
			if (ThisMonth.Length == 1)
			{
				ThisMonth = "0" + ThisMonth;
			}
			string Hour;
			Hour = Conversions.ToString(DateAndTime.Hour(DateAndTime.Now));
			if (Hour.Length == 1)
			{
				Hour = "0" + Hour;
			}
			string Second;
			Second = Conversions.ToString(DateAndTime.Second(DateAndTime.Now));
			if (Second.Length == 1)
			{
				Second = "0" + Second;
			}
			string MyMinute;
			MyMinute = Conversions.ToString(DateAndTime.Minute(DateAndTime.Now));
			if (MyMinute.Length == 1)
			{
				MyMinute = "0" + MyMinute;
			}
			string FileNamePath;

			// The folder comes from the selected category's text and is created if missing, so the
			// PDF write has a target.
			FileNamePath = MdlXml.GetPathByName(CmbCategories.Text);
			if (!My.MyProject.Computer.FileSystem.DirectoryExists(FileNamePath))
			{
				My.MyProject.Computer.FileSystem.CreateDirectory(FileNamePath);
			}
			// The name takes the shape Scan_YYYY-MM-DD_HH-MM-SS.pdf.
			FileNamePath = FileNamePath + "\\Scan_" + Conversions.ToString(DateAndTime.Year(DateAndTime.Now)) + "-" + ThisMonth + "-" + Today + "_" + Hour + "-" + MyMinute + "-" + Second + ".pdf";

			checked
			{
				// Val reads the leading number of the text ("575px" gives 575, "abc" gives 0); the
				// checked cast throws OverflowException if the rounded value exceeds the int
				// range.
				MdlPdf.SaveToPdf(FileNamePath, MdlScan.PixNames, (int)Math.Round(Conversion.Val(TxtWidth.Text)), (int)Math.Round(Conversion.Val(TxtHeight.Text)));
			}
			// Runs only after SaveToPdf returns; an exception there skips this reset.
			MdlScan.PrepareToNextScan(this);
		}

		private void TestScan1()
		{
			Document document = new Document(PageSize.A4, 10, 10, 10, 20); // left, right, top, bottom margins
			//passing a FileStream to the PdfWriter constructor means
			//the PDF will be written to the file immediately, hence less memory usage
			PdfWriter.GetInstance(document, new FileStream("q1.pdf", FileMode.Create));
			document.Open();

			document.Add(new Paragraph("Jpg"));

			document.Close();
		}
		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			MdlScan.PrepareToNextScan(this);
		}

		private void ScanPathToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the editor closes, so the reload below runs only afterwards.
			My.MyProject.Forms.FrmXmlEditor.ShowDialog();
			// The list offers what the editor saved.
			FrmMain_Load(sender, e);
		}

	

		private void AboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			string S = "Scan 2 PDF" + Constants.vbCrLf + Constants.vbCrLf + "By Jordan Example" + Constants.vbCrLf + Constants.vbCrLf + "Ver: " + Application.ProductVersion;
			Interaction.MsgBox(S, MsgBoxStyle.OkOnly, null);
		}
	}
}
