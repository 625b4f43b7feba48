/*
 * Loads the home screen images from a fixed folder into a HomePic held by this object. ImageSet
 * lists the folder through DireName, reads each file in FileArraySort order through one reused
 * ReadImage into the slot with the same index, and only then replaces HomePic.Images. A failed
 * search returns false and leaves the old array in place.
 */
using System.IO;
using System.Drawing;
using System.Linq;

namespace ZenteTra
{
    /// <summary>Homeの画像</summary>
    public class HomeImage : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.HomePath;

        /// <summary>Homeの画像</summary>
        private HomePic _HomePic = new HomePic();

        /// <summary>
        /// Returns the same HomePic instance every time, so a reference taken before ImageSet sees
        /// the new Images once it runs.
        /// </summary>
        public HomePic HomePics { get { return _HomePic; } }

        /// <summary>画像を記憶させます</summary>
        public override bool ImageSet()
        {
            // ファイルを探す
            DireName direName = new DireName();
            direName.Path = _Path;

            // 見つからなければ終了
            if (!direName.Files()) return false;

            string[] temp = direName.FileArraySort();
            Image[] images = new Image[temp.Length];

            ReadImage readImage = new ReadImage();

            // 暗転と通常画像
            temp.Select((value, index) => new { value, index })
                .ToList()
                .ForEach(a =>
                {
                    readImage.PathSet = a.value;
                    images[a.index] = readImage.FileImageGet();
                });

            _HomePic.Images = images;

            return true;
        }
    }

    public class HomePic
    {
        private Image[] _Images;

        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
