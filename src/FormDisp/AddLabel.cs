/*
 * Factory for label-kind controls; ControlMake wraps the current property values in a new
 * FormDispLabel.
 */
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{
    class AddLabel : AddControl
    {

        /// <summary>
        /// ラベルベースを返す準備
        /// </summary>
        public AddLabel()
        {
            // Label is 0, which is also the default value of _Kind.
            _Kind = (int)KindOfControls.Kind.Label;
        }

        /// <summary>
        /// ラベルベースを返す
        /// </summary>
        /// <returns></returns>
        public override Control ControlMake()
        {
            FormDispLabel formDispLabel = new FormDispLabel();
            // The values are passed on unchanged, so Property must be set before this call.
            formDispLabel.DataIn(hmiPropertyValue);
            return formDispLabel;
        }
    }
}
