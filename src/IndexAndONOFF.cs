/*
 * Pairs an integer index with an on/off flag; they start at 0 and false.
 */
namespace ZenteTra
{
    /// <summary>インデックスと ON/OFF</summary>
    public class IndexAndONOFF
    {
        private int _Index;

        private bool _ONOFF;

        public int Index { get { return _Index; } set { _Index = value; } }
        public bool ONOFF { get { return _ONOFF; } set { _ONOFF = value; } }
    }
}
