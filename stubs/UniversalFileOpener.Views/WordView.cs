// Stand-in for UniversalFileOpener's WordView: a .docx's paragraphs, read-only, read by DocumentFormat.OpenXml.
using System.Linq;
using Control = System.Windows.Forms.Control;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace UniversalFileOpener.Views.Word
{
	public class WordView : FileView
	{
		// The form places this view 40 px above its client area, so the content starts below them.
		public WordView()
		{
			Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
		}

		protected override Control Read(string path)
		{
			using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
			{
				return ShowText(document.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText).ToList());
			}
		}
	}
}
