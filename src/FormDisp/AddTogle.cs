/*
 * Factory for toggle-kind controls. ControlMake selects the off and on images from the toggle
 * array by the Normal and Moving indices, then passes them with the property values to a new
 * FormDispTogle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{

    class AddTogle : AddControl
    {
        Image[] _TogleImages;     // トグルの画像の配列

        /// <summary>
        /// トグルの画像を受け取り、トグルボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddTogle(Image[] images)
        {
            // Togle is 4 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Togle;
            _TogleImages = images;
        }

        /// <summary>
        /// トグルベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            FormDispTogle formDispTogle = new FormDispTogle();

            // Two slots sized by Move.Num. With Normal "6" and Moving "7", OFF holds
            // _TogleImages[6] and ON holds _TogleImages[7]; either index out of range throws.
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            newImages[(int)KindOfControls.Move.OFF] = _TogleImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _TogleImages[int.Parse(hmiPropertyValue.Moving)];
            formDispTogle.DataIn(hmiPropertyValue, newImages);
            return formDispTogle;
        }
    }
}
