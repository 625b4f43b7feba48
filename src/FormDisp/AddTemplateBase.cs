/*
 * Looks up one template background image by the index stored in a TemplateBasePropertyValue. It
 * returns the Image itself rather than a control. The image holder is supplied at construction,
 * and the property values must be set before ImageGet.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{
    internal class AddTemplateBase
    {
        private TemplateBasePropertyValue _TemplateBasePropertyValue;    // テンプレートのプロパティを持ったクラス
        private TemplateBasePic _TemplateBasePic;                        // テンプレートの画像を持ったクラス

        /// <summary>
        /// テンプレートの画像を受け取る
        /// </summary>
        /// <param name="templateBasePic"></param>
        public AddTemplateBase(TemplateBasePic templateBasePic)
        {
            _TemplateBasePic = templateBasePic;
        }

        /// <summary>
        /// テンプレートのプロパティー値を受け取る
        /// </summary>
        public TemplateBasePropertyValue TemplateBasePropertyValue
        {
            set { _TemplateBasePropertyValue = value; }
        }

        /// <summary>
        /// 画像を返す
        /// </summary>
        /// <returns></returns>
        public Image ImageGet()
        {
            // PicNumber "1" returns Images[1]; the same Image object is returned on every call for
            // that index, with no copy made here.
            int pic = int.Parse(_TemplateBasePropertyValue.PicNumber);
            return _TemplateBasePic.Images[pic];
        }
    }
}
