/*
 * Holds a register's minimum, maximum and default value; CopyObj returns a new instance with the
 * same three integers.
 */
using System.Linq;

namespace ZenteTra
{
    /// <summary>
    /// HmiWordRegisterを格納するクラスです。
    /// </summary>
    public class HmiWordRegister
    {
        public int Min;
        public int Max;
        public int DefaultValue;

        // -------------------------------------------

		/// <summary>
		/// クラスコピー
		/// </summary>
		public HmiWordRegister CopyObj()
        {
			return new HmiWordRegister {Min = this.Min, Max = this.Max, DefaultValue = this.DefaultValue};
		}
    }
}
