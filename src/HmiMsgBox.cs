/*
 * Message box data: display types with offsets, level and font settings, messages that pair a
 * signal id with summary and detail text, and list wrappers. The item classes copy themselves
 * field by field through ObjectCopy. HmiMsgs.Error flags each message whose signal id still equals
 * Common.NULL_DISPLAY_DEFAULT and collects its one-based number and summary.
 */
using System.Collections.Generic;

namespace ZenteTra
{
	/// <summary>
	/// メッセージタイプを格納したクラスです。
	/// </summary>
	public class HmiMsgBoxType
	{
		public string BaseId;
		public string SummaryGME;
		public string DetialGME;
		public int OffsetX;
		public int OffsetY;
		public int MsgLvl;
		public string SummaryFontType;
		public string SummaryFontSize;
		public string SummaryPosition;
		public string SummaryFontColore;
		public string SummaryGMEMaxLength;
		public string DetailFontType;
		public string DetailFontSize;
		public string DetailPosition;
		public string DetailFontColore;

		//-------------------------------------
		/// <summary>
		/// コピー関数
		/// </summary>
		public HmiMsgBoxType ObjectCopy()
		{
			return new HmiMsgBoxType
			{
				BaseId = this.BaseId,
				SummaryGME = this.SummaryGME,
				DetialGME = this.DetialGME,
				OffsetX = this.OffsetX,
				OffsetY = this.OffsetY,
				MsgLvl = this.MsgLvl,
				SummaryFontType = this.SummaryFontType,
				SummaryFontSize = this.SummaryFontSize,
				SummaryPosition = this.SummaryPosition,
				SummaryFontColore = this.SummaryFontColore,
				SummaryGMEMaxLength = this.SummaryGMEMaxLength,
				DetailFontType = this.DetailFontType,
				DetailFontSize = this.DetailFontSize,
				DetailPosition = this.DetailPosition,
				DetailFontColore = this.DetailFontColore
			};
		}

		/// <summary>
		/// Level ranges: 1–100 system, 101–200 warning, and 201 upward error; no upper bound is
		/// defined for errors.
		/// </summary>
		public enum EMsgLvl
		{
			SYSTEM_START = 1,
			SYSTEM_END = 100,
			WARNING_START = 101,
			WARNING_END = 200,
			ERROR_START = 201,
		}
	}

	/// <summary>
	/// メッセージタイプを複数格納したクラスです。
	/// </summary>
	public class HmiMsgBoxTypes : List<HmiMsgBoxType>
	{
	}

	/// <summary>
	/// HmiMsgを格納したクラスです。
	/// </summary>
	public class HmiMsg
	{
		public string SfogId;
		public string Summary;
		public string Detail;
		public int MsgBoxType;

		//-------------------------------------
		/// <summary>
		/// コピー関数
		/// </summary>
		public HmiMsg ObjectCopy()
		{
			return new HmiMsg { SfogId = this.SfogId, Summary = this.Summary, Detail = this.Detail, MsgBoxType = this.MsgBoxType };
		}

		/// <summary>
		/// Numbers the four message fields 0 to 3, in the order they are declared above.
		/// </summary>
		public enum Contents
		{
			SfogId = 0,
			Summary = 1,
			Detail = 2,
			MsgBoxType = 3,
		}
		public enum Message
		{
			Error,
			Warning,
			Infomation
		}
		//-------------------------------------
		/// <summary>
		/// 信号線エラー
		/// </summary>
		public bool ErrorCheck()
		{
			// A message is an error only when its signal id equals Common.NULL_DISPLAY_DEFAULT;
			// the text fields are not checked.
			if (this.SfogId == Common.NULL_DISPLAY_DEFAULT)
			{
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// HmiMsgを複数格納するクラスです。
	/// </summary>
	public class HmiMsgs : List<HmiMsg>
	{
		//-------------------------------------
		/// <summary>
		/// 信号線エラー
		/// </summary>
		public ErrorMsg Error()
		{
			// The ErrorMsg is sized to the whole list. For example, a flagged third message
			// records index 2 and the name "3 " plus its summary.
			var err = new ErrorMsg(this.Count);

			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ErrorCheck())
				{
					err.ErrorEdit(i);
					err.NamesAdd((i + 1).ToString() + " " + this[i].Summary);
				}
			}
			return err;
		}
	}
	/// <summary>
	/// HmiMsgsを複数格納するクラスです。
	/// </summary>
	public class HmiMsgLists : List<HmiMsgList>
	{
	}
}
