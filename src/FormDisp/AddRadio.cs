/*
 * Factory for radio-kind controls. ControlMake selects the off and on images named by the property
 * values from the radio image array, then builds a FormDispRadio from them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{

    class AddRadio : AddControl
    {

        Image[] _RadioImages;     // ラジオの画像の配列


        /// <summary>
        /// ラジオの画像を受け取り、ラジオボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddRadio(Image[] images)
        {
            // Radio is 3 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Radio;
            _RadioImages = images;
        }

        /// <summary>
        /// ラジオベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            FormDispRadio formDispRadio = new FormDispRadio();

            // Slot 0 (OFF) takes the image at Normal and slot 1 (ON) the image at Moving; for
            // example, Normal "2" and Moving "5" give images[2] and images[5].
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            newImages[(int)KindOfControls.Move.OFF] = _RadioImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _RadioImages[int.Parse(hmiPropertyValue.Moving)];
            
            formDispRadio.DataIn(hmiPropertyValue, newImages);
            return formDispRadio;
        }
    }
}
