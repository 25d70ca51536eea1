// Stand-in for UniversalFileOpener's PdfView: each page's text of a .pdf, read by PdfPig.
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace UniversalFileOpener.Views.Pdf
{
	public class PdfView : FileView
	{
		// The form places this view 40 px above its client area, so the content starts below them.
		public PdfView()
		{
			Padding = new Padding(0, 40, 0, 0);
		}

		protected override Control Read(string path)
		{
			using (PdfDocument document = PdfDocument.Open(path))
			{
				return ShowText(document.GetPages().Select(page => ContentOrderTextExtractor.GetText(page)).ToList());
			}
		}
	}
}
