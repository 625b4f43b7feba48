using System.Windows.Forms;

namespace ZenteTra
{
    class LanguagePass
    {
        /// <summary>
        /// 言語ファイルが入っているフォルダ
        /// </summary>
        public static string LanguageFolder = "Languages/";

        /// <summary>
        /// 言語のファイル名
        /// </summary>
        public static string FileName = "_lan";

        /// <summary>
        /// 言語ファイルの拡張子
        /// </summary>
        public static string Extension = ".txt";
    }
}
