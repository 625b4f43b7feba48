/*
 * Turns a timer setter part into one CtrlTimmerSet holding the part's signal id and its one-based
 * number as text.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPTimerSet : TPSettingControl
	{
		public TPTimerSet() : base()
		{
			_Name = "ZenteTra.HmiTimerSetter";
		}

		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlTimmerSet data = new CtrlTimmerSet();

			data.Signal = ((HmiTimerSetter)tPControlsData.HmiPart).SfogId;
			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
