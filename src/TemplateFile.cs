/*
 * Reads one HmiData template per color. Each file path is the template path, then the color
 * folder, then EditXMLPass.Path, and the file is deserialized with HmiDataXmlSerializer.
 */
using System.IO;

namespace ZenteTra
{
    /// <summary>色ごとの画面テンプレート (HmiData.xml)</summary>
    public class TemplateFile : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.TemplatePath;

        /// <summary>テンプレート (EditXMLPass.DisplayPaths の色の順)</summary>
        private HmiData[] _Templates = new HmiData[0];

        public HmiData[] Templates { get { return _Templates; } }

        /// <summary>色ごとのテンプレートを読みます。一つでもなければ false</summary>
        public override bool ImageSet()
        {
            // Index i of the result matches index i of DataPath.ColorPaths.
            HmiData[] templates = new HmiData[DataPath.ColorPaths.Length];

            for (int i = 0; i < templates.Length; i++)
            {
                string file = _Path + DataPath.ColorPaths[i] + EditXMLPass.Path;
                // A missing file returns false before _Templates changes, so the earlier set stays
                // and the templates already read are dropped.
                if (!File.Exists(file)) return false;

                using (StreamReader sr = new StreamReader(file))
                {
                    templates[i] = HmiDataXmlSerializer.DeserializeHmiData(sr);
                }
            }
            _Templates = templates;
            return true;
        }
    }
}
