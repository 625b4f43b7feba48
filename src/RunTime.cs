namespace ZenteTra
{
	/// <summary>
	/// タッチパネルに送るランタイム (TransferData/DisplayForColor/色/RuntimeData.zip) のバージョン
	/// </summary>
	public static class RunTime
	{
		public const string Runtime_Ver = "1.0.0";
	}

	/// <summary>
	/// ファイルダイアログのフィルター
	/// </summary>
	public static class FileFilter
	{
		public const string _D_FILTER_XML = "XML (*.xml)|*.xml";
	}
}
