// Stand-in for the TWAIN source manager and the scanner's driver behind it. TWAIN hands a scanned
// page to a window of the program; here the sheets come from the feeder folder named by
// SCANNER_FEED (see Feeder).
using System;
using System.Drawing;
using Scanner;

namespace Twain
{
    public class SourceManager
    {
        /// <summary>Opens the source manager for the window that the pages are handed to.</summary>
        public SourceManager(IntPtr window) { }

        /// <summary>Scans one sheet and hands it on as a bitmap, or gives null when there is no paper.</summary>
        public Bitmap Acquire()
        {
            return Feeder.Take();
        }
    }
}
