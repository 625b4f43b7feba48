using System;
using System.Drawing;

namespace ZenteTra
{
	/// <summary>
	/// 文字の位置 (ContentAlignment の名前, 例 "MiddleCenter") を ContentAlignment にします
	/// </summary>
	public class TextAlignment
	{
		private string _Position;

		public string Position { set { _Position = value; } }

		public ContentAlignment Setting()
		{
			return (ContentAlignment)Enum.Parse(typeof(ContentAlignment), _Position);
		}
	}

	/// <summary>
	/// 色コード (#RRGGBB) を Color にします
	/// </summary>
	public class ColorCode
	{
		private string _Code;

		public string Code { set { _Code = value; } }

		public Color ColorGet()
		{
			return ColorTranslator.FromHtml(_Code);
		}
	}
}
