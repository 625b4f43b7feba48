/*
 * Builds a PictureBox that shows a frame image chosen by two indices. The first picks a FramePic
 * from the array passed to the constructor, and the second picks an image inside it.
 * FramePropertyValue must be set before PicGet.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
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
            // Screen "1" with PicNumber "0" resolves to _FramePics[1].FrameImages[0]; if either
            // index is out of range, IndexOutOfRangeException is thrown.
            int screen = int.Parse(_FramePropertyValue.Screen);
            int pic = int.Parse(_FramePropertyValue.PicNumber);

            PictureBox getPic = new PictureBox
            {
                Location = new Point(int.Parse(_FramePropertyValue.X), int.Parse(_FramePropertyValue.Y)),
                Width = int.Parse(_FramePropertyValue.Width),
                Height = int.Parse(_FramePropertyValue.Height),
                BackgroundImageLayout = ImageLayout.Zoom
            };

            // The image is assigned after construction, but the result is the same as setting it
            // in the initializer.
            Image[] img = _FramePics[screen].FrameImages;
            getPic.BackgroundImage = img[pic];
            getPic.BackColor = Color.Transparent;

            return getPic;
        }
    }
}
