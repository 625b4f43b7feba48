/*
 * A Panel that carries an integer ID, zero until set.
 */
using System.Windows.Forms;

namespace ZenteTra
{
    public class MessageDisplay : Panel
    {
        /// <summary>IDを保存するための　int</summary>
        private int _nId = 0;

        public int ID { get { return _nId; } set { _nId = value; } }
    }
}
