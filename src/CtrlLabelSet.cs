/*
 * A settings row control with a number label and a caption text box; any caption edit raises
 * CaptionChanged, and ColorChage and ColorDefault switch the row background between light pink and
 * the system control color.
 */
using System;
using System.Drawing;

namespace ZenteTra
{
	/// <summary>
	/// ラベルの設定行: 番号とキャプション (GetMaxlength 文字まで)
	/// </summary>
	public class CtrlLabelSet : CtrlPartsSet
	{
		/// <summary>キャプションが変わった</summary>
		public event EventHandler CaptionChanged;

		public string No
		{
			get { return lblNo.Text; }
			set { lblNo.Text = value; }
		}

		public string Caption
		{
			get { return txtCaption.Text; }
			set { txtCaption.Text = value; }
		}

		public int GetMaxlength
		{
			set { txtCaption.MaxLength = value; }
		}

		public CtrlLabelSet()
		{
			InitializeComponent();
		}

		public override void ColorChage()
		{
			this.BackColor = Color.LightPink;
		}

		public override void ColorDefault()
		{
			this.BackColor = SystemColors.Control;
		}

		private void txtCaption_TextChanged(object sender, EventArgs e)
		{
			// TextBox raises TextChanged for code assignments too, so setting Caption while
			// filling rows also fires CaptionChanged for listeners.
			CaptionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード
		private void InitializeComponent()
		{
			this.lblNo = new System.Windows.Forms.Label();
			this.txtCaption = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblNo
			// 
			this.lblNo.Location = new System.Drawing.Point(3, 6);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(30, 16);
			this.lblNo.TabIndex = 0;
			this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCaption
			// 
			this.txtCaption.Location = new System.Drawing.Point(39, 3);
			this.txtCaption.Name = "txtCaption";
			this.txtCaption.Size = new System.Drawing.Size(180, 22);
			this.txtCaption.TabIndex = 1;
			this.txtCaption.TextChanged += new System.EventHandler(this.txtCaption_TextChanged);
			// 
			// CtrlLabelSet
			// 
			this.Controls.Add(this.lblNo);
			this.Controls.Add(this.txtCaption);
			this.Name = "CtrlLabelSet";
			this.Size = new System.Drawing.Size(380, 28);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblNo;
		/// <summary>
		/// Protected so subclasses can reconfigure it, as the lamp row makes it read-only and the
		/// toggle row hides it.
		/// </summary>
		protected System.Windows.Forms.TextBox txtCaption;
	}
}
