/*
 * Turns a HomePropertyValue into a clickable PictureBox that shows one home image. The image
 * holder is passed to the constructor, and the values and click handler through write-only
 * setters. Both should be set before PicGet, because PicGet parses the stored strings and attaches
 * the handler held at that time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    internal class AddHome
    {
        private HomePropertyValue _HomePropertyValue;    // ホームのプロパティーを持ったクラス
        private HomePic _HomePic;                        // ホームの画像を持っているクラス
        /// <summary>
        /// Copied onto each box made by PicGet; it is null until HomeEventIn is assigned.
        /// </summary>
        EventHandler HomeEvent;                          // ホームボタンのイベント処理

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
        /// ホームのボタンに要求するイベント処理を設定
        /// </summary>
        public EventHandler HomeEventIn
        {
            set { HomeEvent = value; }
        }

        /// <summary>
        /// 画像を持ったピクチャーボックスを渡す
        /// </summary>
        /// <returns></returns>
        public PictureBox PicGet()
        {
            // PicNumber "1" selects Images[1]; an empty or non-numeric value makes int.Parse
            // throw.
            int pic = int.Parse(_HomePropertyValue.PicNumber);



            // Zoom fits the image without distortion, and the transparent back colour lets the
            // parent show through.
            PictureBox getPicture = new PictureBox
            {
                Location = new Point(int.Parse(_HomePropertyValue.X), int.Parse(_HomePropertyValue.Y)),
                Width = int.Parse(_HomePropertyValue.Width),
                Height = int.Parse(_HomePropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom,
                BackgroundImage = _HomePic.Images[pic],
                BackColor = Color.Transparent,
            };

            // Attaches the handler stored now; assigning HomeEventIn afterwards does not affect
            // boxes already returned, and a null handler attaches nothing.
            getPicture.Click += HomeEvent;

            return getPicture;
        }
    }
}
