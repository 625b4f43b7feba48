using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    /// <summary>
    /// Factory for toggle-kind preview controls. It stores the toggle image array and a click
    /// handler. ControlMake picks the off and on images by Normal and Moving, passes them with the
    /// kind to a new PrevierTogle and attaches the handler.
    /// </summary>
    class AddTogle : AddControl
    {
        Image[] _TogleImages;       // トグルの画像の配列
        EventHandler _ClickEvent;   // トグルのクリックイベント

        /// <summary>
        /// トグルの画像を受け取り、トグルボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddTogle(Image[] images, EventHandler eventHandler)
        {
            // Togle is 4 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Togle;
            _TogleImages = images;
            _ClickEvent = eventHandler;
        }

        /// <summary>
        /// トグルベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            PrevierTogle previerTogle = new PrevierTogle();
            // Two slots sized by Move.Num. With Normal "6" and Moving "7", OFF gets
            // _TogleImages[6] and ON gets _TogleImages[7]; an index out of range throws.
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            newImages[(int)KindOfControls.Move.OFF] = _TogleImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _TogleImages[int.Parse(hmiPropertyValue.Moving)];
            
            // The kind is written as the Togle constant, which equals the 4 stored in _Kind.
            previerTogle.DataIn(hmiPropertyValue, newImages, (int)KindOfControls.Kind.Togle);
            previerTogle.EventIn(_ClickEvent);

            return previerTogle;
        }
    }
}
