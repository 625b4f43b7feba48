/*
 * Carries one part's screen id, part object, property values and running number to the TP
 * converters that turn it into control entries.
 */
using ZenteTra;

namespace ZenteTra
{
	class PartsData
	{
		private string _Id = "";
		private HmiPart _HmiPart = new HmiPart();
		private HmiPropertyValues _HmiPropertyValues = new HmiPropertyValues();
		/// <summary>
		/// Zero-based: every converter shows No + 1, and TPRadio advances it once per button.
		/// </summary>
		private int _No;

		public string Id
		{
			get 
			{
				return _Id;
			}
			set
			{
				_Id = value;
			}
		}

		public HmiPart HmiPart
		{
			get
			{
				return _HmiPart;
			}
			set
			{
				_HmiPart = value;
			}
		}
		public HmiPropertyValues HmiPropertyValues
		{
			get
			{
				return _HmiPropertyValues;
			}
			set
			{
				_HmiPropertyValues = value;
			}
		}
		public int No
		{
			get
			{
				return _No;
			}
			set
			{
				_No = value;
			}
		}

	}
}
