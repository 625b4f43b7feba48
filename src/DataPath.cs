/*
 * Holds the folder names that are joined to build data paths; every folder sits under the
 * program's base directory, normalized so it ends in a single forward slash.
 */
using System;

namespace ZenteTra
{
    /// <summary>
    /// データのフォルダ名。プログラムのフォルダにすべて置きます (ポータブル)。
    /// </summary>
    public static class DataPath
    {
        /// <summary>
        /// TrimEnd removes any trailing slashes or backslashes before one "/" is added, so joining
        /// with names like "Screen/" gives clean paths.
        /// </summary>
        public static string AppProgramFiles = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";
        /// <summary>
        /// Gets the string value AppProgramFiles has at initialization; reassigning either field
        /// later does not change the other.
        /// </summary>
        public static string AppRoaming = AppProgramFiles;

        public static string ScreenPath = "Screen/";
        public static string TemplatePath = "Template/";
        public static string TempImagePath = "TempImage/";
        public static string TemplateBasePath = "TemplateBase/";
        public static string PartsPath = "Parts/";
        public static string FramePath = "Frame/";
        public static string AlertPath = "Alert/";
        public static string ArrowPath = "Arrow/";
        public static string HomePath = "Home/";

        public static string MessagePath = "Message/";
        public static string MsgTempPath = "MsgTemp/";
        public static string MsgKindPath = "MsgKind/";
        public static string MsgBasePath = "MsgBase/";

        /// <summary>
        /// Unlike the other names, this one has no trailing slash.
        /// </summary>
        public static string TransferDataPath = "TransferData";

        /// <summary>色のフォルダ。EditXMLPass.DisplayPaths と同じ順 (Blue, Black, White)</summary>
        public static string[] ColorPaths = { "Blue/", "Black/", "White/" };
    }
}
