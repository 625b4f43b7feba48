using C1.Win.C1Input;

namespace ZenteTra
{
	/// <summary>
	/// タイマーセットの設定行: 番号と TP.TIMER の信号
	/// </summary>
	public class CtrlTimmerSet : CtrlToggleSet
	{
		protected override void SignalMenuSet(C1SplitButton splitButton)
		{
			Common.SetTpTimerSetDropDownItem(splitButton);
		}
	}

	/// <summary>
	/// タイマー表示の設定行: 番号と TP.TIMER または GFLAG のタイマーの信号
	/// </summary>
	public class CtrlTimmerDisp : CtrlToggleSet
	{
		protected override void SignalMenuSet(C1SplitButton splitButton)
		{
			Common.SetTpTimerDispDropDownItem(splitButton);
		}

		/// <summary>GFLAG のタイマーは GFLAG の番号を付けます (例 GFLAG01.GFLAG_ON_TIMER)</summary>
		protected override string SignalGet(DropDownItem item)
		{
			var param = item.Tag as Common.DropDownTimerItemParam;
			if (param != null && param.Category != (int)Common.TimerType.TP_TIMER)
			{
				return "GFLAG" + (param.SignalId + 1).ToString("00") + "." + item.Text;
			}
			return item.Text;
		}
	}

	/// <summary>
	/// カウンターセットの設定行: 番号と TP.COUNTER の信号
	/// </summary>
	public class CtrlCounterSet : CtrlToggleSet
	{
		protected override void SignalMenuSet(C1SplitButton splitButton)
		{
			Common.SetTpCounterSetDropDownItem(splitButton);
		}
	}

	/// <summary>
	/// カウンター表示の設定行: 番号と TP.COUNTER または GFLAG のカウンターの信号
	/// </summary>
	public class CtrlCounterDisp : CtrlToggleSet
	{
		protected override void SignalMenuSet(C1SplitButton splitButton)
		{
			Common.SetTpCounterDispDropDownItem(splitButton);
		}
	}
}
