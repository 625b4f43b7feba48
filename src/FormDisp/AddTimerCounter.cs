/*
 * Builds a TimerCounterLabel from a TimerCounterPropertyValue. The text, position and size are
 * taken directly, the alignment comes from TextAlignment and the colour from ColorCode. The font
 * is the default system font at the stored size minus 5 points, so "20" gives 15. A stored size of
 * 5 or less yields zero or below, which the Font constructor rejects with ArgumentException.
 * TimerCounterPropertyValue must be set before LabelGet.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.FormDisp
{
    class AddTimerCounter
    {
        /// <summary>
        /// Set through the write-only property; no constructor argument is needed.
        /// </summary>
        TimerCounterPropertyValue _TimerCounterPropertyValue;       // タイマーカウンターのプロパティーを持ったクラス

        public TimerCounterPropertyValue TimerCounterPropertyValue
        {
            set { _TimerCounterPropertyValue = value; }
        }

        public TimerCounterLabel LabelGet()
        {
            TimerCounterLabel getTimerCounterLabel = new TimerCounterLabel();
            TextAlignment textAlignment = new TextAlignment();
            ColorCode colorCode = new ColorCode();

            // Value is used as the label text as is, without parsing.
            getTimerCounterLabel.LabelText = _TimerCounterPropertyValue.Value;
            getTimerCounterLabel.Location = new Point(int.Parse(_TimerCounterPropertyValue.X), int.Parse(_TimerCounterPropertyValue.Y));
            getTimerCounterLabel.Width = int.Parse(_TimerCounterPropertyValue.Width);
            getTimerCounterLabel.Height = int.Parse(_TimerCounterPropertyValue.Height);

            // The Position string is handed to TextAlignment, and the result of its Setting call
            // becomes the label alignment.
            textAlignment.Position = _TimerCounterPropertyValue.Position;

            getTimerCounterLabel.LabelAlignment = textAlignment.Setting();
            // タイマーカウンターのみ、テキストが下に寄っているためプレビューの大きさから文字のサイズを調整
            getTimerCounterLabel.LabelFont = new Font(SystemFonts.DefaultFont.Name, int.Parse(_TimerCounterPropertyValue.FontSize) - 5);

            // FontColore is passed to ColorCode, and ColorGet turns it into the foreground colour.
            colorCode.Code = _TimerCounterPropertyValue.FontColore;
            getTimerCounterLabel.LabelForeColor = colorCode.ColorGet();

            return getTimerCounterLabel;

        }
        

    }
}
