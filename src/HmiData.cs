/*
 * HmiData is the root of HmiData.xml: format, template and data metadata plus colors, screens, the
 * message box and TP registers. Copy and CopyOtherThanVer take metadata and copies of colors,
 * message box and registers from another instance, leaving Bases as they are. CopyObj duplicates
 * everything, screens included. ColorChage starts from a copy of this data and takes the date, the
 * merged screens and the message box from the given instance.
 */
using System.Xml.Serialization;

namespace ZenteTra
{
	/// <summary>
	/// HmiData.xmlを展開するクラスです。
	/// </summary>
	public class HmiData
	{
		public int HmiDataFormatVersion;
		public string TemplateName;
		public string TemplateVersion;
		public string HmiDataVersion;
		public string HmiDataComment;
		public string HmiDataDate;

		public HmiColor HmiColor = new HmiColor();
		public HmiBases Bases = new HmiBases();
		public HmiMsgBox MsgBox = new HmiMsgBox();
		public HmiTpRegisters TpRegisters = new HmiTpRegisters();

		//--------------------------------------------------
		/// <summary>
		/// ベース画面のコメント取得を行います。
		/// </summary>
		public string CommentGet(string  Id)
		{
			// The scan does not stop at a match, so the last screen with this RealBaseId wins. It
			// returns the Comment of that screen's first part, not the screen's own Comment, and
			// fails if that screen has no parts. With no match it returns "".
			string Text = "";
			for (int i = 0; i < Bases.Count; i++)
			{
				if (Bases[i].RealBaseId == Id)
				{
					Text = Bases[i].Parts[0].Comment;
				}
			}
			return Text;
		}
		//--------------------------------------------------
		/// <summary>
		/// ベース画面のインデックスを取得します。
		/// </summary>
		public int IndexGet(string Id)
		{
			// Same last-match scan as CommentGet; no match returns 0, which looks the same as a
			// match at index 0.
			int ret = 0;

			for (int i = 0; i < this.Bases.Count; i++)
			{
				if (this.Bases[i].RealBaseId == Id)
				{
					ret = i;
				}
			}
			return ret;
		}
		//------------------------------------------------
		/// <summary>
		/// HmiDataクラスのみのコピー
		/// </summary>
		public void Copy(HmiData hmiData)
		{
			this.HmiDataComment = hmiData.HmiDataComment;
			this.HmiDataDate = hmiData.HmiDataDate;
			this.HmiDataFormatVersion = hmiData.HmiDataFormatVersion;
			this.HmiDataVersion = hmiData.HmiDataVersion;
			this.TemplateName = hmiData.TemplateName;
			this.TemplateVersion = hmiData.TemplateVersion;
			this.MsgBox = hmiData.MsgBox.ObjectCopy();
			this.HmiColor = hmiData.HmiColor.CopyObj();
			this.TpRegisters = hmiData.TpRegisters.CopyObj();
		}
		//------------------------------------------------
		/// <summary>
		/// HmiDataクラスのみのコピー (タイトル以外)
		/// </summary>
		public void CopyOtherThanVer(HmiData hmiData)
		{
			// Unlike Copy, this keeps the current TemplateName, TemplateVersion and
			// HmiDataVersion.
			this.HmiDataComment = hmiData.HmiDataComment;
			this.HmiDataDate = hmiData.HmiDataDate;
			this.HmiDataFormatVersion = hmiData.HmiDataFormatVersion;
			this.MsgBox = hmiData.MsgBox.ObjectCopy();
			this.HmiColor = hmiData.HmiColor.CopyObj();
			this.TpRegisters = hmiData.TpRegisters.CopyObj();
		}
		//------------------------------------------------
		/// <summary>
		/// メッセージ言語追加
		/// </summary>
		public void MsgListAdd()
		{
			// Appends a Japanese language list each time it is called; existing entries are not
			// checked for duplicates.
			var newMsgList = new HmiMsgList();
			newMsgList.LanguageCode = "ja-jp";
			newMsgList.LanguageTitle = "日本語";

			MsgBox.MsgLists.Add(newMsgList);
		}
		//------------------------------------------------
		/// <summary>
		/// HmiDataを新規作成
		/// </summary>
		public void New(HmiData hmiData)
		{
			// Order matters: the message box is replaced by a copy of hmiData's, its lists are
			// cleared, and then exactly one Japanese list is added. Metadata, colors and registers
			// are kept from this instance.
			this.Bases.Clear();
			this.MsgBox = hmiData.MsgBox.ObjectCopy();
			this.MsgBox.MsgLists.Clear();
			this.MsgListAdd();
		}
		//------------------------------------------------
		/// <summary>
		/// Color取得
		/// </summary>
		public HmiColor ColorGet()
		{
			return this.HmiColor;
		}
		//------------------------------------------------
		/// <summary>
		/// HmiData.cs全体のインスタンスをコピーします。
		/// </summary>
		public HmiData CopyObj()
		{
			return new HmiData
			{
				HmiDataFormatVersion = this.HmiDataFormatVersion,
				TemplateName = this.TemplateName,
				TemplateVersion = this.TemplateVersion,
				HmiDataVersion = this.HmiDataVersion,
				HmiDataComment = this.HmiDataComment,
				HmiDataDate = this.HmiDataDate,
				HmiColor = this.HmiColor.CopyObj(),
				Bases = Bases.CopyObj(),
				MsgBox = this.MsgBox.ObjectCopy(),
				TpRegisters = this.TpRegisters.CopyObj()
			};
		}
		//------------------------------------------------
		/// <summary>
		/// HmiDataの色変更だけを反映したインスタンスを生成します。
		/// <para>言語は現在のまま、HmiDataはHmiData.xmlファイルの最新のものに変更</para>
		/// </summary>
		public HmiData ColorChage(HmiData hmiData)
		{
			var NewHmiData = this.CopyObj();	//	現在のデータを複製

			NewHmiData.HmiDataDate = hmiData.HmiDataDate;

			// 現在のデータにHmiData.xmlの色を合わせる
			NewHmiData.Bases = Bases.ColorChange(hmiData.Bases);
			// Screens follow hmiData's order and take its ids, comments, caption values and parts;
			// only child screens come from this data. The message box also comes from hmiData,
			// while HmiColor, TP registers and the other metadata stay as in this data.
			NewHmiData.MsgBox = hmiData.MsgBox.Copy();

			return NewHmiData;
		}
	}
}
