/*
 * Factory for jump-kind controls. ControlMake creates a FormDispJump and gives it the current
 * property values and the jump image array.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{
    class AddJump : AddControl
    {
        Image[] _JumpImages;     // ジャンプの画像の配列

        /// <summary>
        /// ジャンプの画像を受け取り、ジャンプボタンに渡す準備
        /// </summary>
        /// <param name="images"></param>
        public AddJump(Image[] images)
        {
            // Jump is 5 in KindOfControls.Kind, so Need(5) selects this factory.
            _Kind = (int)KindOfControls.Kind.Jump;
            _JumpImages = images;
        }

        /// <summary>
        /// ジャンプベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            FormDispJump formDispJump = new FormDispJump();
            // The whole array is passed as received and no image is picked here; Property must
            // already be set.
            formDispJump.DataIn(hmiPropertyValue, _JumpImages);
            return formDispJump;
        }
    }
}
