/*
 * Drives the scanning window: it picks a WIA scanner, scans pages into PNG files through Cache,
 * shows the cached page table in lstPages, and reorders, deletes or clears pages through Cache. It
 * can also write all pages in table order into a Letter-size PDF with iTextSharp. The list is
 * bound to the view of Cache's table, so row changes made by Cache appear in the list. mDevice
 * holds the chosen scanner between the select and scan handlers. Window_Closing stops Cache's
 * background scavenger.
 */
using System;
using System.Linq;
using System.Data;
using Scan2PDF.Classes;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

using WIA;

namespace Scan2PDF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Subtracting one inch from the page width and height leaves half an inch of margin on
        /// each side; Letter is 612 by 792 points, so the usable area is 540 by 720.
        /// </summary>
        private const float INCH_TO_POINT = 72f; //1 inch = 72 points
        private Device mDevice = null;
        /// <summary>
        /// Counting stops at two, so after Initialize this is 0, 1 or 2, and 2 stands for any
        /// number above one.
        /// </summary>
        private int mScannersCount = 0;
        public MainWindow()
        {
            InitializeComponent();
            Initialize();
        }

        #region Initialize code
        /// <summary>
        /// One scanner is selected automatically. With two or more, counting stops and the user
        /// picks one with Select Scanner; the page list is loaded either way.
        /// </summary>
        private void Initialize()
        {
            try
            {
                IDeviceManager dm = new DeviceManagerClass();
                foreach (DeviceInfo info in dm.DeviceInfos)
                {
                    if (info.Type == WiaDeviceType.ScannerDeviceType)
                    {
                        mScannersCount++;
                        if (mScannersCount > 1) break;
                    }
                }
                // With exactly one scanner, the select handler is reused with null arguments to
                // fill mDevice and the device label.
                if (mScannersCount == 1)
                {
                    btnSelScanner_Click(null, null);
                }
                // BindList is what first reads Cache.CachedImageData, which loads the table and
                // starts the scavenger; Cache.SaveImage, Move and DeleteEntries use that loaded
                // dataset directly.
                BindList();
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }

        private void BindList()
        {
            try
            {
                DataSet ds = Cache.CachedImageData;
                // Binding to the table's DefaultView lets rows that Cache adds, removes or moves
                // show up without rebinding; the page count label changes only where it is set
                // explicitly.
                lstPages.ItemsSource = ds.Tables["T"].DefaultView;
                lblPageCount.Content = lstPages.Items.Count.ToString();
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }

        private void btnSelScanner_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CommonDialogClass dlg = new CommonDialogClass();
                // A null result means the selection was cancelled; the scanner chosen before stays.
                Device device = dlg.ShowSelectDevice(WiaDeviceType.ScannerDeviceType, true, false);
                if (device == null) return;
                mDevice = device;
                lblDevice.Content = mDevice.Properties["Name"].get_Value().ToString();
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }
        #endregion

        #region Helper code
        private void ShowException(Exception er)
        {
            MessageBox.Show(this, er.Message, "Unexpected Exception", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void ShowMessage(String msg)
        {
            MessageBox.Show(this, msg, "Validation", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private MessageBoxResult GetConfirmation(String msg)
        {
            return MessageBox.Show(this, msg, "Plese confirm", MessageBoxButton.YesNo, MessageBoxImage.Question);
        }


        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Event Handlers

        private void btnScan_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                ShowMessage(Scan2PDF.Properties.Resources.SELECT_DEVICE);
                return;
            }
            try
            {
                //Scan the image
                CommonDialogClass dlg = new CommonDialogClass();
                // With the error-on-cancel flag false, a cancelled dialog returns null instead of
                // throwing.
                IItems items = dlg.ShowSelectItems(this.mDevice, WiaImageIntent.UnspecifiedIntent, WiaImageBias.MaximizeQuality, true, true, false);
                if (items == null) return;
                foreach (Item item in items)
                {
                    // Each selected item is transferred as PNG and handed to Cache.SaveImage,
                    // which writes the file and appends its row, so new pages go to the end of the
                    // document.
                    ImageFile scanFile = (ImageFile)dlg.ShowTransfer(item, FormatID.wiaFormatPNG, false);
                    Cache.SaveImage(scanFile);
                }
                BindList();
            }
            catch (Exception ers)
            {
                ShowException(ers);
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(e.Uri.ToString());
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }
        #endregion

        #region Move code
        private void btnMoveLeft_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lstPages.Focus();
                if (lstPages.SelectedItems.Count == 0)
                {
                    ShowMessage(Scan2PDF.Properties.Resources.NO_PAGE_SELECTED);
                    return;
                }
                // Index 0 is already the first page, so there is nothing to move.
                if (lstPages.SelectedIndex <= 0) return;
                //Store it twice since it will change
                int OldPos = lstPages.SelectedIndex;
                // Cache.Move removes and reinserts the row, which clears the list selection, so
                // OldPos is kept to select the page again; for example, a page at index 3 goes to
                // index 2 and index 2 is selected.
                Cache.Move(lstPages.SelectedItem, lstPages.SelectedIndex - 1);
                if (OldPos > 0) lstPages.SelectedIndex = OldPos - 1;
                else lstPages.SelectedIndex = OldPos;
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }

        private void btnMoveRight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lstPages.Focus();
                if (lstPages.SelectedItems.Count == 0)
                {
                    ShowMessage(Scan2PDF.Properties.Resources.NO_PAGE_SELECTED);
                    return;
                }
                // The last page cannot move further right.
                if (lstPages.SelectedIndex >= lstPages.Items.Count - 1) return;
                //Store it twice since it will change
                int OldPos = lstPages.SelectedIndex;
                // With four pages and OldPos 2, the row is removed, leaving three, and position 3
                // is not below 3, so Cache.Move appends it and it lands at index 3.
                Cache.Move(lstPages.SelectedItem, OldPos + 1);
                if(OldPos < lstPages.Items.Count) lstPages.SelectedIndex = OldPos + 1;
                else lstPages.SelectedIndex = OldPos;
            }
            catch (Exception ers)
            {
                ShowException(ers);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lstPages.Focus();
                if (lstPages.SelectedItems.Count == 0)
                {
                    ShowMessage(Scan2PDF.Properties.Resources.NO_PAGE_SELECTED);
                    return;
                }
                if (GetConfirmation(Scan2PDF.Properties.Resources.CONFIRM_DELETE) == MessageBoxResult.Yes)
                {
                    // SelectedItems is passed as a live list: each removed row also leaves the
                    // selection, which is what lets DeleteEntries' loop on entries[0] reach an
                    // empty list and end.
                    Cache.DeleteEntries(lstPages.SelectedItems);
                    lblPageCount.Content = lstPages.Items.Count.ToString();
                }
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }
        #endregion

        #region Doc Page Create/Save

        private void btnNewDoc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Confirmation is only asked when there are pages that would be lost.
                if (lstPages.Items.Count > 0)
                {
                    if (GetConfirmation(Scan2PDF.Properties.Resources.CONFIRM_NEWDOC) == MessageBoxResult.No)
                        return;
                }
                // ResetCache saves a blank table, so every cached PNG loses its row and the
                // scavenger deletes those files; BindList then binds to the new table's view, as
                // the old view still points at the old table.
                Cache.ResetCache();
                BindList();
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }

        private void btnSaveAsPDF_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstPages.Items.Count <= 0)
                {
                    ShowMessage(Scan2PDF.Properties.Resources.DOCUMENT_EMPTY);
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Please provide a file name (For example Test.pdf)";
                sfd.DefaultExt = ".pdf";
                sfd.Filter = "PDF Documents (.pdf)|*.pdf";
                // ShowDialog returns a nullable bool; only a confirmed save writes the PDF.
                if ((bool)sfd.ShowDialog(this))
                {
                    Document document = new Document(PageSize.Letter);
                    float documentWidth = document.PageSize.Width - INCH_TO_POINT;
                    float documentHeight = document.PageSize.Height - INCH_TO_POINT;
                    // Disposed when this block is left, also when a page fails, so the file is not kept open.
                    using FileStream stream = new FileStream(sfd.FileName, FileMode.Create);
                    PdfWriter writer = PdfWriter.GetInstance(document, stream);
                    document.Open();
                    DataSet CachedData = Cache.CachedImageData;
                    DataTable dt = CachedData.Tables["T"];
                    foreach (DataRow dr in dt.Rows)
                    {
                        document.NewPage();
                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(dr["Path"].ToString());
                        // Dividing the usable area by the image size gives the scale that fits
                        // each side.
                        float width_ratio = documentWidth / image.Width;
                        float height_ratio = documentHeight / image.Height;

                        // The smaller ratio fits the whole image inside the margins with its
                        // aspect kept; for a 2550 by 3300 image, 540/2550 is about 0.212 and
                        // 720/3300 about 0.218, so 0.212 is used and the image becomes about 540
                        // by 699.
                        float ratio = width_ratio < height_ratio ? width_ratio : height_ratio;

                        // Centres the scaled image on the page; with the example above, x = (72 +
                        // 540 - 540) / 2 = 36 and y = (72 + 720 - 699) / 2 is about 46.5, which
                        // puts equal space above and below.
                        image.SetAbsolutePosition((INCH_TO_POINT + documentWidth - image.Width * ratio) / 2, (INCH_TO_POINT + documentHeight - image.Height * ratio) / 2);
                        image.ScalePercent(ratio * 100, ratio * 100);

                         document.Add(image);
                    }
                    // The document is closed before the file is opened, so the viewer gets the
                    // finished PDF; Process.Start opens it with the program registered for .pdf.
                    document.Close();
                    writer.Close();
                    Process.Start(sfd.FileName);
                }
            }
            catch (Exception er)
            {
                ShowException(er);
            }
        }
        #endregion

        private void lstPages_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                // The Delete key reuses the button handler, including its selection check and
                // confirmation.
                btnDelete_Click(sender, null);
            }
        }

        #region Cleanup Code
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sets the cancel flag; the scavenger loop sees it at its next check, after the
            // current pass and its short sleep.
            Cache.ReleaseObjects();
        }

        #endregion

        
    }
}
