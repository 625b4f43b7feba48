/*
 * Builds one CtrlLumpSet whose caption is the part's Comment rather than a property value,
 * together with the part's signal id and its one-based number.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPLump : TPSettingControl
	{
		public TPLump() : base()
		{
			_Name = "ZenteTra.HmiLump";
		}

		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlLumpSet data = new CtrlLumpSet();
			//PartsData.HmiPart.Commentを使用してCaptionの値を取得

			data.Caption = tPControlsData.HmiPart.Comment;

			//PartsData.HmiPartのSfogIdを使用してSignalの値を取得
			data.Signal = ((HmiLump)tPControlsData.HmiPart).SfogId;

			//PartsData.Noを使用してNoの値を取得

			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
