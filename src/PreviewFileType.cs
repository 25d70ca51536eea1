namespace PreViewDocument
{
	/// <summary>
	/// The view the host asks for in WM_LoadDocument's WParam, numbered from 0.
	/// </summary>
	public enum PreviewFileType
	{
		PFT_NOPREVIEW,
		PFT_WORD,
		PFT_EXCEL,
		PFT_PPT,
		PFT_PPTX,
		PFT_PDF,
		PFT_Archive,
		PFT_RawView
	}
}
