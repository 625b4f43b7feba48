using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    /// <summary>
    /// Factory for lump-kind preview controls. ControlMake narrows the image array to the two
    /// images named by Normal and Moving and passes them, with the property values and kind, to a
    /// new PreviewLump. No event handler is attached here.
    /// </summary>
    class AddLump : AddControl
    {
        Image[] _LumpImages;     // リンプの画像の配列

        /// <summary>
        /// リンプの画像を受け取り、リンプボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddLump(Image[] images)
        {
            _Kind = (int)KindOfControls.Kind.Lump;
            _LumpImages = images;
        }

        /// <summary>
        /// リンプベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            PreviewLump previewLump = new PreviewLump();
            
            // Two slots sized by Move.Num. With Normal "1" and Moving "2", OFF (0) gets
            // _LumpImages[1] and ON (1) gets _LumpImages[2].
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            // Reads hmiPropertyValue, so Property must be set before ControlMake; an index outside
            // the array throws.
            newImages[(int)KindOfControls.Move.OFF] = _LumpImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _LumpImages[int.Parse(hmiPropertyValue.Moving)];
            previewLump.DataIn(hmiPropertyValue, newImages, _Kind);
            return previewLump;
        }
    }
}
