/*
 * Images stays null until MsgKindImage.ImageSet first succeeds and assigns it.
 */
using System.Drawing;

namespace ZenteTra
{
    public class MsgKindPic
    {
        private Image[] _Images;
        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
