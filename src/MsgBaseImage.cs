/*
 * Loads the sorted files of the message base folder into an image array and stores it on
 * MsgBasePic. It returns false, and leaves the stored array as it was, when DireName.Files reports
 * no usable listing.
 */
using System.Linq;

namespace ZenteTra
{
    public class MsgBaseImage : ScreenAndMsgParts
    {
        private string _Path = DataPath.AppProgramFiles + DataPath.MessagePath + DataPath.MsgBasePath;

        private MsgBasePic _MsgBasePic = new MsgBasePic();
        public MsgBasePic MsgBasePic { get { return _MsgBasePic; } }

        public override bool ImageSet()
        {
            DireName direName = new DireName();
            direName.Path = _Path;

            // The early return comes before any assignment, so images from an earlier successful
            // call stay in MsgBasePic.
            if (!direName.Files())
            {
                return false;
            }

            // ソートした配列
            var nameArray = direName.FileArraySort();

            var images = new System.Drawing.Image[nameArray.Length];

            ReadImage readImage = new ReadImage();
            // The index from Select puts each image at the same position as its file name in the
            // sorted array.
            foreach (var n in nameArray.Select((value, index) => new { value, index }))
            {
                // 読み込ませるパス
                readImage.PathSet = n.value;

                // 画像を配列に入れる
                images[n.index] = readImage.FileImageGet();
            }

            _MsgBasePic.Images = images;

            return true;
        }
    }
}
