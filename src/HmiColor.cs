namespace ZenteTra
{
	/// <summary>
	/// データの色 (EditXMLPass.DisplayPaths のインデックス)
	/// </summary>
	public class HmiColor
	{
		public int ColorNo;

		/// <summary>
		/// クラスコピー
		/// </summary>
		public HmiColor CopyObj()
		{
			return new HmiColor { ColorNo = this.ColorNo };
		}
	}
}
