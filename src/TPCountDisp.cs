/*
 * Turns a counter display part into one CtrlCounterDisp holding the part's signal id and its
 * one-based number as text.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	class TPCountDisp : TPSettingControl
	{
		public TPCountDisp() : base()
		{
			_Name = "ZenteTra.HmiCounterDisplay";
		}

		public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
		{
			_Parts = new List<CtrlPartsSet>();
			CtrlCounterDisp data = new CtrlCounterDisp();

			data.Signal = ((HmiCounterDisplay)tPControlsData.HmiPart).SfogId;
			data.No = (tPControlsData.No + 1).ToString();

			_Parts.Add(data);
			return _Parts;
		}
	}
}
