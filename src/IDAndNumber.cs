/*
 * Pairs a string Id with an integer count that Reduce lowers in place.
 */
namespace ZenteTra
{
    /// <summary>ID と加算する数</summary>
    public class IDAndNumber
    {
        private string _Id = "";

        private int _AddNumber;

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int AddNumber
        {
            get { return _AddNumber; }
            set { _AddNumber = value; }
        }

        /// <summary>文字数を減らす</summary>
        public void Reduce(int ReduceNumber)
        {
            // There is no lower bound: subtracting more than the current value gives a negative
            // count, e.g. 3 - 5 gives -2.
            _AddNumber -= ReduceNumber;
        }
    }
}
