/*
 * Builds a PictureBox showing one alert image, placed and sized from an AlertPropertyValue whose
 * numbers are strings. The image set is given at construction and the values through a write-only
 * setter. The setter must be assigned before PicGet, which reads every field without a null check.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    internal class AddAlert
    {
        /// <summary>
        /// Replaced on every assignment, so one instance can produce boxes for several alerts one
        /// after another.
        /// </summary>
        AlertPropertyValue _AlertPropertyValue;    // アラートのプロパティの値
        AlertPic _AlertPic;                       // アラートの画像を持っているクラス

        /// <summary>
        /// アラートの画像を持っているクラスの設定
        /// </summary>
        /// <param name="alertPic"></param>
        public AddAlert(AlertPic alertPic)
        {
            _AlertPic = alertPic;
        }

        /// <summary>
        /// アラートのプロパティーの値を設定
        /// </summary>
        public AlertPropertyValue AlertPropertyValue
        {
            set { _AlertPropertyValue = value; }
        }

        /// <summary>
        /// 画像を持ったピクチャーボックスを渡す
        /// </summary>
        /// <returns></returns>
        public PictureBox PicGet()
        {
            // PicNumber "2" selects Images[2]; a non-integer string throws FormatException and an
            // index past the end throws IndexOutOfRangeException.
            int pic = int.Parse(_AlertPropertyValue.PicNumber);

            // Zoom keeps the image's aspect ratio while fitting the box, and the transparent back
            // colour shows the parent around the image.
            PictureBox getPicture = new PictureBox
            {
                Location = new Point(int.Parse(_AlertPropertyValue.X), int.Parse(_AlertPropertyValue.Y)),
                Width = int.Parse(_AlertPropertyValue.Width),
                Height = int.Parse(_AlertPropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom,
                BackgroundImage = _AlertPic.Images[pic],
                BackColor = Color.Transparent,
            };

            return getPicture;


        }

    }
}
