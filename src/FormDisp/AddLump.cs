/*
 * Factory for lump-kind controls. ControlMake reduces the full image array to the two images named
 * by the property values and hands them to a new FormDispLump.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{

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
            FormDispLump formDispLump = new FormDispLump();

            // The array has Move.Num (2) slots. With Normal "3" and Moving "4", slot OFF (0) gets
            // images[3] and slot ON (1) gets images[4].
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            // Both indices come from the property values, so Property must be set first; an index
            // outside the image array throws.
            newImages[(int)KindOfControls.Move.OFF] = _LumpImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _LumpImages[int.Parse(hmiPropertyValue.Moving)];
            formDispLump.DataIn(hmiPropertyValue, newImages);
            return formDispLump;
        }
    }
}
