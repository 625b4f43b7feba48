/*
 * A momentary settings row that adds a signal split button to the caption row. Subclasses override
 * which menu is built, how a clicked item maps to a signal string and how that string is shown; a
 * click stores the mapped signal and then raises SignalChanged.
 */
using System;
using C1.Win.C1Input;

namespace ZenteTra
{
	/// <summary>
	/// モメンタリーの設定行: 番号、キャプション (Maxlength 文字まで) と TP.IN の信号
	/// </summary>
	public class CtrlMomentarySet : CtrlLabelSet
	{
		private string _Signal = "";

		/// <summary>信号が変わった</summary>
		public event EventHandler SignalChanged;

		public int Maxlength
		{
			set { txtCaption.MaxLength = value; }
		}

		/// <summary>信号 (なければ NULL_DISPLAY_DEFAULT を表示)</summary>
		public string Signal
		{
			get { return _Signal; }
			set
			{
				_Signal = value;
				// The button text goes through the virtual SignalText, so an empty value displays
				// NULL_DISPLAY_DEFAULT while _Signal itself stays empty.
				btnSignal.Text = SignalText(value);
			}
		}

		public CtrlMomentarySet()
		{
			InitializeComponent();
			// Must follow InitializeComponent because btnSignal has to exist; this virtual call
			// runs before a subclass constructor body, so overrides cannot rely on fields that
			// body sets.
			SignalMenuSet(btnSignal);
		}

		/// <summary>信号のメニューを作る</summary>
		protected virtual void SignalMenuSet(C1SplitButton splitButton)
		{
			Common.SetTpSignalDropDownItem(splitButton);
		}

		/// <summary>選んだ項目の信号 (先頭の項目は NULL_DISPLAY_DEFAULT)</summary>
		protected virtual string SignalGet(DropDownItem item)
		{
			return item.Text;
		}

		/// <summary>ボタンに表示する文字</summary>
		protected virtual string SignalText(string signal)
		{
			return string.IsNullOrEmpty(signal) ? Common.NULL_DISPLAY_DEFAULT : signal;
		}

		private void btnSignal_DropDownItemClicked(object sender, DropDownItemClickedEventArgs e)
		{
			Signal = SignalGet(e.ClickedItem);
			SignalChanged?.Invoke(this, EventArgs.Empty);
		}

		#region コンポーネント デザイナーで生成されたコード
		private void InitializeComponent()
		{
			this.btnSignal = new C1.Win.C1Input.C1SplitButton();
			((System.ComponentModel.ISupportInitialize)(this.btnSignal)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSignal
			// 
			this.btnSignal.Location = new System.Drawing.Point(225, 2);
			this.btnSignal.Name = "btnSignal";
			this.btnSignal.Size = new System.Drawing.Size(150, 24);
			this.btnSignal.TabIndex = 2;
			this.btnSignal.DropDownItemClicked += new C1.Win.C1Input.DropDownItemClickedEventHandler(this.btnSignal_DropDownItemClicked);
			// 
			// CtrlMomentarySet
			// 
			this.Controls.Add(this.btnSignal);
			this.Name = "CtrlMomentarySet";
			((System.ComponentModel.ISupportInitialize)(this.btnSignal)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected C1.Win.C1Input.C1SplitButton btnSignal;
	}
}
