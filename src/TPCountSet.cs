/*
 * Turns a counter setter part into one CtrlCounterSet holding the part's signal id and its
 * one-based number as text.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPCountSet : TPSettingControl
	{
		public TPCountSet() : base()
		{
			_Name = "ZenteTra.HmiCounterSetter";
		}

		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlCounterSet data = new CtrlCounterSet();

			data.Signal = ((HmiCounterSetter)tPControlsData.HmiPart).SfogId;
			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
