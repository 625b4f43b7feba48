/*
 * Builds one navigation entry, created with the screen id and part id. Its caption and max length
 * come from the property named "S" plus the part id, and no signal is set.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPNavigation : TPSettingControl
	{
		public TPNavigation() : base()
		{
			_Name = "ZenteTra.HmiNavigationButton";
		}
		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlNavigationSet data = new CtrlNavigationSet(tPControlsData.Id, tPControlsData.HmiPart.Id);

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
			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
