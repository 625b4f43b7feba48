/*
 * Base for the part converters. Each subclass sets _Name to a full part type name and returns its
 * entries from DataIn.
 */
using ZenteTra;
using System.Collections.Generic;

namespace ZenteTra
{
	abstract class TPSettingControl
	{
		protected int NumberOfControl;
		protected List<CtrlPartsSet> _Parts;

		protected string _Name = "";

		protected TPSettingControl()
		{
		}

		public string Name
		{
			get
			{
				return _Name;
			}
		}

		public abstract List<CtrlPartsSet> DataIn(PartsData tPControlsData);
	}
}
