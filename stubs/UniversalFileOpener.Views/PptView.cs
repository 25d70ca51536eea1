// Stand-in for UniversalFileOpener's PptView: the slides' text of a PowerPoint 97-2003 .ppt, from the
// records of the compound file's "PowerPoint Document" stream, which OpenMcdf reads.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OpenMcdf;

namespace UniversalFileOpener.Views.Pptx
{
	public class PptView : FileView
	{
		private const int TextCharsAtom = 0x0FA0;
		private const int TextBytesAtom = 0x0FA8;
		private const int MainMaster = 0x03F8;
		private const int Notes = 0x03F0;

		protected override Control Read(string path)
		{
			byte[] data;
			using (RootStorage storage = RootStorage.OpenRead(path))
			using (Stream stream = storage.OpenStream("PowerPoint Document"))
			using (MemoryStream copy = new MemoryStream())
			{
				stream.CopyTo(copy);
				data = copy.ToArray();
			}
			List<string> lines = new List<string>();
			// Each record has an 8-byte header: version and instance, type, length. A container
			// (version 0xF) holds records, so the walk goes into it; any other record, and the master
			// and notes pages with their texts, is skipped whole.
			for (int pos = 0; pos + 8 <= data.Length;)
			{
				int version = data[pos] & 0xF;
				int type = System.BitConverter.ToUInt16(data, pos + 2);
				int length = System.BitConverter.ToInt32(data, pos + 4);
				pos += 8;
				if (version == 0xF && type != MainMaster && type != Notes)
				{
					continue;
				}
				if (type == TextCharsAtom)
				{
					lines.Add(Encoding.Unicode.GetString(data, pos, length));
				}
				else if (type == TextBytesAtom)
				{
					lines.Add(Encoding.GetEncoding(1252).GetString(data, pos, length));
				}
				pos += length;
			}
			return ShowText(lines);
		}
	}
}
