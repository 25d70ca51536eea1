namespace PreViewDocument
{
	/// <summary>
	/// Scale codes in WM_LoadDocument's LParam; non-zero, since an LParam of 0 means factor 1.
	/// </summary>
	public enum ScaleFactor
	{
		Factor_125 = 1,
		Factor_150 = 2
	}
}
