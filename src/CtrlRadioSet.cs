namespace ZenteTra
{
	/// <summary>
	/// ラジオの設定行 (ボタン一つ分)。グループの信号は先頭の行だけが持ち、Child の行にはありません
	/// </summary>
	public class CtrlRadioSet : CtrlMomentarySet
	{
		public bool Child
		{
			set { btnSignal.Visible = !value; }
		}
	}
}
