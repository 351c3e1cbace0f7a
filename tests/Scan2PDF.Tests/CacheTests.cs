using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Scan2PDF.Classes;
using WIA;
using Xunit;

namespace Scan2PDF.Tests
{
    // Cache as MainWindow drives it, with the sheets scanned through the WIA stand-in.
    public class CacheTests
    {
        public CacheTests()
        {
            Feed.Reset();
            // The first use makes the temp folder and starts the scavenger, as MainWindow's start does.
            Cache.CachedImageData.Clear();
            Cache.ResetCache();
            foreach (string file in Directory.GetFiles(Path.Combine(Path.GetTempPath(), "Scan2PDF"), "*.png")) File.Delete(file);
        }

        private static DataTable Table
        {
            get { return Cache.CachedImageData.Tables["T"]; }
        }

        // What the list shows, and what Save as PDF walks.
        private static string[] ViewPaths
        {
            get { return Table.DefaultView.Cast<DataRowView>().Select(drv => (string)drv["Path"]).ToArray(); }
        }

        private static string[] RowPaths
        {
            get { return Table.Rows.Cast<DataRow>().Select(dr => (string)dr["Path"]).ToArray(); }
        }

        // Each page is known by its width: the n-th sheet scanned is n * 100 pixels wide.
        private static int[] Widths
        {
            get { return ViewPaths.Select(path => Feed.SizeOf(path).Width).ToArray(); }
        }

        // Select Scanner, then Scan, as btnSelScanner_Click and btnScan_Click call WIA and Cache.
        private static void Scan(int sheets)
        {
            for (int n = 1; n <= sheets; n++) Feed.Add("sheet" + n, n * 100, 50);
            CommonDialogClass dlg = new CommonDialogClass();
            Device device = dlg.ShowSelectDevice(WiaDeviceType.ScannerDeviceType, true, false);
            for (int n = 1; n <= sheets; n++)
            {
                IItems items = dlg.ShowSelectItems(device, WiaImageIntent.UnspecifiedIntent, WiaImageBias.MaximizeQuality, true, true, false);
                foreach (Item item in items)
                {
                    Cache.SaveImage((ImageFile)dlg.ShowTransfer(item, FormatID.wiaFormatPNG, false));
                }
            }
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 40 && !condition(); i++) Thread.Sleep(100);
            Assert.True(condition());
        }

        // A new run reads the page list again.
        private static void Reload()
        {
            typeof(Cache).GetField("mCacheDS", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void ScannedSheetBecomesRowAndPngFile()
        {
            // A scavenger pass that comes after the file is written and before its row is added.
            Table.TableNewRow += (sender, e) => Thread.Sleep(600);
            Scan(1);
            string page = Assert.Single(RowPaths);
            Assert.Equal(new Size(100, 50), Feed.SizeOf(page));
            Assert.Empty(Directory.GetFiles(Feed.Folder));
            // The scavenger leaves a page that has its row.
            Thread.Sleep(600);
            Assert.True(File.Exists(page));
        }

        [Fact]
        public void MoveLeftAndRightReorderTheListAndTheRows()
        {
            Scan(3);
            // A scavenger pass that comes while the moved row is out of the table.
            Table.RowDeleted += (sender, e) => Thread.Sleep(600);
            // Move Left on the third page: Cache.Move(item, SelectedIndex - 1).
            Cache.Move(Table.DefaultView[2], 1);
            Assert.Equal(new[] { 100, 300, 200 }, Widths);
            // Move Right: Cache.Move(item, OldPos + 1), in the middle and onto the last place.
            Cache.Move(Table.DefaultView[0], 1);
            Assert.Equal(new[] { 300, 100, 200 }, Widths);
            Cache.Move(Table.DefaultView[1], 2);
            Assert.Equal(new[] { 300, 200, 100 }, Widths);
            Assert.Equal(ViewPaths, RowPaths);
            Assert.All(RowPaths, page => Assert.True(File.Exists(page)));
        }

        [Fact]
        public void DeleteEntriesRemovesTheRowsAndTheScavengerTheirFilesUntilExit()
        {
            Scan(3);
            string[] pages = RowPaths;
            // Like SelectedItems, a view of the selected rows shrinks as their rows are removed.
            DataView selected = new DataView(Table, "Path <> '" + pages[1] + "'", "", DataViewRowState.CurrentRows);
            Cache.DeleteEntries(selected);
            Assert.Equal(new[] { pages[1] }, RowPaths);
            WaitFor(() => !File.Exists(pages[0]) && !File.Exists(pages[2]));
            Assert.True(File.Exists(pages[1]));

            // Exit stops the scavenger, so what is left in the folder stays.
            Cache.ReleaseObjects();
            Thread.Sleep(600);
            Cache.ResetCache();
            Thread.Sleep(600);
            Assert.True(File.Exists(pages[1]));

            // The next run starts it again, outside the test's context, which would wait for it to end.
            BackgroundWorker scavenger = (BackgroundWorker)typeof(Cache).GetField("mScavenger", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            WaitFor(() => !scavenger.IsBusy);
            Task.Run(() => scavenger.RunWorkerAsync()).Wait();
        }

        [Fact]
        public void NewDocumentEmptiesTheList()
        {
            Scan(2);
            Cache.ResetCache();
            Assert.Empty(ViewPaths);
            Reload();
            Assert.Empty(RowPaths);
        }

        [Fact]
        public void PageListIsKeptAcrossRuns()
        {
            Scan(3);
            Cache.Move(Table.DefaultView[2], 0);
            string[] pages = ViewPaths;
            Reload();
            Assert.Equal(pages, ViewPaths);
        }
    }
}
