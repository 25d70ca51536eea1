/*
 * Tests drive the preview form the way its host does: a sample is copied to the form's fixed input
 * path, then message numbers with their WParam and LParam values are handed to the form's window
 * procedure. xunit makes a new instance for each test, so each test gets a fresh form, and the
 * constructor clears the input file. Deliver shows the form before its first message. Load copies
 * a sample and sends the load message in one step. Named, Views and Shown read back a control by
 * name, the viewers nested anywhere in the form, and the text a viewer displays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UniversalFileOpener.Views;
using UniversalFileOpener.Views.Archive;
using UniversalFileOpener.Views.Core;
using UniversalFileOpener.Views.Excel;
using UniversalFileOpener.Views.Pdf;
using UniversalFileOpener.Views.Pptx;
using UniversalFileOpener.Views.Views.Pptx;
using UniversalFileOpener.Views.Word;
using Xunit;

namespace PreViewDocument.Tests
{
	/// <summary>
	/// Each test shows the form as Program creates it and delivers the host's messages to its window
	/// procedure, as the message loop would.
	/// </summary>
	public class FormTests : IDisposable
	{
		/// <summary>
		/// These are the message numbers for hiding everything, loading the input file and showing
		/// the loading hint, passed as plain ints.
		/// </summary>
		private const int WM_HideAllControl = 1205;
		private const int WM_LoadDocument = 1206;
		private const int WM_ShowLoading = 1207;

		private readonly FrmDataPreViewDocument form = new FrmDataPreViewDocument();
		private readonly string input = Path.Combine(Application.StartupPath, "telnonia_Temp", "1");

		public FormTests()
		{
			// This creates the folder on a first run and removes any file an earlier test left, so
			// a test that loads nothing finds no input.
			Directory.CreateDirectory(Path.GetDirectoryName(input));
			File.Delete(input);
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private void Deliver(int msg, int wParam, int lParam)
		{
			if (!form.Created)
			{
				form.Show();
			}
			Message m = Message.Create(form.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
			// The window procedure is called directly instead of posting, so the form has handled
			// the message before the next assertion runs.
			form.WindowTarget.OnMessage(ref m);
		}

		private void Load(string sample, PreviewFileType type, int lParam = 0)
		{
			// Samples sit in a data folder beside the test binaries; overwriting lets one test
			// load several files in turn.
			File.Copy(Path.Combine(Application.StartupPath, "data", sample), input, true);
			Deliver(WM_LoadDocument, (int)type, lParam);
		}

		private Control Named(string name)
		{
			// Find also searches nested controls, and Single fails the test if the name is missing
			// or appears twice.
			return form.Controls.Find(name, true).Single();
		}

		private IEnumerable<FileView> Views(Control parent)
		{
			// The search stops at a FileView and does not look inside it, so a viewer's own
			// content controls are never returned.
			return parent.Controls.Cast<Control>().SelectMany(c => c is FileView view ? new[] { view } : Views(c));
		}

		/// <summary>
		/// The text the view shows: a text box's text, a grid's cells or a list's rows.
		/// </summary>
		private static string Shown(FileView view)
		{
			// Open adds the content as a child, so the first child is what the viewer shows.
			Control content = view.Controls[0];
			if (content is DataGridView grid)
			{
				// Cells are joined with spaces, so a row holding Pears and 5 reads "Pears 5", the
				// phrase the Excel case looks for.
				return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value));
			}
			if (content is ListView list)
			{
				// SubItems include the first column, so each row yields the entry name and its
				// folder as well as the times and size.
				return string.Join(" ", list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(s => s.Text));
			}
			return content.Text;
		}

		[Fact]
		public void StartsMinimizedOffScreenAndRefusesToClose()
		{
			// Without a window manager, Xvfb does not keep a window minimized, so the state is read
			// while the form loads; the position of a minimized form is its restore position.
			FormWindowState state = FormWindowState.Normal;
			int left = 0;
			form.Load += (sender, e) => { state = form.WindowState; left = form.RestoreBounds.Left; };
			form.Show();
			Assert.Equal(FormWindowState.Minimized, state);
			Assert.Equal(-1000, left);
			// The form is expected to refuse to close: after Close it must still exist and be
			// visible.
			form.Close();
			Assert.False(form.IsDisposed);
			Assert.True(form.Visible);
		}

		[Fact]
		public void ShowLoadingSetsTheLanguagesTextsAndTearsDownTheView()
		{
			// The Word sample is loaded first so the test can check that ShowLoading removes the
			// viewer it created.
			Load("sample.docx", PreviewFileType.PFT_WORD);
			Assert.Single(Views(form));

			Deliver(WM_ShowLoading, (int)Language.LAN_FRANCH, 0);
			Assert.Equal("Chargement, veuillez patienter...", Named("LblShowHint").Text);
			Assert.Equal("Aperçu impossible. Le fichier est peut-être endommagé !", Named("LblError").Text);
			Assert.Equal("Aucun aperçu disponible pour ce type de fichier.", Named("LblNoPreivew").Text);
			Assert.Empty(Views(form));
			Assert.False(form.Visible);
		}

		/// <summary>
		/// Each row pairs a view type with the viewer class the form must pick and a phrase from
		/// the sample. The raw view reads the .docx as text, and zip data begins with "PK".
		/// </summary>
		[Theory]
		[InlineData("sample.docx", PreviewFileType.PFT_WORD, typeof(WordView), "Second paragraph")]
		[InlineData("sample.xlsx", PreviewFileType.PFT_EXCEL, typeof(ExcelView), "Pears 5")]
		[InlineData("sample.ppt", PreviewFileType.PFT_PPT, typeof(PptView), "Second slide text")]
		[InlineData("sample.pptx", PreviewFileType.PFT_PPTX, typeof(PowerPointView), "First slide text\r\nSecond slide text")]
		[InlineData("sample.pdf", PreviewFileType.PFT_PDF, typeof(PdfView), "Hello PDF sample")]
		[InlineData("sample.docx", PreviewFileType.PFT_RawView, typeof(RawView), "PK")]
		public void LoadDocumentShowsTheFilesContent(string sample, PreviewFileType type, Type viewType, string text)
		{
			Load(sample, type);
			FileView view = Views(form).Single();
			Assert.IsType(viewType, view);
			Assert.True(view.Visible);
			Assert.Contains(text, Shown(view));
		}

		[Fact]
		public void ArchiveListsEntriesUnderTheHeaderInTheLanguage()
		{
			// The language is set before the load so the archive header gets German column titles.
			Deliver(WM_ShowLoading, (int)Language.LAN_GERMAN, 0);
			Load("sample.7z", PreviewFileType.PFT_Archive);
			ListView header = (ListView)Named("lstViewArchive");
			Assert.True(header.Visible);
			Assert.Equal(new[] { "Dateiname", "Erstellt am", "Zuletzt geändert", "Letzter Zugriff", "Größe", "Verzeichnis" }, header.Columns.Cast<ColumnHeader>().Select(c => c.Text));
			FileView view = Views(form).Single();
			Assert.IsType<_7zView>(view);
			Assert.True(view.Visible);
			Assert.Contains("note.txt", Shown(view));
			Assert.Contains("docs", Shown(view));
		}

		[Fact]
		public void NoPreviewShowsItsNoticeAfterTheLoadingHint()
		{
			// The hint is shown first; the no-preview load must replace it with its notice and
			// keep the window visible.
			Deliver(WM_ShowLoading, (int)Language.LAN_ENGLISH, 0);
			Deliver(WM_LoadDocument, (int)PreviewFileType.PFT_NOPREVIEW, 0);
			Assert.True(Named("LblNoPreivew").Visible);
			Assert.False(Named("LblShowHint").Visible);
			Assert.True(form.Visible);
		}

		/// <summary>
		/// PFT_RawView is left out because it reads any file as text.
		/// </summary>
		[Theory]
		[InlineData(PreviewFileType.PFT_WORD)]
		[InlineData(PreviewFileType.PFT_EXCEL)]
		[InlineData(PreviewFileType.PFT_PPT)]
		[InlineData(PreviewFileType.PFT_PPTX)]
		[InlineData(PreviewFileType.PFT_PDF)]
		[InlineData(PreviewFileType.PFT_Archive)]
		public void DamagedFileShowsTheError(PreviewFileType type)
		{
			// None of these readers can parse plain text, so the form must show LblError. A viewer
			// may stay as a child only while it is hidden.
			File.WriteAllText(input, "not a document");
			Deliver(WM_LoadDocument, (int)type, 0);
			Assert.True(Named("LblError").Visible);
			Assert.DoesNotContain(Views(form), v => v.Visible);
		}

		[Fact]
		public void MissingFileShowsTheLoadingHint()
		{
			// With no input file, the load leaves the Japanese loading hint up and shows no error.
			Deliver(WM_ShowLoading, (int)Language.LAN_JAPANESE, 0);
			Deliver(WM_LoadDocument, (int)PreviewFileType.PFT_WORD, 0);
			Assert.True(Named("LblShowHint").Visible);
			Assert.Equal("読み込み中です。お待ちください...", Named("LblShowHint").Text);
			Assert.False(Named("LblError").Visible);
		}

		[Theory]
		[InlineData(ScaleFactor.Factor_125, 1.5)]
		[InlineData(ScaleFactor.Factor_150, 2)]
		public void ScaleFactorSizesTheWindowAndItsView(ScaleFactor code, double factor)
		{
			// With a 582 by 366 base, Factor_125 must give an 873 by 549 minimum size and an
			// 873-wide viewer. Factor_150 must give 1164 by 732.
			Load("sample.docx", PreviewFileType.PFT_WORD, (int)code);
			Assert.Equal(new System.Drawing.Size((int)(582 * factor), (int)(366 * factor)), form.MinimumSize);
			Assert.Equal((int)(582 * factor), Views(form).Single().Width);
		}

		[Fact]
		public void HideAllControlHidesEveryNoticeAndTheWindowUntilTheNextLoad()
		{
			// The no-preview load first makes the window and a notice visible, so the hide message
			// has something to hide.
			Deliver(WM_LoadDocument, (int)PreviewFileType.PFT_NOPREVIEW, 0);
			Deliver(WM_HideAllControl, 0, 0);
			Assert.All(new[] { "LblShowHint", "LblError", "LblNoPreivew", "lstViewArchive", "pnlArchive" }, name => Assert.False(Named(name).Visible));
			// Opacity 0 hides the window while it stays shown, and the next load must set it back
			// to 1.
			Assert.Equal(0, form.Opacity);
			Load("sample.docx", PreviewFileType.PFT_WORD);
			Assert.Equal(1, form.Opacity);
		}
	}
}
