/*
 * Runs a borderless, hidden preview window that another process drives through three custom window
 * messages, all handled in DefWndProc. WM_ShowLoading sets the language, reloads localized label
 * text from an XML file, disposes the previous viewer and shows the loading hint. WM_LoadDocument
 * reads a file type from wParam, sets the scale factor from lParam, builds the matching viewer for
 * a fixed temp file and posts WM_LoadDocument back to the window handle in lParam.
 * WM_HideAllControl hides every label and list and makes the form fully transparent.
 * setControlSize lays out the current viewer and label, both after each load and on every Resize,
 * and closing is always cancelled so the form lives on between previews.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UniversalFileOpener.Views;
using UniversalFileOpener.Views.Archive;
using UniversalFileOpener.Views.Excel;
using UniversalFileOpener.Views.Pdf;
using UniversalFileOpener.Views.Pptx;
using UniversalFileOpener.Views.Views.Pptx;
using UniversalFileOpener.Views.Word;
using UniversalFileOpener.Views.Core;
using System.Xml;



namespace PreViewDocument
	{
    public partial class FrmDataPreViewDocument : Form
    {
		/// <summary>
		/// Struct fields keep declaration order, matching the Win32 copy-data layout, and lpData is
		/// marshalled as an ANSI string pointer.
		/// </summary>
		public struct COPYDATASTRUCT
		{
			public int dwData;
			public int cbData;
			[MarshalAs(UnmanagedType.LPStr)]
			public string lpData;
		}
		/// <summary>
		/// Used to tell the host window that a load has finished; posting queues the message and
		/// returns without waiting for the host to handle it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "PostMessage")]
		public static extern bool PostMessage(IntPtr hwnd, int msg, uint wParam, uint lParam);

		/// <summary>
		/// Custom message numbers checked in DefWndProc; whatever sends them to this form must use
		/// the same values.
		/// </summary>
		private const int WM_HideAllControl = 1205;
		private const int WM_LoadDocument = 1206;
		private const int WM_ShowLoading = 1207;



		//语言
		private string g_strDefault = "Loading, please wait...";
		/// <summary>
		/// English defaults; each WM_ShowLoading replaces these three strings with the text looked
		/// up in the language XML.
		/// </summary>
		private string g_strError = "Unable to preview. The file maybe corrupted!";
		private string g_strNoPreivew = "No preview available for this type of file.";

		/// <summary>
		/// Captions for the six archive list columns; setArchiveSize overwrites them from the XML
		/// before it assigns them, so these defaults never reach the list.
		/// </summary>
		private string g_strFileName = "File Name";
		private string g_strCreateTime = "Created Time";
		private string g_strLastWriteTime = "Last Write Time";
		private string g_strLastAcceddTime = "Last Access Time";
		private string g_strFileSize = "Size";
		private string g_strDir = "Directory";



		/// <summary>
		/// Language index received in WM_ShowLoading's wParam; getCurrentLanguage turns it into the
		/// language attribute value searched for in the XML.
		/// </summary>
		private int g_nCurrentLanguage = (int) Language.LAN_ENGLISH;
		/// <summary>
		/// Set once in Load; every loader opens this same path, and LoadDocument checks it exists
		/// before any loader runs.
		/// </summary>
		private string g_strFilePath = string.Empty;
		/// <summary>
		/// Multiplies the 582x366 base size; WM_LoadDocument sets it to 1, 1.5 or 2, so at 1.5 the
		/// form becomes 873x549.
		/// </summary>
		private float g_fSetScaleFactor = 1;

		/// <summary>
		/// One field per viewer kind. Each loader disposes only its own previous instance, so other
		/// kinds can stay alive until DisCreateControl runs.
		/// </summary>
		private WordView g_WordView;
		private ExcelView g_ExcelView;
		private PptView g_PPT;
		private PowerPointView g_PPTX;
		private _7zView g_7zView;
		private PdfView g_pdfView;
		private RawView g_RawView;
		/// <summary>
		/// True from the start of LoadArchive and reset to false if it fails; setArchiveSize uses
		/// it to decide whether the list and panel are visible.
		/// </summary>
		private bool g_bLstView;



        public FrmDataPreViewDocument()
        {
            InitializeComponent();
        }
		/// <summary>
		/// Sizes only the first non-null viewer in the order Word, PDF, Excel, archive, PPT, PPTX,
		/// raw, and only when it is visible; if two fields are set, the later one in this chain is
		/// not laid out. Then it places whichever status label is visible, taking the loading hint
		/// before the error before the no-preview label, and hides the archive list for any of
		/// them.
		/// </summary>
		private void setControlSize()
		{
			//文档
			if (g_WordView != null)
			{
				if (g_WordView.Visible)
				{
					// Raising the view 40 pixels and adding 40 to its height clips its top strip
					// while its bottom still meets the form edge: at scale 1 it spans -40 to 366.
					g_WordView.Top = -40;
					g_WordView.Width = (int)(582 * g_fSetScaleFactor);
					g_WordView.Height = (int)(366 * g_fSetScaleFactor) + 40;
				}

			}
			else if (g_pdfView != null)
			{
				if (g_pdfView.Visible)
				{
					g_pdfView.Top = -40;
					g_pdfView.Width = (int)(582 * g_fSetScaleFactor);
					g_pdfView.Height = (int)(366 * g_fSetScaleFactor) + 40;
				}
			}
			else if (g_ExcelView != null)
			{
				if (g_ExcelView.Visible)
				{
					g_ExcelView.Top = -40;
					g_ExcelView.Width = (int)(582 * g_fSetScaleFactor);
					g_ExcelView.Height = (int)(366 * g_fSetScaleFactor) + 40;

				}

			}
			else if (g_7zView != null)
			{
				if (g_7zView.Visible)
				{
					// Preliminary offsets; setArchiveSize, called just after, sets Top to -103 and
					// height to panel height + 100.
					g_7zView.Left = -15;
					g_7zView.Top = -77;
					g_7zView.Width = pnlArchive.Width + 30;
					g_7zView.Height = pnlArchive.Height + 90;
					// Called on every resize while the archive view is shown, so the six column
					// captions are re-read from the XML each time.
					setArchiveSize();

				}

			}
			else if (g_PPT != null)
			{
				if (g_PPT.Visible)
				{
					g_PPT.Width = (int)(582 * g_fSetScaleFactor);
					g_PPT.Height = (int)(366 * g_fSetScaleFactor);

				}

			}
			else  if (g_PPTX != null)
			{
				if (g_PPTX.Visible)
				{
					g_PPTX.Width = (int)(582 * g_fSetScaleFactor);
					g_PPTX.Height = (int)(366 * g_fSetScaleFactor);

				}

			}
			else  if (g_RawView != null)
			{
				if (g_RawView.Visible)
				{
					g_RawView.Left = 0;
					g_RawView.Top = 0;
					g_RawView.Width = (int)(582 * g_fSetScaleFactor);
					g_RawView.Height = (int)(366 * g_fSetScaleFactor);

				}

			}


			//类似字符串
			if (LblShowHint.Visible == true)
			{
				// Each status label is stretched to the scaled form width so its centred text and
				// image stay centred.
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				LblShowHint.Left = 0;
				LblShowHint.Top = 170;
				LblShowHint.Width = (int)(582 * g_fSetScaleFactor);
			}
			else if (LblError.Visible == true)
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				LblError.Left = 0;
				LblError.Top = 50;
				LblError.Width = (int)(582 * g_fSetScaleFactor);

			}
			else if (LblNoPreivew.Visible == true)
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				LblNoPreivew.Left = 0;
				LblNoPreivew.Top = 50;
				LblNoPreivew.Width = (int)(582 * g_fSetScaleFactor);
			}


		}

		/// <summary>
		/// Any size change, including the ones the loaders make, re-runs the layout.
		/// </summary>
		private void FrmDataPreViewDocument_Resize(object sender, EventArgs e)
		{
			setControlSize();
		}

		/// <summary>
		/// Maps the language index to the exact language attribute string used in the XML; an index
		/// not listed falls back to the English string.
		/// </summary>
		private string getCurrentLanguage()
		{
			string strCurrentLanguage = "English(English)";
			switch (g_nCurrentLanguage)
			{
				case (int)Language.LAN_CHINESE:
					strCurrentLanguage = "Chinese(Chinese)";
					break;
				case (int)Language.LAN_ENGLISH:
					strCurrentLanguage = "English(English)";
					break;
				case (int)Language.LAN_JAPANESE:
					strCurrentLanguage = "Japanese(日本語)";
					break;
				case (int)Language.LAN_FRANCH:
					strCurrentLanguage = "French(Français)";
					break;
				case (int)Language.LAN_GERMAN:
					strCurrentLanguage = "German(Deutsch)";
					break;
				case (int)Language.LAN_CN_TAIWAN:
					strCurrentLanguage = "Chinese Traditional(中国台湾)";
					break;
				case (int)Language.LAN_NETHERLAND:
					strCurrentLanguage = "Dutch(Dutch)";
					break;
				case (int)Language.LAN_ITALIAN:
					strCurrentLanguage = "Italian(Italian)";
					break;
				case (int)Language.LAN_PORTUGUESE:
					strCurrentLanguage = "Portuguese(Portuguese)";
					break;
				case (int)Language.LAN_SPANISH:
					strCurrentLanguage = "Spanish(Spanish)";
					break;

			}
			return strCurrentLanguage;
		}

		/// <summary>
		/// Hides the archive controls, fixes the temp file path under the startup folder and writes
		/// it to the console.
		/// </summary>
		private void FrmDataPreViewDocument_Load(object sender, EventArgs e)
		{
			pnlArchive.Visible = false;
			lstViewArchive.Visible = false;
			LblShowHint.Text = g_strDefault;
			g_strFilePath =System.Windows.Forms.Application.StartupPath +"\\telnonia_Temp\\1";


			System.Console.WriteLine(g_strFilePath);

            // Puts the form 1000 pixels left of the screen origin.
            Left = -1000;

        }
		/// <summary>
		/// Replaces any previous Word view, opens the temp file and adds the view to the form. The
		/// new view is stored before Open, so if Open throws the field still holds an instance that
		/// was never added, and the catch branch shows the error label instead.
		/// </summary>
		private void LoadWord()
		{
			try
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				if (g_WordView != null)
				{
					g_WordView.Close();
					g_WordView.Dispose();
					g_WordView = null;
				}

				g_WordView = new WordView();
				g_WordView.Open(g_strFilePath);
				LblShowHint.Visible = false;
				this.Controls.Add(g_WordView);

				// The form is hidden while it is resized. Size asks for height 200, but the
				// MinimumSize set right after grows it to the minimum: at scale 1 the form ends at
				// 582x366.
				this.Visible = false;

				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				this.Visible = true;
			}
			catch (Exception)
			{
				// Error layout: the label is fixed at 582x175 times the scale, so at scale 2 it is
				// 1164x350, and is brought in front of everything else.
				LblShowHint.Top = 200;
				LblShowHint.Visible = false;
				LblError.Top = 60;
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;

				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				LblError.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));

				LblError.BringToFront();
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}
		}

		/// <summary>
		/// Same replace, open and add sequence as LoadWord, except the loading hint is hidden
		/// before Open and the form is resized to the full scaled height directly.
		/// </summary>
		private void LoadExcel()
		{
			try
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				if (g_ExcelView != null)
				{
					g_ExcelView.Close();
					g_ExcelView.Dispose();
					g_ExcelView = null;
				}

				g_ExcelView = new ExcelView();
				LblShowHint.Visible = false;
				g_ExcelView.Open(g_strFilePath);

				this.Controls.Add(g_ExcelView);
				System.Console.WriteLine("load excel！");

				this.Visible = false;
				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				this.Visible = true;
			}
			catch (Exception)
			{
				// Error branch for Excel; the form still ends at full height because MinimumSize
				// overrides the 200-pixel request.
				System.Console.WriteLine("Exception");

				LblShowHint.Top = 170;
				LblShowHint.Visible = false;
				LblError.Top = 50;
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;

				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				LblError.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));


				LblError.BringToFront();
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}


		}

		/// <summary>
		/// Legacy slide viewer load; same pattern, and unlike the Word and Excel failure paths the
		/// catch leaves the label positions as they were.
		/// </summary>
		private void LoadPPT()
		{

			try
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				if (g_PPT != null)
				{
					g_PPT.Close();
					g_PPT.Dispose();
					g_PPT = null;
				}

				g_PPT = new PptView();

				LblShowHint.Visible = false;

				g_PPT.Open(g_strFilePath);
				this.Controls.Add(g_PPT);

				this.Visible = false;
				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				this.Visible = true;
			}
			catch (Exception)
			{
				LblShowHint.Visible = false;
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;

				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				LblError.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));


				LblError.BringToFront();
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}
		}


		/// <summary>
		/// Same pattern for the PowerPointView viewer.
		/// </summary>
		private void LoadPPTX()
		{
			try
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				if (g_PPTX != null)
				{
					g_PPTX.Close();
					g_PPTX.Dispose();
					g_PPTX = null;
				}

				g_PPTX = new PowerPointView();
				LblShowHint.Visible = false;

				g_PPTX.Open(g_strFilePath);
				this.Controls.Add(g_PPTX);

				this.Visible = false;
				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				this.Visible = true;
			}
			catch (Exception)
			{
				LblShowHint.Visible = false;
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;

				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				LblError.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));


				LblError.BringToFront();
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}
		}

		/// <summary>
		/// Same pattern for PDF; on failure the PDF view stays in g_pdfView, and setControlSize
		/// will try to size it if it is visible.
		/// </summary>
		private void LoadPDF()
		{
			try
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				if (g_pdfView != null)
				{
					g_pdfView.Close();
					g_pdfView.Dispose();
					g_pdfView = null;
				}

				g_pdfView = new PdfView();
				LblShowHint.Visible = false;
				
				g_pdfView.Open(g_strFilePath);
				this.Controls.Add(g_pdfView);
				this.Visible = false;
				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				this.Visible = true;
			}
			catch (Exception)
			{
				LblShowHint.Visible = false;
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;


				this.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(200 * g_fSetScaleFactor));
				this.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));
				this.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(366 * g_fSetScaleFactor));

				LblError.Size = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MaximumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));
				LblError.MinimumSize = new System.Drawing.Size((int)(582 * g_fSetScaleFactor), (int)(175 * g_fSetScaleFactor));

				LblError.BringToFront();
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}
		}

		/// <summary>
		/// Streams the XML once, setting flags in order: a Language element with a matching
		/// language attribute, then a later Dialog with matching ClassName, then a later Control
		/// with matching ClassName; the first Text element after that is returned. Flags are never
		/// cleared, so matching is purely by document order, and the result is an empty string if
		/// no chain completes. The file is reopened on every call, and a missing or malformed file
		/// throws to the caller.
		/// </summary>
		private string getLanguageText(string strLanguage, string strDialog, string strControl)
		{
			string strText = "";
			string strXmlFilePath = System.Windows.Forms.Application.StartupPath + "\\Languages\\MulLanage.xml";
			using (XmlTextReader reader = new XmlTextReader(strXmlFilePath))
			{
				// With no resolver, external references such as DTDs are not fetched while
				// reading.
				reader.XmlResolver = null;

				bool bFind = false;
				bool bLanFind = false;
				bool bDialogFind = false;
			

				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && reader.Name == "Language")
					{
						string strAttribute = reader.GetAttribute("language");
						if (strAttribute == strLanguage)
						{
							bLanFind = true;
						}
					}
					else if (bLanFind && reader.NodeType == XmlNodeType.Element && reader.Name == "Dialog")
					{
						string strAttribute = reader.GetAttribute("ClassName");
						if (strAttribute == strDialog)
						{
							bDialogFind = true;
						}
					}
					else if (bDialogFind && reader.NodeType == XmlNodeType.Element && reader.Name == "Control")
					{
						string strAttribute = reader.GetAttribute("ClassName");
						if (strAttribute == strControl)
						{
							bFind = true;
						}
					}

					else if (bFind && reader.NodeType == XmlNodeType.Element && reader.Name == "Text")
					{
						// ReadString returns the text content of the Text element; the break ends
						// the scan at the first hit.
						strText = reader.ReadString();
						break;
					}


				}
			}
			return strText;
		}

		/// <summary>
		/// Refreshes the column captions, then stacks the list over the whole form, nests the panel
		/// inside it and offsets the archive view inside the panel. Five columns have fixed widths
		/// totalling 645 and the name column gets the rest, never less than 5: a 582-wide panel
		/// gives -63, so 5, while a 1164-wide one gives 519.
		/// </summary>
		private void setArchiveSize()
		{
			
			string strCurLanguage = getCurrentLanguage();
			 g_strFileName = getLanguageText(strCurLanguage, "CPrivewDocument", "FileName");
			 g_strCreateTime = getLanguageText(strCurLanguage, "CPrivewDocument", "CreateTime");
			 g_strLastWriteTime = getLanguageText(strCurLanguage, "CPrivewDocument", "WriteTime");
			 g_strLastAcceddTime = getLanguageText(strCurLanguage, "CPrivewDocument", "AccessTime");
			 g_strFileSize = getLanguageText(strCurLanguage, "CPrivewDocument", "Size");
			 g_strDir = getLanguageText(strCurLanguage, "CPrivewDocument", "Dir");
			lstViewArchive.Columns[5].Text = g_strDir;
			lstViewArchive.Columns[4].Text = g_strFileSize;
			lstViewArchive.Columns[3].Text = g_strLastAcceddTime;
			lstViewArchive.Columns[2].Text = g_strLastWriteTime;
			lstViewArchive.Columns[1].Text = g_strCreateTime;
			lstViewArchive.Columns[0].Text = g_strFileName;
			

			// Visibility follows g_bLstView, so this layout can run with the list still hidden.
			lstViewArchive.Visible = g_bLstView;
			lstViewArchive.BringToFront();
			lstViewArchive.Width = this.Width;
			lstViewArchive.Height = this.Height;
			lstViewArchive.Top = 0;
			lstViewArchive.Left = 0;

			pnlArchive.Visible = g_bLstView;
			// Reparenting makes the panel a child of the list view, so Top 22 is measured from the
			// list's top and leaves the column header row uncovered.
			pnlArchive.Parent = lstViewArchive;
			pnlArchive.Left = 0;
			pnlArchive.Top = 22;
			pnlArchive.Width = lstViewArchive.Width;
			pnlArchive.Height = lstViewArchive.Height - 10;

			// Moves the viewer 15 pixels left and 103 up inside the panel, so whatever lies beyond
			// the panel's top and left edges is clipped.
			g_7zView.Left = -15;
			g_7zView.Top = -103;
			g_7zView.Width = pnlArchive.Width + 30;
			g_7zView.Height = pnlArchive.Height + 100;

			lstViewArchive.Columns[5].Width = 100;
			lstViewArchive.Columns[4].Width = 95;
			lstViewArchive.Columns[3].Width = 150;
			lstViewArchive.Columns[2].Width = 150;
			lstViewArchive.Columns[1].Width = 150;
			int nNameWidth = pnlArchive.Width - 100 - 95 - 150 * 3;
			if (nNameWidth >= 5)
			{
				lstViewArchive.Columns[0].Width = nNameWidth;
			}
			else
			{
				lstViewArchive.Columns[0].Width = 5;
			}
			// While the archive list is shown, every status label is hidden so none can cover it.
			if (g_bLstView)
			{
				LblNoPreivew.Visible = false;
				LblShowHint.Visible = false;
				LblError.Visible = false;
			}
		}
		/// <summary>
		/// The flag is set first so setArchiveSize shows the list and panel; the view is added to
		/// the panel only after layout. Unlike the other loaders, the form size is not changed
		/// here.
		/// </summary>
		private void LoadArchive()
		{
			try
			{
				g_bLstView = true;
				if (g_7zView != null)
				{
					g_7zView.Close();
					g_7zView.Dispose();
					g_7zView = null;
				}

				g_7zView = new _7zView();
				LblShowHint.Visible = false;


				g_7zView.Open(g_strFilePath);

				setArchiveSize();
				pnlArchive.Controls.Add(g_7zView);

			}
			catch (Exception)
			{
				// Failure hides the list and shows the error label at its current size and
				// position.
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				g_bLstView = false;

				LblShowHint.Visible = false;
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}
		}

		/// <summary>
		/// Replaces any previous raw view and adds it to the form; no form resizing is done here,
		/// and setControlSize later pins it to 0,0 at the scaled size.
		/// </summary>
		private void LoadRAW()
		{
			try
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				if (g_RawView != null)
				{
					g_RawView.Close();
					g_RawView.Dispose();
					g_RawView = null;
				}

				g_RawView = new RawView();
	
				g_RawView.Open(g_strFilePath);
				this.Controls.Add(g_RawView);

				LblShowHint.Visible = false;
				// Sending the hint to the back keeps it from drawing over the raw view.
				LblShowHint.SendToBack();

			}

			catch (Exception)
			{
				LblShowHint.Visible = false;
				LblError.Visible = true;
				LblNoPreivew.Visible = false;
			}

		}

		/// <summary>
		/// If the temp file is missing, the loading hint stays up and no viewer is created. A type
		/// that matches no branch creates nothing, but the layout still runs.
		/// </summary>
		private void LoadDocument(PreviewFileType APreviewFileType)
		{
			if (!File.Exists(g_strFilePath))
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				LblShowHint.Visible = true;
				LblShowHint.Text = g_strDefault;
				setControlSize();
				return;

			}

			if (APreviewFileType == PreviewFileType.PFT_WORD)
			{
				LoadWord();
			}
			else if (APreviewFileType == PreviewFileType.PFT_EXCEL)
			{
				LoadExcel();
			}
			else if (APreviewFileType == PreviewFileType.PFT_PPT)
			{
				LoadPPT();
			}
			else if (APreviewFileType == PreviewFileType.PFT_PPTX)
			{
				LoadPPTX();
			}
			else if (APreviewFileType == PreviewFileType.PFT_PDF)
			{
				LoadPDF();
			}
			else if (APreviewFileType == PreviewFileType.PFT_Archive)
			{
				LoadArchive();
			}
			else if (APreviewFileType == PreviewFileType.PFT_RawView)
			{
				LoadRAW();
			}
			setControlSize();
		}

		/// <summary>
		/// Disposes only the first non-null viewer in the order Word, Excel, PPT, PPTX, PDF,
		/// archive, raw; any later one is left alive. Disposing a control also removes it from its
		/// parent's Controls.
		/// </summary>
		private void DisCreateControl()
		{
			if (g_WordView != null)
			{
				g_WordView.Close();
				g_WordView.Dispose();
				g_WordView = null;
			}
			else if (g_ExcelView != null)
			{
				g_ExcelView.Close();
				g_ExcelView.Dispose();
				g_ExcelView = null;
			}
			else if (g_PPT != null)
			{
				g_PPT.Close();
				g_PPT.Dispose();
				g_PPT = null;
			}
			else  if (g_PPTX != null)
			{
				g_PPTX.Close();
				g_PPTX.Dispose();
				g_PPTX = null;
			}
			else  if (g_pdfView != null)
			{
				g_pdfView.Close();
				g_pdfView.Dispose();
				g_pdfView = null;
			}

			else  if (g_7zView != null)
			{
				g_7zView.Close();
				g_7zView.Dispose();
				g_7zView = null;
				lstViewArchive.Visible = false;
				pnlArchive.Visible = false;
			}
			else  if (g_RawView != null)
			{
				g_RawView.Close();
				g_RawView.Dispose();
				g_RawView = null;

			}
		}


		/// <summary>
		/// The custom messages are intercepted here; every other message goes on to the default
		/// handling.
		/// </summary>
		protected override void DefWndProc(ref Message m)
        {
			if (m.Msg == WM_HideAllControl)
			{
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				LblShowHint.Visible = false;
				LblError.Visible = false;
				LblNoPreivew.Visible = false;
				this.FormBorderStyle = FormBorderStyle.None;
				this.Opacity = 0;
			}
			else if (m.Msg == WM_LoadDocument)
			{
				// wParam carries the PreviewFileType value.
				PreviewFileType ePreviewFileType = (PreviewFileType)m.WParam.ToInt32();
				IntPtr hWndHost = m.LParam;
	
			
				// lParam is compared with two ScaleFactor values and is also used below as the
				// window handle to reply to; any other value gives scale 1.
				if (hWndHost.ToInt32() == (int)ScaleFactor.Factor_125)
				{
					g_fSetScaleFactor = 1.5f;
				}
				else if (hWndHost.ToInt32() == (int)ScaleFactor.Factor_150)
				{
					g_fSetScaleFactor = 2;
				}
				else
				{
					g_fSetScaleFactor = 1;
				}
				// Undoes WM_HideAllControl's transparency for the new preview.
				this.Opacity = 1;

				// The no-preview path does not call LoadDocument, so any existing views are left as
				// they are.
				if (ePreviewFileType == PreviewFileType.PFT_NOPREVIEW)
				{
					pnlArchive.Visible = false;
					lstViewArchive.Visible = false;
					LblShowHint.Visible = false;
					LblError.Visible = false;
					LblNoPreivew.Visible = true;
				}
				else
				{
					LoadDocument(ePreviewFileType);

				}
				this.Visible = true;

				// A zero lParam means no reply; otherwise the same message number, with zero
				// parameters, is posted back once loading and layout are done.
				if (hWndHost != IntPtr.Zero)
				{
					PostMessage(hWndHost, WM_LoadDocument, 0, 0);
				}


			}
			else if (m.Msg == WM_ShowLoading)
			{
				// wParam is the language index; the three status strings are reloaded on every
				// loading request.
				g_nCurrentLanguage = (int)m.WParam;

				string strCurLanguage = getCurrentLanguage();
				g_strNoPreivew = getLanguageText(strCurLanguage, "CMainWidget", "NoPreViewPicture");
				g_strError = getLanguageText(strCurLanguage, "CMainWidget", "ErrorPicture");
				g_strDefault = getLanguageText(strCurLanguage, "CPrivewDocument", "strLoad");
				LblError.Text = g_strError;
				LblNoPreivew.Text = g_strNoPreivew;
				LblShowHint.Visible = true;
				LblShowHint.Text = g_strDefault;
				// Disposes the previous viewer before the hint is brought to the front.
				DisCreateControl();
				LblShowHint.BringToFront();
				LblShowHint.Text = g_strDefault;
				LblError.Visible = false;
				LblNoPreivew.Visible = false;
				pnlArchive.Visible = false;
				lstViewArchive.Visible = false;
				setControlSize();

				// The form stays hidden until the next WM_LoadDocument sets Visible back to true.
				this.Visible = false;

			}
			else
			{
                base.DefWndProc(ref m);
			}

		}

		/// <summary>
		/// Every close request is cancelled, whatever its reason, so the form and its current
		/// viewer persist.
		/// </summary>
		private void FrmDataPreViewDocument_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
		}

		private void button1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Wired to the list's ColumnWidthChanging event; it leaves the event untouched, so column
		/// drags are not cancelled.
		/// </summary>
		private void lstViewArchive_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{

		}

		private void button2_Click(object sender, EventArgs e)
		{

		}
	

    }
}
