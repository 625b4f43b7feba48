using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    /// <summary>
    /// Factory for radio-kind preview controls. It stores the radio image array and a click
    /// handler. ControlMake then builds a PreviewRadio from the off and on images named by the
    /// property values, passes it the kind 3 and attaches the handler.
    /// </summary>
    class AddRadio : AddControl
    {

        Image[] _RadioImages;     // ラジオの画像の配列
        EventHandler _ClickEvent; // ラジオのクリックイベント

        /// <summary>
        /// ラジオの画像を受け取り、ラジオボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddRadio(Image[] images, EventHandler eventHandler)
        {
            // Radio is 3 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Radio;
            _RadioImages = images;
            _ClickEvent = eventHandler;
        }

        /// <summary>
        /// ラジオベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            PreviewRadio previewRadio = new PreviewRadio();
            // Slot OFF takes the image at Normal and slot ON the image at Moving; Normal "2" and
            // Moving "5" give _RadioImages[2] and _RadioImages[5].
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            newImages[(int)KindOfControls.Move.OFF] = _RadioImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _RadioImages[int.Parse(hmiPropertyValue.Moving)];      
            previewRadio.DataIn(hmiPropertyValue, newImages, _Kind);
            // The same handler is given to every radio control made by this instance.
            previewRadio.EventIn(_ClickEvent);

            return previewRadio;
        }
    }
}
