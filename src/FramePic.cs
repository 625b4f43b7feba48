/*
 * Holds one frame's image array; the setter keeps the given array reference, so later edits to
 * that array show through.
 */
namespace ZenteTra
{
    /// <summary>
    /// フレームに対して画像がどんな画像か保存するための
    /// コンテナみたいなもの
    /// </summary>
    public class FramePic
    {

        System.Drawing.Image[] _FrameImages;
        /// <summary>
        /// フレーム一つ分の画像
        /// </summary>
        public System.Drawing.Image[] FrameImages
        {
            get { return _FrameImages; }
            set
            {
                _FrameImages = value;
            }
        }
    }
}
