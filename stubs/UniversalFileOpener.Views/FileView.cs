// Stand-in for the viewer-control library UniversalFileOpener.Views, which no registry serves: what
// its views share. Each view is a UserControl that reads a real file through a served package in Open,
// shows its content, and lets Open throw on a file it can't read.
using System.Collections.Generic;
using System.Windows.Forms;

namespace UniversalFileOpener.Views
{
	public abstract class FileView : UserControl
	{
		public void Open(string path)
		{
			Control content = Read(path);
			content.Dock = DockStyle.Fill;
			Controls.Add(content);
		}

		public void Close()
		{
			while (Controls.Count > 0)
			{
				Controls[0].Dispose();
			}
		}

		/// <summary>
		/// Reads the file, closes it, and returns the control that shows its content.
		/// </summary>
		protected abstract Control Read(string path);

		protected static Control ShowText(IEnumerable<string> lines)
		{
			return new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = string.Join("\r\n", lines) };
		}
	}
}
