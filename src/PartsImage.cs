/*
 * Loads the button and lamp images into one array per control kind. Each array is read from a
 * subfolder named after the kind under the parts path. Images then returns the array for one kind.
 */
using System.Drawing;

namespace ZenteTra
{
    /// <summary>ボタンとランプの画像。KindOfControls.Kind ごとのフォルダから読みます</summary>
    public class PartsImage : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.PartsPath;

        /// <summary>Kind ごとの画像 (Label は画像なし)</summary>
        private Image[][] _Images = new Image[(int)KindOfControls.Kind.Num][];

        /// <summary>Kind の画像 (Normal, Moving の番号で引きます)</summary>
        public Image[] Images(KindOfControls.Kind kind)
        {
            return _Images[(int)kind];
        }

        /// <summary>画像を記憶させます</summary>
        public override bool ImageSet()
        {
            Image[][] images = new Image[(int)KindOfControls.Kind.Num][];

            // The loop starts at Lump, so kinds numbered below it keep a null entry.
            for (int i = (int)KindOfControls.Kind.Lump; i < (int)KindOfControls.Kind.Num; i++)
            {
                images[i] = ImagesGet(_Path + ((KindOfControls.Kind)i).ToString() + "/");
                if (images[i] == null) return false;
            }
            // The field is replaced only after every kind has loaded. If one folder is missing,
            // the method returns false and the earlier images stay.
            _Images = images;
            return true;
        }
    }
}
