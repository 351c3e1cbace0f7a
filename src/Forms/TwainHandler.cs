using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Scan2PDF
{
	// TWAIN hands the scanned pages to a window, so this form does the scanning.
	public class TwainHandler : Form
	{
		// Scans one sheet into the folder as PageN.png and gives the file's name, or an empty string
		// when there was no paper.
		internal string ScanIt(string folder)
		{
			using (Bitmap page = new Twain.SourceManager(this.Handle).Acquire())
			{
				if (page == null) return "";
				string name = "Page" + (Directory.GetFiles(folder).Length + 1) + ".png";
				using (FileStream fs = File.Create(Path.Combine(folder, name)))
				{
					page.Save(fs, ImageFormat.Png);
				}
				return name;
			}
		}
	}
}
