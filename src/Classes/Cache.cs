using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Threading;
using WIA;

namespace Scan2PDF.Classes
{
    /// <summary>
    /// Holds the page list as one DataSet table "T" with a single "Path" column, mirrored to
    /// ImageData.xml in the temp folder. Row order is page order, and a PNG there with no matching
    /// row is deleted by the scavenger.
    /// </summary>
    internal static class Cache
    {
        private static DataSet mCacheDS;
        private static BackgroundWorker mScavenger = new BackgroundWorker();
        private static bool mStartedScavenger = false;
        // Held by the scavenger while it checks a file against the rows, and by each change that
        // leaves a page's file without its row until the change is done.
        private static Object mTableLock = new Object();
        /// <summary>
        /// Creates a new empty dataset. The cache is saved to disk with the new empty set.
        /// </summary>
        public static void ResetCache()
        {
            mCacheDS = BlankCacheDs;
            SaveCache();
        }
        /// <summary>
        /// Creates a new DataSet object with a blank table and the correct schema.
        /// It doesn't get saved to disk or anything.
        /// </summary>
        private static DataSet BlankCacheDs
        {
            get
            {
                // The set and table names "D" and "T" must match what is read back from
                // ImageData.xml and what every caller looks up by name.
                DataSet ds = new DataSet("D");
                DataTable TempTable = ds.Tables.Add("T");
                TempTable.Columns.Add("Path", typeof(String));
                return ds;
            }
        }
        /// <summary>
        /// Gets the in memory DataSet. If there is none, it reads it from disk.
        /// If there is no written file, it creates it from scratch.
        /// </summary>
        public static DataSet CachedImageData
        {
            get
            {
                // The first call loads or builds the set, and every later call gets the same
                // in-memory instance.
                if (mCacheDS != null) return mCacheDS;
                
                else
                {
                    mCacheDS = new DataSet("D");
                    String InfoFilePath = TempPath + @"\ImageData.xml";
                    if (File.Exists(InfoFilePath))
                    {
                        // ReadSchema makes the file's own schema define table "T" and its "Path"
                        // column, so the file must have been written with WriteSchema.
                        mCacheDS.ReadXml(InfoFilePath, XmlReadMode.ReadSchema);
                    }
                    else //Try to make a new file
                    {
                        mCacheDS = BlankCacheDs;
                        DataTable dt = mCacheDS.Tables["T"];
                        // CreateDirectory also returns the folder when it already exists, so PNGs
                        // left from an earlier session are taken back as pages.
                        DirectoryInfo d = Directory.CreateDirectory(TempPath);
                        foreach (FileInfo fi in d.GetFiles())
                        {
                            // Contains matches any extension with "png" in it, not only ".png".
                            if (fi.Extension.ToLower().Contains("png"))
                            {
                                DataRow dr = dt.NewRow();
                                dr["Path"] = fi.FullName;
                                dt.Rows.Add(dr);
                            }
                        }
                        // Writing the file now means the next start reads it instead of rescanning
                        // the folder.
                        SaveCache();
                    }
                    //Start Scavenger Process
                    if (!mStartedScavenger)
                    {
                        // The scavenger must start only after mCacheDS is set, because it reads
                        // the table on each pass.
                        // ReleaseObjects cancels it, which a worker allows only when it says so.
                        mScavenger.WorkerSupportsCancellation = true;
                        mScavenger.DoWork += new DoWorkEventHandler(mScavenger_DoWork);
                        mScavenger.RunWorkerAsync();
                        mStartedScavenger = true;
                    }
                    return mCacheDS;
                }
            }
        }

       
        /// <summary>
        /// Runs on a worker thread every 250 ms until cancelled. Each pass deletes any PNG in the
        /// temp folder whose full path is not a current row, so removed pages lose their files.
        /// </summary>
        static void mScavenger_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!mScavenger.CancellationPending)
            {
                try
                {
                    DirectoryInfo d = new DirectoryInfo(TempPath);
                    foreach (FileInfo fi in d.GetFiles())
                    {
                        if (fi.Extension.ToLower().Contains("png"))
                        {
                            lock (mTableLock)
                            {
                                // Doubling single quotes keeps a quote in a path from ending the
                                // filter string literal.
                                DataView dv = new DataView(mCacheDS.Tables["T"], "Path = '" + fi.FullName.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                                if (dv.Count == 0)
                                {
                                    fi.Delete();
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
                Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Cancles the infinite scavenger looping process
        /// <para>This is called from the form shutdown event</para>
        /// </summary>
        public static void ReleaseObjects()
        {
            try
            {
                mScavenger.CancelAsync();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the respective cached dataset to disk
        /// <para>It is called after modifications </para>
        /// </summary>
        public static void SaveCache()
        {
            String InfoFilePath = TempPath + @"\ImageData.xml";
            // WriteSchema stores the schema with the rows, which the ReadSchema load needs.
            mCacheDS.WriteXml(InfoFilePath, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Generates and saves an image from the WIA imagefile
        /// </summary>
        public static String SaveImage(ImageFile ImgFile)
        {
            // GetTempFileName gives a unique name but also creates an empty file in the system
            // temp folder, so that file is removed and only its name is reused.
            String FilePath = Path.GetTempFileName(); //temporary random name
            if (File.Exists(FilePath)) File.Delete(FilePath); //since it creates the file already
            // Combined as the scavenger's FileInfo.FullName gives it, so the row matches the file.
            FilePath = Path.Combine(TempPath, Path.GetFileName(FilePath) + ".png"); //store it in our path

            // The file is written before its row is added, so the scavenger never finds a row
            // without a file. The lock keeps it from finding the file without its row meanwhile.
            lock (mTableLock)
            {
                ImgFile.SaveFile(FilePath);

                DataTable dt = mCacheDS.Tables["T"];
                DataRow dr = dt.NewRow();
                dr["Path"] = FilePath;
                // Adding the row keeps the new PNG from being deleted as an orphan.
                dt.Rows.Add(dr);
            }
            SaveCache(); //Commit changes to disk
            return FilePath;
        }

        /// <summary>
        /// Deletes the rows in the dataview from the internal table and saves the changes to disk
        /// </summary>
        public static void DeleteEntries(IList entries)
        {
            DataTable dt = mCacheDS.Tables["T"];
            // Removing a row takes its view out of the bound SelectedItems list, so the loop
            // always takes item 0 until the list is empty. Indexing forward would skip items.
            lock (mTableLock)
            {
                while (entries.Count > 0)
                {
                    DataRowView Drv = (DataRowView)entries[0];
                    dt.Rows.Remove(Drv.Row); //Delete the new row entity from the dataview
                }
            }
            SaveCache(); //Commit changes to disk  
        }

        /// <summary>
        /// Moves a row from one position to another
        /// <para>It also updates the cache on disk</para>
        /// </summary>
        public static void Move(Object row, int pos)
        {
            // A DataRow cannot be reinserted after removal, so the values are copied into a new
            // row at the target spot.
            DataRowView ToMove = (DataRowView)row;
            DataTable internalTable = mCacheDS.Tables["T"];
            Object[] objArr = ToMove.Row.ItemArray;
            // The lock keeps the scavenger from deleting the page's file while its row is out.
            lock (mTableLock)
            {
                internalTable.Rows.Remove(ToMove.Row);
                DataRow newRow = internalTable.NewRow();
                newRow.ItemArray = objArr;
                // Positions are counted after the removal. A pos equal to or past the new count
                // appends the row.
                if (pos < internalTable.Rows.Count)
                {
                    internalTable.Rows.InsertAt(newRow, pos);
                }
                else
                {
                    internalTable.Rows.Add(newRow);
                }
            }
            SaveCache();
        }

        private static String TempPath
        {
            get
            {
                return Path.GetTempPath() + "Scan2PDF";
            }
        }
    }
}
