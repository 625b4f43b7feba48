/*
 * Reads every file name from the sorted listing of the message kind folder into an image array,
 * then hands it to MsgKindPic. It returns false without changing the stored images when
 * DireName.Files fails.
 */
using System.Linq;

namespace ZenteTra
{
    public class MsgKindImage : ScreenAndMsgParts
    {
        private string _Path = DataPath.AppProgramFiles + DataPath.MessagePath + DataPath.MsgKindPath;

        private MsgKindPic _MsgKindPic = new MsgKindPic();
        public MsgKindPic MsgKindPic { get { return _MsgKindPic; } }

        public override bool ImageSet()
        {
            DireName direName = new DireName();
            direName.Path = _Path;

            // The early return comes before any assignment, so MsgKindPic keeps what it held
            // before.
            if (!direName.Files())
            {
                return false;
            }

            // ソートした配列
            var nameArray = direName.FileArraySort();

            var images = new System.Drawing.Image[nameArray.Length];

            ReadImage readImage = new ReadImage();
            // One ReadImage is reused, so PathSet must be set before each FileImageGet.
            foreach (var n in nameArray.Select((value, index) => new { value, index }))
            {
                // 読み込ませるパス
                readImage.PathSet = n.value;

                // 画像を配列に入れる
                images[n.index] = readImage.FileImageGet();
            }

            // The array is assigned only after the loop, so MsgKindPic never sees a partly filled
            // array.
            _MsgKindPic.Images = images;

            return true;
        }

    }
}
