/*
 * Builds one momentary entry. Its caption and max length come from the property named "S" plus the
 * part id, and the part's signal id and one-based number are added.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPMomentary : TPSettingControl
	{
		public TPMomentary() : base()
		{
			_Name = "ZenteTra.HmiMomentary";
		}
		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlMomentarySet data = new CtrlMomentarySet();

			//PartsData.HmiPropertyValuesを使用して、SIdの値を取得
			string PropertyName = "S" + tPControlsData.HmiPart.Id;

			for (int i = 0; i < tPControlsData.HmiPropertyValues.Count; i++)
			{
				// The first matching property wins; with no match, caption and max length keep
				// their defaults. MaxText must parse as an integer, or int.Parse throws.
				if (tPControlsData.HmiPropertyValues[i].PropertyName == PropertyName)
				{
					data.Caption = tPControlsData.HmiPropertyValues[i].Value;
					data.Maxlength = int.Parse(tPControlsData.HmiPropertyValues[i].MaxText);
					break;
				}
			}

			//PartsData.HmiPartのSfogIdを使用してSignalの値を取得
			data.Signal = ((HmiMomentary)tPControlsData.HmiPart).SfogId;

			//PartsData.Noを使用してNoの値を取得
			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
