/*
 * Plain holder grouping an Id, a setting-kind string, a button count and a radio Id; the strings
 * default to empty rather than null.
 */
namespace ZenteTra
{
    /// <summary>Id と 設定ファイルの種類</summary>
    public class IdAndSetting
    {
        private string _Id = "";

        private string _Setting = "";

        private int _ButtonCount = 0;

        private string _RadioId = "";

        public string Id { get { return _Id; } set { _Id = value; } }
        public string Setting { get { return _Setting; } set { _Setting = value; } }
        public int ButtonCount { get { return _ButtonCount; } set { _ButtonCount = value; } }
        public string RadioId { get { return _RadioId; } set { _RadioId = value; } }
    }
}
