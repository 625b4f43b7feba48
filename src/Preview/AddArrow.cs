/*
 * Turns an ArrowPropertyValue into a clickable PictureBox showing one arrow image. The image set
 * comes through the constructor, while the values and the click handler come through write-only
 * setters. Both setters should be assigned before PicGet, because PicGet reads the values and
 * attaches whatever handler is stored at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    class AddArrow
    {
        ArrowPropertyValue _ArrowPropertyValue;   // アローのプロパティの値
        ArrowPic _ArrowPic;                       // アローの画像を持っているクラス
        /// <summary>
        /// Held until PicGet copies it onto each new box.
        /// </summary>
        EventHandler _ScreenChange;               // アローにつけるイベント処理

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
        /// アローにつけるイベント処理を引き受ける
        /// </summary>
        public EventHandler ScreenChange
        {
            set { _ScreenChange = value; }
        }


        /// <summary>
        /// 画像を持ったピクチャーボックスを渡す
        /// </summary>
        /// <returns></returns>
        public PictureBox PicGet()
        {
            // PicNumber indexes the arrow images, e.g. "3" gives Images[3]; non-numeric text
            // throws.
            int pic = int.Parse(_ArrowPropertyValue.PicNumber);



            PictureBox getPicture = new PictureBox
            {
                Location = new Point(int.Parse(_ArrowPropertyValue.X), int.Parse(_ArrowPropertyValue.Y)),
                Width = int.Parse(_ArrowPropertyValue.Width),
                Height = int.Parse(_ArrowPropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom,
                BackgroundImage = _ArrowPic.Images[pic],
                BackColor = Color.Transparent,
            };

            // The handler attached is the one stored when PicGet runs, so assigning ScreenChange
            // later does not change boxes already built. If no handler was set, nothing is
            // attached.
            getPicture.Click += _ScreenChange;

            return getPicture;
        }

    }
}
