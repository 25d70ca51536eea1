// Stand-in for UniversalFileOpener's PowerPointView: each slide's text of a .pptx in slide order, read by DocumentFormat.OpenXml.
using System.Linq;
using Control = System.Windows.Forms.Control;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace UniversalFileOpener.Views.Views.Pptx
{
	public class PowerPointView : FileView
	{
		protected override Control Read(string path)
		{
			using (PresentationDocument document = PresentationDocument.Open(path, false))
			{
				PresentationPart presentation = document.PresentationPart;
				return ShowText(presentation.Presentation.SlideIdList.Elements<SlideId>()
					.Select(id => (SlidePart)presentation.GetPartById(id.RelationshipId))
					.SelectMany(slide => slide.Slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Select(p => p.InnerText))
					.ToList());
			}
		}
	}
}
