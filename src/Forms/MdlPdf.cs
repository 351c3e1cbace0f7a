using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Scan2PDF
{
	internal static class MdlPdf
	{
		// Writes one A4 page per scanned page, in order, each image scaled to width by height points.
		internal static void SaveToPdf(string fileName, List<string> pages, int width, int height)
		{
			Document document = new Document(PageSize.A4, 10, 10, 10, 20); // left, right, top, bottom margins
			PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));
			document.Open();
			foreach (string page in pages)
			{
				document.NewPage();
				Image image = Image.GetInstance(page);
				image.ScaleAbsolute(width, height);
				document.Add(image);
			}
			document.Close();
		}
	}
}
