/*
 * Turns an ArrowPropertyValue into a PictureBox that displays one arrow image at the stored
 * position and size. The constructor supplies the image set and the setter supplies the values.
 * Set ArrowPropertyValue before calling PicGet, which parses every field with int.Parse.
 */
using System.Drawing;
using System.Windows.Forms;


namespace ZenteTra.FormDisp
{
    class AddArrow
    {
        ArrowPropertyValue _ArrowPropertyValue;   // アローのプロパティの値
        ArrowPic _ArrowPic;                       // アローの画像を持っているクラス


        /// <summary>
        /// アローの画像を持っているクラスの設定
        /// </summary>
        /// <param name="arrowPic"></param>
        public AddArrow(ArrowPic arrowPic)
        {
            _ArrowPic = arrowPic;
        }

        /// <summary>
        /// アローのプロパティーの値を設定
        /// </summary>
        public ArrowPropertyValue ArrowPropertyValue
        {
            set { _ArrowPropertyValue = value; }
        }


        /// <summary>
        /// 画像を持ったピクチャーボックスを渡す
        /// </summary>
        /// <returns></returns>
        public PictureBox PicGet()
        {
            // PicNumber selects the arrow image, e.g. "0" gives Images[0]; text that is not an
            // integer throws FormatException.
            int pic = int.Parse(_ArrowPropertyValue.PicNumber);



            // X "10" and Y "20" place the box at (10, 20) in the parent; Width and Height are
            // parsed the same way.
            PictureBox getPicture = new PictureBox
            {
                Location = new Point(int.Parse(_ArrowPropertyValue.X), int.Parse(_ArrowPropertyValue.Y)),
                Width = int.Parse(_ArrowPropertyValue.Width),
                Height = int.Parse(_ArrowPropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom,
                BackgroundImage = _ArrowPic.Images[pic],
                BackColor = Color.Transparent,
            };

            return getPicture;
        }

    }
}
