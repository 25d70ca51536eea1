namespace PreViewDocument
{
	/// <summary>
	/// The language the host sends in WM_ShowLoading's WParam, numbered from 0.
	/// </summary>
	public enum Language
	{
		LAN_CHINESE,
		LAN_ENGLISH,
		LAN_JAPANESE,
		LAN_FRANCH,
		LAN_GERMAN,
		LAN_CN_TAIWAN,
		LAN_NETHERLAND,
		LAN_ITALIAN,
		LAN_PORTUGUESE,
		LAN_SPANISH
	}
}
