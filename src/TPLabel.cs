/*
 * Builds one label entry. Its caption and max length come from the property named "S" plus the
 * part id, except that the title part "P_TITL" reads "S_TITL".
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPLabel : TPSettingControl
	{
		public TPLabel() : base()
		{
			_Name = "ZenteTra.HmiLabel";
		}

		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlLabelSet data = new CtrlLabelSet();

			string PropertyName = "";
			if(tPControlsData.HmiPart.Id == "P_TITL"){
				PropertyName = "S_TITL";
			}else{
				PropertyName = "S" + tPControlsData.HmiPart.Id;
			
			}

			for (int i = 0; i < tPControlsData.HmiPropertyValues.Count; i++)
			{
				// The first matching property wins. With no match, caption and max length keep
				// their defaults. MaxText must parse as an integer, or int.Parse throws.
				if (tPControlsData.HmiPropertyValues[i].PropertyName == PropertyName)
				{
					data.GetMaxlength = int.Parse(tPControlsData.HmiPropertyValues[i].MaxText);
					data.Caption = tPControlsData.HmiPropertyValues[i].Value;
					break;
				}
			}

			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
