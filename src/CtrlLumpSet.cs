/*
 * A lamp settings row with a read-only caption whose signal menu lists controller signals; a
 * picked item is turned into a key string built from its tag instead of its text.
 */
using C1.Win.C1Input;

namespace ZenteTra
{
	/// <summary>
	/// ランプの設定行: 番号、パーツのコメント (読み取り専用) とコントローラの信号
	/// </summary>
	public class CtrlLumpSet : CtrlMomentarySet
	{
		public CtrlLumpSet()
		{
			txtCaption.ReadOnly = true;
		}

		protected override void SignalMenuSet(C1SplitButton splitButton)
		{
			Common.SetCtrlDropDownItem(splitButton);
		}

		protected override string SignalGet(DropDownItem item)
		{
			return SfogIdGet(item);
		}

		/// <summary>
		/// コントローラの信号のメニュー項目を Common.PreViewList() のキー (G-FLAG1, ID.0_IN1) にします。
		/// 先頭の項目は NULL_DISPLAY_DEFAULT
		/// </summary>
		public static string SfogIdGet(DropDownItem item)
		{
			var param = item.Tag as Common.DropDownItemParam;
			if (param == null)
			{
				return Common.NULL_DISPLAY_DEFAULT;
			}
			if (param.CtrlId == (int)Common.CtrllerType.CALTEVIA)
			{
				return "G-FLAG" + (param.SignalId + 1).ToString();
			}
			// Both numbers shift by one: for example CtrlId 2, a Category whose SignalType name is
			// IN, and SignalId 0 give "ID.1_IN1".
			return "ID." + (param.CtrlId - 1).ToString() + "_" + ((Common.SignalType)param.Category).ToString() + (param.SignalId + 1).ToString();
		}
	}
}
