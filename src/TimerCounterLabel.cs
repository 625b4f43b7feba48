/*
 * A transparent user control filled by a single label. Its write-only properties pass text,
 * alignment, font and color straight to that label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenteTra
{
	/// <summary>
	/// タイマー・カウンターの値を表示するラベル
	/// </summary>
	public class TimerCounterLabel : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Label lblValue;

		public string LabelText { set { lblValue.Text = value; } }
		public ContentAlignment LabelAlignment { set { lblValue.TextAlign = value; } }
		public Font LabelFont { set { lblValue.Font = value; } }
		public Color LabelForeColor { set { lblValue.ForeColor = value; } }

		public TimerCounterLabel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer's components container when it exists; the base call disposes the
		/// child label.
		/// </summary>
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
			this.lblValue = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblValue
			// 
			this.lblValue.BackColor = System.Drawing.Color.Transparent;
			this.lblValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblValue.Location = new System.Drawing.Point(0, 0);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(100, 30);
			this.lblValue.TabIndex = 0;
			// 
			// TimerCounterLabel
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblValue);
			this.Name = "TimerCounterLabel";
			this.Size = new System.Drawing.Size(100, 30);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
