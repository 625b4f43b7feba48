/*
 * Loads the arrow images through the inherited ImagesGet using the Screen/Arrow folder under the
 * program folder, and stores them in one ArrowPic holder exposed by ArrowPics.
 */
using System.Drawing;

namespace ZenteTra
{
    /// <summary>アローの画像</summary>
    public class ArrowImage : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.ArrowPath;

        /// <summary>アローの画像</summary>
        private ArrowPic _ArrowPic = new ArrowPic();

        public ArrowPic ArrowPics { get { return _ArrowPic; } }

        /// <summary>画像を記憶させます</summary>
        public override bool ImageSet()
        {
            Image[] images = ImagesGet(_Path);

            // 見つからなければ前の画像のまま終了
            if (images == null) return false;

            // The ArrowPic instance is reused and only its Images array is replaced, so anyone
            // holding that instance picks up the newly loaded images.
            _ArrowPic.Images = images;
            return true;
        }
    }

    public class ArrowPic
    {
        private Image[] _Images;

        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
