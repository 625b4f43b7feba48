/*
 * Fills FramePics by loading every image file under the frame folder, one FramePic per subfolder
 * listed by DireName. For each subfolder the file names are sorted by their parenthesized number,
 * then read with ReadImage in that order. ImageSet returns false when the root or a subfolder
 * cannot be listed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace ZenteTra
{
    /// <summary>
    /// 各フレームに対してどんな画像があるのか保管するクラス
    /// </summary>
    public class FrameImage:ScreenAndMsgParts
    {
        private string _Path = DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.FramePath;
        public FrameImage():base() { }

        private FramePic[] _FramePics;
        /// <summary>
        /// 各フレームに対してどんな画像があるのか保管しているフレーム画像
        /// </summary>
        public FramePic[] FramePics
        {
            get
            {
                return _FramePics;
            }
        }


        public override bool ImageSet()
        {
            //フォルダの数でフレームを分離
            DireName direName = new DireName();
            direName.Path = _Path;
            //フォルダがアプリケーションにない場合はfalseを返す
            if (!direName.Directorys())
            {
                return false;
            }

            // One slot per subfolder; an early return of false leaves later slots null.
            _FramePics = new FramePic[direName.PathLength];

            Image[] images = null;

            //フォルダの数回繰り返す
            for (int i = 0; i < direName.PathLength; i++)
            {
                _FramePics[i] = new FramePic();

                //フォルダからファイルを取得
                //そのフォルダがない場合はfalseを返す
                if (!direName.GetFiles(i))
                {
                    return false;
                }

                //番号をフォルダから取得したファイルに添付する
                var pathName = direName.FileName.Select((value, index) => new { value, index });
                // Sorted by the number in parentheses, so "(10)" comes after "(2)".
                Array.Sort(direName.FileName.Select(f => { int.TryParse(Sort.GetBetweenStrings("(", ")", Path.GetFileName(f)), out int n); return n; }).ToArray(), direName.FileName);

                //FileNameを読み込みImage型に変換する

                ReadImage image;


                // A fresh array per folder, so each FramePic keeps its own images.
                images = new Image[direName.FileName.Length];
                image = new ReadImage();

                //ファイルから画像を取得してフレーム数分格納する
                foreach (var filename in pathName)
                {
                    image.PathSet = filename.value;
                    images[filename.index] = image.FileImageGet();
                }

                //配列を格納して保存する
                _FramePics[i].FrameImages = images;
            }

            return true;

        }

    }
}
