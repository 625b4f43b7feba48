/*
 * Reads the image file at the path set through PathSet and returns a Bitmap copy, so the file
 * stream and the decoded image can both be closed before returning.
 */
using System.Drawing;
using System.IO;

namespace ZenteTra
{
    /// <summary>画像ファイルを読むクラス。ストリームから複製するのでファイルは開いたままになりません</summary>
    public class ReadImage
    {
        private string _Path = "";

        public string PathSet { set { _Path = value; } }

        public Image FileImageGet()
        {
            using (FileStream fs = new FileStream(_Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image image = Image.FromStream(fs))
            {
                return new Bitmap(image);
            }
        }
    }
}
