/*
 * Loads the message template images from a fixed folder into a MessagePic held by this object.
 * ImageSet lists the folder through DireName, reads each file in FileArraySort order through one
 * reused ReadImage into the slot with the same index, and only then replaces MessagePic.Images. A
 * failed search returns false and leaves the old array in place.
 */
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;

namespace ZenteTra
{
    /// <summary>メッセージの画像</summary>
    public class MessageImage : ScreenAndMsgParts
    {
        /// <summary>ファイルのパス</summary>
        private string _Path = DataPath.AppProgramFiles + DataPath.MessagePath + DataPath.MsgTempPath;

        /// <summary>メッセージの画像</summary>
        private MessagePic _MessagePic = new MessagePic();

        // プロパティ

        public MessagePic MessagePic { get { return _MessagePic; } }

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
                        // PathSet must be assigned before FileImageGet, because one ReadImage
                        // instance is shared across all files.
                        readImage.PathSet = a.value;
                        images[a.index] = readImage.FileImageGet();
                    });

            _MessagePic.Images = images;

            return true;
        }
    }

    public class MessagePic
    {
        private Image[] _Images;

        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
