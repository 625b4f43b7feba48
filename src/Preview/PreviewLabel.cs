/*
 * Preview controls for the screen editor. The base label stores the property name and kind taken
 * from a HmiPropertyValue. The lamp-style subclasses switch between ON and OFF images, and the
 * button kinds only attach the caller's mouse or click handlers. DataIn must run before ONOFF is
 * set, because the setter indexes the image array that DataIn stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra.Preview
{
    /// <summary>
    /// プレビューのラベル。PropertyName でパーツの信号と結びつきます
    /// </summary>
    public class PreviewLabel : FormDisp.FormDispLabel
    {
        private string _PropertyName = "";
        private int _Kind;

        /// <summary>キャプションのプロパティ名 ("S" + パーツの Id)</summary>
        public string PropertyName { get { return _PropertyName; } }

        /// <summary>KindOfControls.Kind</summary>
        public int Kind { get { return _Kind; } }

        public void DataIn(HmiPropertyValue hmiPropertyValue, int kind)
        {
            DataIn(hmiPropertyValue);
            _PropertyName = hmiPropertyValue.PropertyName;
            _Kind = kind;
        }
    }

    /// <summary>プレビューのランプ。ONOFF で画像が変わります</summary>
    public class PreviewLump : PreviewLabel
    {
        private Image[] _Images;
        private bool _ONOFF;

        public bool ONOFF
        {
            get { return _ONOFF; }
            set
            {
                _ONOFF = value;
                // Move.ON or Move.OFF gives the index into the kind's image array, so setting
                // ONOFF both records the state and changes the shown image.
                ImageIn(_Images[(int)(value ? KindOfControls.Move.ON : KindOfControls.Move.OFF)]);
            }
        }

        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images, int kind)
        {
            DataIn(hmiPropertyValue, kind);
            _Images = images;
            // Starting OFF makes the OFF image show as soon as the data is loaded.
            ONOFF = false;
        }
    }

    /// <summary>プレビューのモメンタリー。押している間 ON</summary>
    public class PreviewMomentary : PreviewLump
    {
        public void EventIn(MouseEventHandler mouseDown, MouseEventHandler mouseUp)
        {
            // Handlers are only added, never removed, so calling EventIn twice makes each handler
            // fire twice.
            this.MouseDown += mouseDown;
            this.MouseUp += mouseUp;
        }
    }

    /// <summary>プレビューのラジオ</summary>
    public class PreviewRadio : PreviewLump
    {
        public void EventIn(EventHandler click)
        {
            this.Click += click;
        }
    }

    /// <summary>プレビューのトグル</summary>
    public class PrevierTogle : PreviewLump
    {
        public void EventIn(EventHandler click)
        {
            this.Click += click;
        }
    }

    /// <summary>プレビューのジャンプ (Normal の画像)</summary>
    public class PreviewJump : PreviewLabel
    {
        public void DataIn(HmiPropertyValue hmiPropertyValue, Image[] images, int kind)
        {
            DataIn(hmiPropertyValue, kind);
            // Normal holds the image index as text; a value that is not a number makes int.Parse
            // throw.
            ImageIn(images[int.Parse(hmiPropertyValue.Normal)]);
        }

        public void EventIn(EventHandler click)
        {
            this.Click += click;
        }
    }
}
