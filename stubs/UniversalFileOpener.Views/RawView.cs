// Stand-in for UniversalFileOpener's RawView: any file's content as plain text.
using System.IO;
using System.Windows.Forms;

namespace UniversalFileOpener.Views.Core
{
	public class RawView : FileView
	{
		protected override Control Read(string path)
		{
			return ShowText(new[] { File.ReadAllText(path) });
		}
	}
}
