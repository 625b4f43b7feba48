/*
 * A navigation settings row whose menu is filled by ScreensIn from the screen list, not at
 * construction. The stored signal is "ScreenChange " plus a target screen Id, and the button shows
 * that screen's Comment.
 */
using C1.Win.C1Input;

namespace ZenteTra
{
	/// <summary>
	/// ナビゲーションの設定行: 番号、キャプションとジャンプ先の画面 (Command = "ScreenChange " + 画面の Id)
	/// </summary>
	public class CtrlNavigationSet : CtrlMomentarySet
	{
		public const string CommandWord = "ScreenChange ";

		private string _Id;
		private string _PartId;
		private HmiBases _Bases = new HmiBases();

		/// <param name="id">この行の画面の Id</param>
		/// <param name="partId">ナビゲーションボタンの Id</param>
		public CtrlNavigationSet(string id, string partId)
		{
			_Id = id;
			_PartId = partId;
		}

		/// <summary>ジャンプ先にできる画面 (自分の画面以外) と今のジャンプ先を表示</summary>
		public void ScreensIn(HmiBases bases)
		{
			int index;
			int partIndex;
			_Bases = bases;

			btnSignal.Items.Clear();
			DropDownItem none = new DropDownItem();
			none.Text = Common.NULL_DISPLAY_DEFAULT;
			btnSignal.Items.Add(none);
			foreach (HmiBase hmiBase in bases)
			{
				// The row's own screen is left out; the leading none item has no Tag, so picking
				// it yields an empty signal.
				if (hmiBase.Id == _Id) continue;
				DropDownItem item = new DropDownItem();
				item.Text = hmiBase.Comment;
				item.Tag = hmiBase.Id;
				btnSignal.Items.Add(item);
			}

			// The current command is loaded only when both this screen and its part are found, and
			// that part is cast to HmiNavigationButton.
			if (bases.MatchId_Index(_Id, out index) && bases[index].Parts.MatchId_Index(_PartId, out partIndex))
			{
				Signal = ((HmiNavigationButton)bases[index].Parts[partIndex]).Command;
			}
		}

		/// <summary>メニューは ScreensIn で作ります</summary>
		protected override void SignalMenuSet(C1SplitButton splitButton)
		{
		}

		protected override string SignalGet(DropDownItem item)
		{
			return item.Tag == null ? "" : CommandWord + item.Tag;
		}

		/// <summary>ジャンプ先の画面の Comment</summary>
		protected override string SignalText(string signal)
		{
			int index;
			// The text after the first space is used as the Id, so "ScreenChange S3" looks up S3;
			// with no space IndexOf returns -1 and the whole string is used.
			if (!string.IsNullOrEmpty(signal) && _Bases.MatchId_Index(signal.Substring(signal.IndexOf(' ') + 1), out index))
			{
				return _Bases[index].Comment;
			}
			return Common.NULL_DISPLAY_DEFAULT;
		}
	}
}
