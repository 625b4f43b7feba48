using System.Windows.Forms;

namespace ZenteTra.Preview
{
    /// <summary>
    /// Factory for label-kind preview controls. ControlMake gives a new PreviewLabel the current
    /// property values and the kind number 0.
    /// </summary>
    class AddLabel : AddControl
    {
        /// <summary>
        /// ラベルベースを返す準備
        /// </summary>
        public AddLabel()
        {
            _Kind = (int)KindOfControls.Kind.Label;
        }

        /// <summary>
        /// ラベルボタンを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            PreviewLabel previewLabel = new PreviewLabel();
            // The values are passed unchanged, so Property must already be set.
            previewLabel.DataIn(hmiPropertyValue, _Kind);
            return previewLabel;
        }
    }
}
