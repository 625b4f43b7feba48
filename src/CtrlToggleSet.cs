namespace ZenteTra
{
	/// <summary>
	/// トグルの設定行: 番号と TP.IN の信号 (キャプションなし)
	/// </summary>
	public class CtrlToggleSet : CtrlMomentarySet
	{
		public CtrlToggleSet()
		{
			txtCaption.Visible = false;
		}
	}
}
