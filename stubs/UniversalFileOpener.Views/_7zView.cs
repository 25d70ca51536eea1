// Stand-in for UniversalFileOpener's _7zView: one row per entry of an archive that SharpCompress opens.
// The form lays its own header over this view's top 103 px and left 15 px, so the rows start below them.
using System.IO;
using System.Windows.Forms;
using SharpCompress.Archives;

namespace UniversalFileOpener.Views.Archive
{
	public class _7zView : FileView
	{
		public _7zView()
		{
			Padding = new Padding(15, 103, 0, 0);
		}

		protected override Control Read(string path)
		{
			// Columns in the order and widths of the form's header: file name, which takes the width
			// the others leave, created, last write, last access, size, and the entry's folder inside
			// the archive.
			ListView list = new ListView { View = View.Details, HeaderStyle = ColumnHeaderStyle.None };
			list.Columns.AddRange(new[] { new ColumnHeader(), new ColumnHeader { Width = 150 }, new ColumnHeader { Width = 150 }, new ColumnHeader { Width = 150 }, new ColumnHeader { Width = 95 }, new ColumnHeader { Width = 100 } });
			list.Resize += (sender, e) => list.Columns[0].Width = System.Math.Max(5, list.ClientSize.Width - 645);
			using (IArchive archive = ArchiveFactory.Open(path))
			{
				foreach (IArchiveEntry entry in archive.Entries)
				{
					string key = entry.Key.TrimEnd('/');
					list.Items.Add(new ListViewItem(new[] { Path.GetFileName(key), $"{entry.CreatedTime}", $"{entry.LastModifiedTime}", $"{entry.LastAccessedTime}", entry.IsDirectory ? "" : $"{entry.Size}", Path.GetDirectoryName(key) }));
				}
			}
			return list;
		}
	}
}
