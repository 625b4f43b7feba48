using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    /// <summary>
    /// Factory for momentary-kind preview controls. The image array and the mouse-down and mouse-up
    /// handlers are fixed at construction. ControlMake selects the off and on images by the Normal
    /// and Moving indices. It then passes them and the kind to a new PreviewMomentary and hands
    /// over both handlers.
    /// </summary>
    class AddMomentary : AddControl
    {
        Image[] _MomentaryImages;              // モメンタリーの画像の配列
        MouseEventHandler _MouseDown;          // マウスダウン
        MouseEventHandler _MouseUp;            // マウスアップ

        /// <summary>
        /// モメンタリーの画像を受け取り、モメンタリーボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddMomentary(Image[] images, MouseEventHandler MouseDown, MouseEventHandler MouseUp)
        {
            // Momentary is 2 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Momentary;
            _MomentaryImages = images;
            _MouseDown = MouseDown;
            _MouseUp = MouseUp;
        }

        /// <summary>
        /// モメンタリーボタンを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            PreviewMomentary previewMomentary = new PreviewMomentary();
            // Indexed by Move. With Normal "0" and Moving "1", OFF holds _MomentaryImages[0] and
            // ON holds _MomentaryImages[1]; the two indices may name the same image.
            Image[] newImages = new Image[(int)KindOfControls.Move.Num];
            newImages[(int)KindOfControls.Move.OFF] = _MomentaryImages[int.Parse(hmiPropertyValue.Normal)];
            newImages[(int)KindOfControls.Move.ON] = _MomentaryImages[int.Parse(hmiPropertyValue.Moving)];
            previewMomentary.DataIn(hmiPropertyValue, newImages, _Kind);
            // The same two handler instances go to every control this factory builds.
            previewMomentary.EventIn(_MouseDown, _MouseUp);

            return previewMomentary;
        }
    }
}
