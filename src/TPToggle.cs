/*
 * Turns a toggle part into one CtrlToggleSet holding the part's signal id. Its number is the
 * caller's zero-based No plus one, as text.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
    class TPToggle : TPSettingControl
    {
        public TPToggle()
            : base()
        {
            _Name = "ZenteTra.HmiToggle";
        }

        public override List<CtrlPartsSet> DataIn(PartsData tPControlsData)
        {
            _Parts = new List<CtrlPartsSet>();
            CtrlToggleSet data = new CtrlToggleSet();

            data.Signal = ((HmiToggle)tPControlsData.HmiPart).SfogId;

            data.No = (tPControlsData.No + 1).ToString();

            _Parts.Add(data);
            return _Parts;
        }
    }
}
