/*
 * Turns a timer display part into one CtrlTimmerDisp holding the part's signal id and its
 * one-based number as text.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPTimerDisp : TPSettingControl
	{
		public TPTimerDisp() : base()
		{
			_Name = "ZenteTra.HmiTimerDisplay";
		}

		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlTimmerDisp data = new CtrlTimmerDisp();

			data.Signal = ((HmiTimerDisplay)tPControlsData.HmiPart).SfogId;
			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
