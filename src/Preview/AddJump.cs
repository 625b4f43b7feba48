/*
 * Factory for jump-kind preview controls. The image array and click handler are fixed at
 * construction. ControlMake gives a new PreviewJump the property values, the whole image array and
 * the kind number, then the handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    class AddJump : AddControl
    {
        Image[] _JumpImages;     // ジャンプの画像の配列
        EventHandler _JumpEvent; // ジャンプボタンイベント引き受け

        /// <summary>
        /// ジャンプの画像を受け取り、ジャンプボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddJump(Image[] images, EventHandler eventHandler)
        {
            // Jump is 5 in KindOfControls.Kind.
            _Kind = (int)KindOfControls.Kind.Jump;
            _JumpImages = images;
            _JumpEvent = eventHandler;
        }

        /// <summary>
        /// ジャンプボタンを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            PreviewJump previewJump = new PreviewJump();
            // The full image array is passed as received, and no Normal or Moving image is
            // selected here; Property must be set first.
            previewJump.DataIn(hmiPropertyValue, _JumpImages, _Kind);
            previewJump.EventIn(_JumpEvent);
            return previewJump;
        }
    }
}
