// Stand-in for UniversalFileOpener's ExcelView: the first sheet of an .xls or .xlsx in a grid, read by ExcelDataReader.
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;

namespace UniversalFileOpener.Views.Excel
{
	public class ExcelView : FileView
	{
		// The form places this view 40 px above its client area, so the content starts below them.
		public ExcelView()
		{
			Padding = new Padding(0, 40, 0, 0);
		}

		protected override Control Read(string path)
		{
			DataGridView grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false };
			using (FileStream stream = File.OpenRead(path))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
			{
				grid.ColumnCount = reader.FieldCount;
				while (reader.Read())
				{
					grid.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
				}
			}
			return grid;
		}
	}
}
