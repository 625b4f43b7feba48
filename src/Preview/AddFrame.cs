/*
 * Builds a PictureBox that shows a frame image chosen by two stored indices. Screen picks a
 * FramePic from the array given at construction, and PicNumber picks an image within it.
 * FramePropertyValue must be set before PicGet.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    class AddFrame
    {

        FramePropertyValue _FramePropertyValue;    // フレームのプロパティの値
        FramePic[] _FramePics;                     // フレームの画像を持っているクラス

        public AddFrame(FramePic[] framePics)
        {
            _FramePics = framePics;
        }

        public FramePropertyValue FramePropertyValue
        {
            set { _FramePropertyValue = value; }
        }

        public PictureBox PicGet()
        {
            // With Screen "0" and PicNumber "2", the image is _FramePics[0].FrameImages[2]; either
            // index out of range throws IndexOutOfRangeException.
            int screen = int.Parse(_FramePropertyValue.Screen);
            int pic = int.Parse(_FramePropertyValue.PicNumber);

            PictureBox getPic = new PictureBox
            {
                Location = new Point(int.Parse(_FramePropertyValue.X), int.Parse(_FramePropertyValue.Y)),
                Width = int.Parse(_FramePropertyValue.Width),
                Height = int.Parse(_FramePropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom
            };

            // Assigned after the initializer, which has the same effect as setting it inside it.
            Image[] img = _FramePics[screen].FrameImages;
            getPic.BackgroundImage = img[pic];
            getPic.BackColor = Color.Transparent;

            return getPic;
        }
    }
}
