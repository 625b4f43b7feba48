/*
 * Converts HmiData to and from XML with XmlSerializer. The part subclasses are passed as extra
 * types so that parts held as their base type are written and read as their concrete type.
 */
using ZenteTra;
using System.IO;
using System.Text;
using System.Xml.Serialization;


namespace ZenteTra
{
	public class HmiDataXmlSerializer
	{
		/// <summary>
		/// Every concrete part type that can appear in a part list must be listed here, or
		/// XmlSerializer rejects it.
		/// </summary>
		private static System.Type[] _ExtraTypes = {
				typeof(HmiLabel),
				typeof(HmiLump),
				typeof(HmiToggle),
				typeof(HmiMomentary),
				typeof(HmiRadio),
				typeof(HmiTimerDisplay),
				typeof(HmiTimerSetter),
				typeof(HmiCounterDisplay),
				typeof(HmiCounterSetter),
				typeof(HmiNavigationButton),
			};

		//------------------------------------------------
		/// <summary>
		/// シリアライズを行いメモリーストリームを返します。
		/// </summary>
		public static MemoryStream SerializeHmiData(HmiData hmiData)
		{
			var memstrm = new MemoryStream();
			// Writes UTF-16 text; the stream is returned rewound to its start, and the caller owns
			// it.
			var sw = new StreamWriter(memstrm, Encoding.Unicode);

			var x = new XmlSerializer(typeof(HmiData), _ExtraTypes);

			//XmlSerializerを使用してシリアル化し、メモリーストリームに書き込む
			x.Serialize(sw, hmiData);
			memstrm.Seek(0, SeekOrigin.Begin);
			return memstrm;
		}

		//------------------------------------------------
		/// <summary>
		/// デシリアライズを行いHmiDataクラスを返します。
		/// </summary>
		public static HmiData DeserializeHmiData(TextReader ms)
		{
			var x = new XmlSerializer(typeof(HmiData), _ExtraTypes);

			return (HmiData)x.Deserialize(ms);
		}
	}
}
