/*
 * Base class for the part loaders. Each subclass implements ImageSet, and ImagesGet reads every
 * file of a folder, in DireName's sorted order, into images.
 */
using System.Drawing;
using System.Linq;

namespace ZenteTra
{
    /// <summary>画面とメッセージの部品 (画像やテンプレート) を読み込むクラスの基底</summary>
    public abstract class ScreenAndMsgParts
    {
        /// <summary>部品を読み込み、見つからなければ false を返します</summary>
        public abstract bool ImageSet();

        /// <summary>フォルダの画像を FileArraySort の順に読みます。フォルダがなければ null</summary>
        protected Image[] ImagesGet(string path)
        {
            DireName direName = new DireName();
            direName.Path = path;

            if (!direName.Files()) return null;

            ReadImage readImage = new ReadImage();
            // One ReadImage is reused for every file; ToArray makes each file load in order before
            // the method returns.
            return direName.FileArraySort().Select(file =>
            {
                readImage.PathSet = file;
                return readImage.FileImageGet();
            }).ToArray();
        }
    }
}
