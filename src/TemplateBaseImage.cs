/*
 * Loads the template background images from one folder into a TemplateBasePic, which callers reach
 * through TemplateBasePics.
 */
using System.Drawing;

namespace ZenteTra
{
    /// <summary>テンプレートの背景の画像</summary>
    public class TemplateBaseImage : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.TemplateBasePath;

        /// <summary>テンプレートの背景の画像</summary>
        private TemplateBasePic _TemplateBasePic = new TemplateBasePic();

        public TemplateBasePic TemplateBasePics { get { return _TemplateBasePic; } }

        /// <summary>画像を記憶させます</summary>
        public override bool ImageSet()
        {
            Image[] images = ImagesGet(_Path);

            // 見つからなければ前の画像のまま終了
            if (images == null) return false;

            // The same TemplateBasePic object is kept and only its array is replaced, so a
            // reference taken before a reload sees the new images.
            _TemplateBasePic.Images = images;
            return true;
        }
    }

    public class TemplateBasePic
    {
        private Image[] _Images;

        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
