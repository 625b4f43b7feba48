/*
 * A WinForms label with a transparent background. Its TextIn cuts text to a character limit set
 * through MaxLength, which stores 1.5 times the given value rounded up.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZenteTra
{
	public class TxtLimitLabel : Label
	{
		private int _MaxLength;
		private System.ComponentModel.IContainer components;

		public int MaxLength
		{
			set
			{
				// For example, 7 becomes ceiling(10.5) = 11. Until MaxLength is set the limit is
				// 0, so TextIn shows an empty label.
				_MaxLength = (int)Math.Ceiling(value * 1.5);
			}
		}

		public TxtLimitLabel()
		{
			InitializeComponent();
			this.BackColor = System.Drawing.Color.Transparent;
		}
		//---------------------------------------------------------------------
		public void TextIn(string Text)
		{
			char[] texts = Text.ToArray();
			StringBuilder sb = new StringBuilder();

			// Counts UTF-16 chars, so a surrogate pair uses two of the limit.
			for (int i = 0; (i < texts.Length); i++)
			{
				if (i >= this._MaxLength)
				{
					break;
				}

				sb.Append(texts[i]);
			}
			this.Text = sb.ToString();
		}
		//---------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//---------------------------------------------------------------------
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
