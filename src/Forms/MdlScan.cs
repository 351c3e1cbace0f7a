using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Scan2PDF
{
	// The document being scanned: its folder and its pages, shown on the main form.
	internal static class MdlScan
	{
		private const int PIX_WIDTH = 150;
		private const int PIX_HEIGHT = 200;
		private const int PIX_LEFT = 28;
		private const int PIX_TOP = 140;
		private const int PIX_GAP = 10;

		internal static string TmpPath = "";
		// The scanned pages' full paths, in scan order.
		internal static List<string> PixNames = new List<string>();

		// Shows the scanned page after the ones before it, below the group boxes, and adds it to
		// PixNames. A path with no file (no page was scanned) is left out.
		internal static void ShowScannedPix(string path, FrmMain form)
		{
			if (!File.Exists(path)) return;
			PictureBox pix = new PictureBox();
			// GDI+ is handed a stream, and the image is copied so that the file is not held open.
			using (FileStream fs = File.OpenRead(path))
			using (Image image = Image.FromStream(fs))
			{
				pix.Image = new Bitmap(image);
			}
			pix.SizeMode = PictureBoxSizeMode.Zoom;
			pix.BorderStyle = BorderStyle.FixedSingle;
			pix.Size = new Size(PIX_WIDTH, PIX_HEIGHT);
			// The location is relative to what the form shows, so the scroll position is added.
			pix.Location = new Point(PIX_LEFT + PixNames.Count * (PIX_WIDTH + PIX_GAP) + form.AutoScrollPosition.X, PIX_TOP + form.AutoScrollPosition.Y);
			form.Controls.Add(pix);
			PixNames.Add(path);
		}

		// Takes the shown pages off the form and forgets them, so the next scan starts a new document.
		internal static void PrepareToNextScan(FrmMain form)
		{
			foreach (PictureBox pix in form.Controls.OfType<PictureBox>().ToList())
			{
				form.Controls.Remove(pix);
				pix.Image.Dispose();
				pix.Dispose();
			}
			PixNames.Clear();
			TmpPath = "";
		}
	}
}
