/*
 * Expands one radio part into one entry per button. Each button reads the property named "S" plus
 * the part id plus a two-digit index, so part id "R1" button 3 reads "SR103". Only the first
 * button carries the signal id; the others are marked Child.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPRadio : TPSettingControl
	{
		public TPRadio() : base()
		{
			_Name = "ZenteTra.HmiRadio";
		}
		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			for (int i = 0; i < ((HmiRadio)tPControlsData.HmiPart).ButtonCount; i++)
			{
				CtrlRadioSet data = new CtrlRadioSet();

				//PartsData.HmiPropertyValuesを使用して、Captionの値を取得
				string PropertyName = "S" + tPControlsData.HmiPart.Id + i.ToString("D2");

				for (int j = 0; j < tPControlsData.HmiPropertyValues.Count; j++)
				{
					if (tPControlsData.HmiPropertyValues[j].PropertyName == PropertyName)
					{
						data.Caption = tPControlsData.HmiPropertyValues[j].Value;
						data.Maxlength = int.Parse(tPControlsData.HmiPropertyValues[j].MaxText);
						break;
					}
				}

				//先頭のボタンのみPartsData.HmiPartのSfogIdを使用してSignalの値を取得
				if (0 < i)
				{
					data.Child = true;
				}
				else
				{
					data.Signal = ((HmiRadio)tPControlsData.HmiPart).SfogId;
				}

				//PartsData.Noを使用してNoの値とCount数を取得
				data.No = (tPControlsData.No + 1).ToString();
				// Advances the caller's PartsData.No once per button. Three buttons starting at No
				// 4 get "5", "6" and "7", and leave No at 7 for the next part.
				tPControlsData.No++;

				_Parts.Add(data);
			}
			return _Parts;
		}
	}
}
