/*
 * Turns a HomePropertyValue into a PictureBox that shows one home image, placed and sized from
 * values stored as strings. The image holder comes through the constructor and the values through
 * a write-only setter. The setter must run before PicGet, which dereferences the stored values
 * directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{
    internal class AddHome
    {
        private HomePropertyValue _HomePropertyValue;    // ホームのプロパティーを持ったクラス
        private HomePic _HomePic;                        // ホームの画像を持っているクラス

        /// <summary>
        /// ホームの画像を持っているクラスを設定
        /// </summary>
        /// <param name="homePic"></param>
        public AddHome(HomePic homePic)
        {
            _HomePic = homePic;
        }

        /// <summary>
        /// ホームのプロパティーの値を設定
        /// </summary>
        public HomePropertyValue HomePropertyValue
        {
            set { _HomePropertyValue = value; }
        }

        /// <summary>
        /// 画像を持ったピクチャーボックスを渡す
        /// </summary>
        /// <returns></returns>
        public PictureBox PicGet()
        {
            // PicNumber indexes the home image set, e.g. "1" gives Images[1]; a value that is
            // empty, non-numeric or too large for int throws.
            int pic = int.Parse(_HomePropertyValue.PicNumber);



            // Zoom fits the image inside the box without distorting it, and the transparent
            // background lets the parent show through any uncovered area.
            PictureBox getPicture = new PictureBox
            {
                Location = new Point(int.Parse(_HomePropertyValue.X), int.Parse(_HomePropertyValue.Y)),
                Width = int.Parse(_HomePropertyValue.Width),
                Height = int.Parse(_HomePropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom,
                BackgroundImage = _HomePic.Images[pic],
                BackColor = Color.Transparent,
            };

            

            return getPicture;


        }
    }
}
