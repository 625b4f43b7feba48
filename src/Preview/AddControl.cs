/*
 * Base for factories that turn an HmiPropertyValue into a preview control. Each shown subclass
 * fixes _Kind in its constructor, and a caller picks the factory with Need, sets Property, then
 * calls ControlMake.
 */
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    internal abstract class AddControl
    {
        protected HmiPropertyValue hmiPropertyValue;
        /// <summary>
        /// Holds a KindOfControls.Kind value as int; the shown subclasses also pass it on to the
        /// controls they build.
        /// </summary>
        protected int _Kind;

        /// <summary>
        /// コントロールを渡す
        /// </summary>
        /// <returns></returns>
        public abstract Control ControlMake();

        /// <summary>
        /// プロパティの値を設定する
        /// </summary>
        public HmiPropertyValue Property
        {
            set { hmiPropertyValue = value; }
        }

        /// <summary>
        /// Kind（コントロールの種類）に応じて処理を変える
        /// 種類が同じならTrueを返す
        /// </summary>
        /// <param name="Kind"></param>
        /// <returns></returns>
        public bool Need(int Kind)
        {
            bool flg = false;
            // True only on exact equality; AddRadio stores 3, so Need(3) matches and Need(4) does
            // not.
            if (Kind == _Kind)
            {
                flg = true;
            }
            else
            {
                flg = false;
            }

            return flg;
        }
    }
}
