/*
 * Factory for momentary-kind controls. It picks an off image and an on image from the full array
 * by the Normal and Moving indices. It then passes both images, with the property values, to a new
 * FormDispMomentary.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{

    class AddMomentary : AddControl
    {
        Image[] _MomentaryImages;     // モメンタリーの画像の配列

        /// <summary>
        /// モメンタリーの画像を受け取り、モメンタリーボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddMomentary(Image[] images)
        {
            // Momentary is 2 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Momentary;
            _MomentaryImages = images;
        }

        /// <summary>
        /// モメンタリーベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            FormDispMomentary formDispMomentary = new FormDispMomentary();

            // The result is indexed by Move. With Normal "0" and Moving "1", OFF gets
            // _MomentaryImages[0] and ON gets _MomentaryImages[1]; the two indices may name the
            // same image.
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            newImages[(int)KindOfControls.Move.OFF] = _MomentaryImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _MomentaryImages[int.Parse(hmiPropertyValue.Moving)];
            formDispMomentary.DataIn(hmiPropertyValue, newImages);
            return formDispMomentary;
        }
    }
}
