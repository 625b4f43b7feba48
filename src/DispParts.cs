using System.Collections.Generic;

namespace ZenteTra
{
	class DispParts
	{
		private const int NumberOfControls = 10;
		List<CtrlPartsSet> _Parts;

		/// <summary>
		/// Make compares the part's full runtime type name with each Name, such as
		/// "ZenteTra.HmiLabel". A part type with no entry here yields an empty list.
		/// </summary>
		TPSettingControl[] _TPSettingControls = new TPSettingControl[]
		   {   new TPLabel(),		new TPLump(),			new TPToggle(),
			   new TPMomentary(),   new TPRadio(),			new TPTimerDisp(),	
			   new TPTimerSet(),	new TPCountDisp(),		new TPCountSet(),	
			   new TPNavigation()
		   };
		/// <summary>
		/// 各パーツのデータを取得
		/// </summary>
		public List<CtrlPartsSet> Make(PartsData Data)
		{
			_Parts = new List<CtrlPartsSet>();

			//ナビゲーションボタンの場合はデータ数が異なるので場合分けする。
			//1ページ目→_N10_、2ページ目→_N20_、3ページ目→_N30_
			if (CommonButton(Data.HmiPart.Id))
			{
				return _Parts;
			}
			// ToString on a Type gives the namespace-qualified name, matching the _Name strings.
			string PartName = Data.HmiPart.GetType().ToString();

			for (int i = 0; i < _TPSettingControls.Length; i++)
			{
				if (PartName == _TPSettingControls[i].Name)
				{
					_Parts = _TPSettingControls[i].DataIn(Data);
					break;
				}
			}
			return _Parts;
		}
		//------------------------------------------------
		/// <summary>
		/// ページ送りボタン（_N10_、_N20_、_N30_）かどうか判定し、該当する場合はtrue　それ以外はfalseを返します。
		/// </summary>
		private bool CommonButton(string type)
		{
			bool ret = false;

			if (type == "_N10_" || type == "_N20_" || type == "_N30_")
			{
				ret = true;
			}
			return ret;
		}
	}
}
