/*
 * Drives FrmMain through its own buttons and menu items, then checks the PictureBoxes on the form,
 * MdlScan's page list and temp path, the saved PDF, and the category lookup. Each test gets a
 * newly shown form and an emptied Feed. Dispose resets scan state, restores the category XML and
 * deletes the Temp folder, so the tests can run in any order.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace Scan2PDF.Tests
{
    // FrmMain as the program shows it, with the real My.MyProject forms and the TWAIN stand-in's feeder.
    public class FrmMainTests : IDisposable
    {
        /// <summary>
        /// Read once per test so that Dispose can write back what EditCategories overwrites.
        /// </summary>
        private readonly string mCategories = File.ReadAllText(MdlXml.XmlPath);
        private readonly FrmMain mForm = new FrmMain();

        public FrmMainTests()
        {
            // Drops sheets queued by an earlier test, so a scan click only sees this test's
            // sheets.
            Feed.Reset();
            mForm.Show();
        }

        public void Dispose()
        {
            MdlScan.PrepareToNextScan(mForm);
            mForm.Dispose();
            File.WriteAllText(MdlXml.XmlPath, mCategories);
            // Page images are left under Temp beside the executable, and the recursive delete
            // clears them.
            string pages = Path.Combine(Application.StartupPath, "Temp");
            if (Directory.Exists(pages)) Directory.Delete(pages, true);
        }

        private PictureBox[] Pages
        {
            // Each scanned page is a PictureBox placed directly on the form, so counting them
            // counts pages.
            get { return mForm.Controls.OfType<PictureBox>().ToArray(); }
        }

        private void Scan(int sheets)
        {
            for (int n = 1; n <= sheets; n++)
            {
                // Sheet n is n*100 wide, so Scan(2) queues a 100-wide sheet and scans it, then a
                // 200-wide one; the widths tell the pages apart later.
                Feed.Add("sheet" + n, n * 100, 50);
                mForm.BtnScan.PerformClick();
            }
        }

        // Settings > Scan Path, where the user adds rows and saves them.
        private void EditCategories(params string[][] rows)
        {
            FrmXmlEditor editor = My.MyProject.Forms.FrmXmlEditor;
            // The user's input arrives once the dialog is running.
            editor.Shown += delegate
            {
                // BeginInvoke lets the Shown handler finish and runs the input from the dialog's
                // message loop. Save must end the dialog for the menu click below to return.
                editor.BeginInvoke((MethodInvoker)delegate
                {
                    // Each array fills the bound table's columns in order: name, then path.
                    foreach (string[] row in rows) ((DataTable)editor.GrdCategories.DataSource).Rows.Add(row);
                    editor.BtnSave.PerformClick();
                });
            };
            mForm.ScanPathToolStripMenuItem.PerformClick();
        }

        [Fact]
        public void TwoScansShowTwoPages()
        {
            Scan(2);
            Assert.Equal(2, Pages.Length);
            // Widths 100 then 200 show that the pages are kept in scan order.
            Assert.Equal(new[] { 100, 200 }, MdlScan.PixNames.Select(path => Feed.SizeOf(path).Width));
            Assert.All(MdlScan.PixNames, path => Assert.StartsWith(MdlScan.TmpPath, path));
        }

        [Fact]
        public void ScanWithEmptyFeederAddsNoPage()
        {
            // Nothing is queued, so the click finds no sheet.
            mForm.BtnScan.PerformClick();
            Assert.Empty(Pages);
            Assert.Empty(MdlScan.PixNames);
        }

        [Fact]
        public void SaveWritesOneScaledPageAScanIntoTheCategoryFolderAndStartsANewDocument()
        {
            string folder = Path.Combine(Path.GetDirectoryName(MdlXml.XmlPath), "Scans", "General");
            // Cleared first so that Assert.Single sees only this save's file.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Scan(2);
            mForm.CmbCategories.Text = "General";
            mForm.TxtWidth.Text = "300";
            mForm.TxtHeight.Text = "400";
            mForm.BtnSavePdf.PerformClick();

            string pdf = Assert.Single(Directory.GetFiles(folder));
            // ParseExact throws unless the name matches this pattern.
            DateTime saved = DateTime.ParseExact(Path.GetFileName(pdf), "'Scan_'yyyy-MM-dd_HH-mm-ss'.pdf'", CultureInfo.InvariantCulture);
            Assert.InRange(saved, DateTime.Now.AddMinutes(-1), DateTime.Now);
            PdfReader reader = new PdfReader(pdf);
            Assert.Equal(2, reader.NumberOfPages);
            for (int page = 1; page <= 2; page++)
            {
                PdfDictionary images = reader.GetPageN(page).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                foreach (PdfName image in images.Keys)
                {
                    // Images keep their scanned pixel width: page 1 is 100 and page 2 is 200.
                    Assert.Equal(page * 100, ((PdfStream)PdfReader.GetPdfObject(images.Get(image))).GetAsNumber(PdfName.Width).IntValue);
                }
                // The PDF cm matrix "300 0 0 400" draws each image at the typed width and height.
                Assert.Contains("300 0 0 400 ", Encoding.ASCII.GetString(reader.GetPageContent(page)));
            }
            reader.Close();

            Assert.Empty(Pages);
            Assert.Empty(MdlScan.PixNames);
            Assert.Equal("", MdlScan.TmpPath);
        }

        [Fact]
        public void CategorySavedByTheEditorIsOfferedAndFound()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Scan2PDF.Tests.Invoices");
            // The second row has an empty name, which must not be offered.
            EditCategories(new[] { "Invoices", folder }, new[] { "", "nameless" });
            Assert.Contains("Invoices", mForm.CmbCategories.Items.Cast<string>());
            Assert.DoesNotContain("", mForm.CmbCategories.Items.Cast<string>());
            Assert.Equal(folder, MdlXml.GetPathByName("Invoices"));
            // An unknown name yields "", not null or an exception.
            Assert.Equal("", MdlXml.GetPathByName("Unknown"));
        }
    }
}
