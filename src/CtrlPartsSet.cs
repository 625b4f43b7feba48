/*
 * A UserControl base whose two color hooks do nothing unless a subclass overrides them.
 */
using System.Windows.Forms;
using C1.Win.C1Input;


namespace ZenteTra
{
    public class CtrlPartsSet : UserControl
    {
        public virtual void ColorChage()
        {
        }
        public virtual void ColorDefault()
        {
        }
    }
}
