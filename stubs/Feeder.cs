// Stand-in for a scanner's paper feeder, shared by the WIA and TWAIN stand-ins: the sheets are the
// image files in the folder named by the environment variable SCANNER_FEED.
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Scanner
{
    public static class Feeder
    {
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };

        /// <summary>
        /// Takes the first sheet in name order out of the feeder and gives its image, or null when
        /// there is no paper (the folder is empty, missing or not set).
        /// </summary>
        public static Bitmap Take()
        {
            string folder = Environment.GetEnvironmentVariable("SCANNER_FEED");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return null;
            string sheet = Directory.GetFiles(folder)
                .Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault();
            if (sheet == null) return null;
            Bitmap page;
            // The image is copied so that the file is closed before it leaves the feeder.
            using (FileStream fs = File.OpenRead(sheet))
            using (Image image = Image.FromStream(fs))
            {
                page = new Bitmap(image);
            }
            File.Delete(sheet);
            return page;
        }
    }
}
