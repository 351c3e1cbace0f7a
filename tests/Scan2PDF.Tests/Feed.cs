using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

// Cache, the forms' default instances and the feeder folder are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scan2PDF.Tests
{
    // A fresh, empty feeder folder for the scanner stand-ins, named by SCANNER_FEED.
    internal static class Feed
    {
        internal static string Folder;

        internal static void Reset()
        {
            Folder = Path.Combine(Path.GetTempPath(), "Scan2PDF.Tests.Feed");
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("SCANNER_FEED", Folder);
        }

        // Puts a sheet of the given size into the feeder, as a JPEG so that the scan has to convert it.
        internal static void Add(string name, int width, int height)
        {
            using (Bitmap sheet = new Bitmap(width, height))
            using (FileStream fs = File.Create(Path.Combine(Folder, name + ".jpg")))
            {
                sheet.Save(fs, ImageFormat.Jpeg);
            }
        }

        internal static Size SizeOf(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            using (Image image = Image.FromStream(fs))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
                return image.Size;
            }
        }
    }
}
