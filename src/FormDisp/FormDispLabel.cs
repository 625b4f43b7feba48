/*
 * Display labels for the screen view. DataIn copies position, size, alignment, font, color, length
 * limit and text from an HmiPropertyValue, and each part subclass then adds a stretched background
 * image taken from the array it receives. Lamp, momentary, radio and toggle parts use the OFF
 * image, and the jump part uses the index held in Normal.
 */
using System.Drawing;

namespace ZenteTra.FormDisp
{
    /// <summary>
    /// 画面表示のラベル。位置、大きさ、文字の書式と文字 (MaxText まで) をプロパティから表示します
    /// </summary>
    public class FormDispLabel : TxtLimitLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue)
        {
            TextAlignment textAlignment = new TextAlignment();
            ColorCode colorCode = new ColorCode();

            // Each numeric property is a string read with int.Parse, so an empty or non-numeric
            // value throws at the step that parses it.
            this.Location = new Point(int.Parse(hmiPropertyValue.X), int.Parse(hmiPropertyValue.Y));
            this.Size = new Size(int.Parse(hmiPropertyValue.Width), int.Parse(hmiPropertyValue.Height));

            textAlignment.Position = hmiPropertyValue.Position;
            this.TextAlign = textAlignment.Setting();
            // The size is parsed as an integer, so a value such as "10.5" throws rather than
            // giving a fractional size.
            this.Font = new Font(hmiPropertyValue.FontType, int.Parse(hmiPropertyValue.FontSize));
            colorCode.Code = hmiPropertyValue.FontColore;
            this.ForeColor = colorCode.ColorGet();

            this.MaxLength = int.Parse(hmiPropertyValue.MaxText);
            // A null Value is passed on as an empty string.
            this.TextIn(hmiPropertyValue.Value ?? "");
        }

        /// <summary>
        /// 背景の画像を設定
        /// </summary>
        protected void ImageIn(Image image)
        {
            this.BackgroundImage = image;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }
    }

    /// <summary>画面表示のランプ (OFF の画像)</summary>
    public class FormDispLump : FormDispLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images)
        {
            DataIn(hmiPropertyValue);
            ImageIn(images[(int)KindOfControls.Move.OFF]);
        }
    }

    /// <summary>画面表示のモメンタリー (OFF の画像)</summary>
    public class FormDispMomentary : FormDispLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images)
        {
            DataIn(hmiPropertyValue);
            ImageIn(images[(int)KindOfControls.Move.OFF]);
        }
    }

    /// <summary>画面表示のラジオ (OFF の画像)</summary>
    public class FormDispRadio : FormDispLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images)
        {
            DataIn(hmiPropertyValue);
            ImageIn(images[(int)KindOfControls.Move.OFF]);
        }
    }

    /// <summary>画面表示のトグル (OFF の画像)</summary>
    public class FormDispTogle : FormDispLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images)
        {
            DataIn(hmiPropertyValue);
            ImageIn(images[(int)KindOfControls.Move.OFF]);
        }
    }

    /// <summary>画面表示のジャンプ (Normal の画像)</summary>
    public class FormDispJump : FormDispLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images)
        {
            DataIn(hmiPropertyValue);
            // Normal is parsed as the image index, so a value of 2 shows images[2]; it must lie
            // within the array.
            ImageIn(images[int.Parse(hmiPropertyValue.Normal)]);
        }
    }
}
