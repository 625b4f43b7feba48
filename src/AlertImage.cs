/*
 * Loads the alert images through the inherited ImagesGet using the Screen/Alert folder under the
 * program folder, and keeps them in a single AlertPic holder that callers read through AlertPics.
 */
using System.Drawing;

namespace ZenteTra
{
    /// <summary>アラートの画像</summary>
    public class AlertImage : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.AlertPath;

        /// <summary>アラートの画像</summary>
        private AlertPic _AlertPic = new AlertPic();

        public AlertPic AlertPics { get { return _AlertPic; } }

        /// <summary>画像を記憶させます</summary>
        public override bool ImageSet()
        {
            Image[] images = ImagesGet(_Path);

            // 見つからなければ前の画像のまま終了
            if (images == null) return false;

            // Only the holder's array is swapped and the holder object is kept, so an AlertPic
            // reference taken earlier from AlertPics sees the new images.
            _AlertPic.Images = images;
            return true;
        }
    }

    public class AlertPic
    {
        private Image[] _Images;

        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
