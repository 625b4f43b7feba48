/*
 * Images stays null until MsgBaseImage.ImageSet first succeeds and assigns it.
 */
using System.Drawing;

namespace ZenteTra
{
    public class MsgBasePic
    {
        private Image[] _Images;
        public Image[] Images { get { return _Images; } set { _Images = value; } }
    }
}
