/*
 * Builds fixed HMI data file locations under the folder formed by DataPath.AppRoaming plus
 * DataPath.TransferDataPath; every full path derives from AppPath, which static initializers
 * compute in textual order, so AppPath must stay declared first.
 */
namespace ZenteTra
{
    class EditXMLPass
    {
        public EditXMLPass()
        {
        }

        //Application Dataパス
        public static string AppPath = DataPath.AppRoaming + DataPath.TransferDataPath +"/";

        //Readパス
        public static string Read = AppPath + "Read";
        /// <summary>
        /// Read copies sit in a "Read" subfolder, apart from the write copies at AppPath's root.
        /// </summary>
        public static string ReadPath = AppPath + "Read/HmiData.xml";
        //読み取り
        public static string ReadZipPath = AppPath + "Read/HmiData.zip";

        //書き込み
        public static string WritePath = AppPath + "HmiData.xml";
        /// <summary>
        /// Bare file names without any folder, unlike WritePath and ZipPath.
        /// </summary>
        public static string Path = "HmiData.xml";
        public static string Pathz = "HmiData.zip";
        //Zipファイルパス
        public static string ZipPath = AppPath +"HmiData.zip";

        //表示器色パス

        public static string DisplayColor = "DisplayForColor";

        public static string DisplayDataPath = "DisplayData.zip";

        /// <summary>
        /// Order is Blue, Black, White; RuntimePaths uses the same order, so one index picks the
        /// same color in both.
        /// </summary>
        public static string[] DisplayPaths = new string[]{AppPath + DisplayColor + @"/Blue/" + DisplayDataPath,
         AppPath + DisplayColor + @"/Black/" + DisplayDataPath,
         AppPath + DisplayColor + @"/White/" + DisplayDataPath };

         public static string RuntimeDataPath ="RuntimeData.zip";

        public static string[] RuntimePaths = new string[]{AppPath + DisplayColor + @"/Blue/" + RuntimeDataPath,
         AppPath + DisplayColor + @"/Black/" + RuntimeDataPath,
         AppPath + DisplayColor + @"/White/" + RuntimeDataPath };
    }
}
