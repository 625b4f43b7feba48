/*
 * Builds a scrollable vertical list of MsgScreenItem rows, one per message, each labeled with a
 * number and the message summary. Rows are stacked by their position in panel1.Controls, and each
 * row stores that position in PanelIndexEdit. A row reports that index to the hosting FrmMain when
 * it is clicked or deleted. The up and down handlers registered on the panel are copied onto each
 * row as it is added, so they must be set before DisplayAdd. MsgScreenItem shows its arrow and
 * delete controls on hover, and a timer hides them once the cursor has left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace ZenteTra
{
	#region MessageSelectPanel
	/// <summary>
	/// メッセージ画像一覧
	/// </summary>
	public class MessageSelectPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These multicast handlers are accumulated by the setters and copied onto rows in
		/// DisplayAdd. Rows added earlier do not receive handlers registered later.
		/// </summary>
		private System.EventHandler _UpEvent;
		private System.EventHandler _DownEvent;
		#region プロパティ
		/// <summary>
		/// Up event
		/// </summary>
		public System.EventHandler UpEvent
		{
			// The setter adds rather than replaces, so assigning twice registers both handlers.
			set { _UpEvent += value; }
		}
		/// <summary>
		/// Down event
		/// </summary>
		public System.EventHandler DownEvent
		{
			set { _DownEvent += value; }
		}
		/// <summary>
		/// Meessage画面数
		/// </summary>
		public int CurrentNumber
		{
			get
			{
				return panel1.Controls.Count;
			}
		}
		/// <summary>
		/// -1 means nothing is selected. This class only stores the value.
		/// </summary>
		private int _SelectIndex = -1;

		/// <summary>
		/// 選択インデックス
		/// </summary>
		public int SelectIndex
		{
			get { return _SelectIndex; }
			set { _SelectIndex = value; }
		}
		#endregion
		///<summary>
		///コンストラクタ
		///</summary>
		public MessageSelectPanel()
		{
			InitializeComponent();
		}
		#region 処理メソッド 画像一覧削除
		/// <summary>
		/// 画像一覧削除
		/// </summary>
		public void Clear()
		{
			// The loop runs backward because each Dispose removes the row from Controls. Clear
			// then empties anything left, and GC.Collect forces a full collection.
			for (int i = panel1.Controls.Count - 1; 0 <= i; i--)
			{
				panel1.Controls[i].Dispose();
			}
			panel1.Controls.Clear();
			System.GC.Collect();
		}
		#endregion
		#region 画像選択ボタン削除 
		/// <summary>
		/// 画像選択ボタン削除 
		/// </summary>
		public void Remove(int Index)
		{
			// The removed item is disposed, which stops its timer. The remaining items keep their old
			// position and PanelIndexEdit until DisplayEdit runs.
			Control item = panel1.Controls[Index];
			panel1.Controls.RemoveAt(Index);
			item.Dispose();
		}
		#endregion
		#region 処理メソッド 画像一覧表示
		/// <summary>
		/// 画像一覧表示
		/// </summary>
		public void DisplayAdd(HmiMsg hmiMsg, int No)
		{
			#region 処理内容
			MsgScreenItem btnMessage = new MsgScreenItem();							// 画像ボタン   
			// The number is supplied by the caller. DisplayEdit later renumbers rows as position +
			// 1.
			btnMessage.lblScreenNameSet = No.ToString() + " " + hmiMsg.Summary;
			// The new row goes below the existing ones. With 3 rows of height 32 and no scrolling,
			// it lands at y = 96. The scroll value is subtracted because child locations in a
			// scrolled panel are relative to the visible area.
			btnMessage.Location = new Point(0, btnMessage.Height * panel1.Controls.Count - panel1.VerticalScroll.Value);
			// This is the row count before the add, so the index equals the row's position in
			// Controls.
			btnMessage.PanelIndexEdit = panel1.Controls.Count;
			btnMessage.UpEvent = _UpEvent;
			btnMessage.DownEvent = _DownEvent;
			panel1.Controls.Add(btnMessage);
			#endregion
		}

		#endregion
		#region 処理メソッド 画像ボタン部分更新
		/// <summary>
		/// 画像ボタン部分更新
		/// </summary>
		/// <param name="hmiMsgs">メッセージ一覧</param>
		public void DisplayEdit(HmiMsgs hmiMsgs)
		{
			#region 処理内容
			// メッセージ画像
			MsgScreenItem btnMessage;
			for (int Index = 0; Index < panel1.Controls.Count; Index++)
			{									// for...
				btnMessage = (MsgScreenItem)panel1.Controls[Index];							// HMIMessageボタン
				// This assumes hmiMsgs holds at least as many entries as there are rows, in the
				// same order. For example, row 0 is labeled "1 " plus the first summary.
				btnMessage.lblScreenNameSet = (Index + 1).ToString() + " " + hmiMsgs[Index].Summary;
				// Positions and indices are recomputed from scratch, which closes any gap left by
				// Remove.
				btnMessage.Location = new Point(0, Index * btnMessage.Height - panel1.VerticalScroll.Value);
				btnMessage.PanelIndexEdit = Index;

			}
			#endregion
		}
		#endregion
		#region 処理メソッド メニューのカラーを変更
		/// <summary>
		/// メニューのカラーを変更
		/// </summary>
		/// <param name="Index">選択しているグリッドビューID</param>
		public void MenuColorChange(int Index)
		{
			MsgScreenItem btnMessage;
			for (int i = 0; i < panel1.Controls.Count; i++)
			{                                   // for...
				btnMessage = (MsgScreenItem)panel1.Controls[i];                             // HMIMessageボタン
				
				// The row whose stored index matches gets ColorChanged(false), which shows its
				// blue side bar. Every other row hides the bar.
				if(btnMessage.PanelIndexEdit == Index){
					btnMessage.ColorChanged(false);
				}else{
					btnMessage.ColorChanged(true);
				}
			}
		}
		#endregion
		/// <summary>
		/// ID is a position in Controls and is numbered ID + 1, as in DisplayEdit.
		/// </summary>
		public void NameSet(int ID,string Text)
		{
			((MsgScreenItem)panel1.Controls[ID]).lblScreenNameSet = (ID + 1).ToString() + " " + Text ;
		}
		public void ErrorDisp(bool[] Error)
		{
			// Flags map to rows by position. A longer array throws ArgumentOutOfRangeException,
			// and a shorter one leaves the remaining rows unchanged.
			for (int i = 0; i < Error.Length; i++)
			{   
				((MsgScreenItem)panel1.Controls[i]).lblTxtColorChange(Error[i]);
			}
			
		}

		public void ErrorDefault()
		{
			// Resets every row to the normal grey text.
			for (int i = 0; i < panel1.Controls.Count; i++)
			{
				((MsgScreenItem)panel1.Controls[i]).lblTxtColorChange(false);
			}
			
		}
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// メモリの解放
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(167, 455);
            this.panel1.TabIndex = 0;
            // 
            // MsgScreenSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "MessageSelectPanel";
            this.Size = new System.Drawing.Size(167, 455);
            this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;

	}
	#endregion
	#region MessageSelectList
	/// <summary>
	/// 基本プロパティ実装メッセージボタンUserControl
	/// </summary>
	public class MsgScreenItem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// This is the row's position in the parent list, assigned by MessageSelectPanel and passed
		/// to FrmMain.
		/// </summary>
		private int _PanelIndex;

		
		#region プロパティ
		/// <summary>
		/// テキストボックス
		/// </summary>
		public string lblScreenNameSet
		{
            get { return this.lblScreenName.Text; }
            set { this.lblScreenName.Text = value; }
		}
        /// <summary>
        /// Up event
        /// </summary>
        public virtual System.EventHandler UpEvent
        {
            // Each assignment adds another click handler to the arrow label.
            set { this.lblUp.Click += value; }
        }
        /// <summary>
        /// Down event
        /// </summary>
        public virtual System.EventHandler DownEvent
        {
            set { this.lblDown.Click += value; }
        }
        /// <summary>
        /// 位置格納用
        /// </summary>
        public int PanelIndexEdit
        {
            get { return _PanelIndex; }
            set { _PanelIndex = value; }
        }
        #endregion
        #region イベント
        /// <summary>
        /// 選択した時の表示
        /// </summary>
        public virtual void MsgScreenItem_MouseEnter(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Refresh();
            lblUp.Visible = true;
            lblDown.Visible = true;
            DeletePic.Visible = true;

            // MouseLeave fires when the cursor moves onto a child label, and leaving through a
            // child raises no MouseLeave on this control. The timer therefore polls the cursor
            // position to hide the controls. Its interval is not set, so it uses the default.
            timer1.Start();
        }
        /// <summary>
        /// マウスが離れた時の表示
        /// </summary>
        private void MsgScreenItem_MouseLeave(object sender, System.EventArgs e)
        {
            Point ScreenPont = Cursor.Position;
            Point ClientPoint = this.PointToClient(ScreenPont);

            // If the cursor is still inside the bounds, it has only moved onto a child control, so
            // the hover state is kept.
            if (!this.ClientRectangle.Contains(ClientPoint))
            {       // ボタンではなく枠の時
                this.BackColor = Color.White;
                this.Refresh();
                lblUp.Visible = false;
                lblDown.Visible = false;
                DeletePic.Visible = false;

                timer1.Stop();
            }
        }
        /// <summary>
        /// Repeats the MouseLeave check on each tick and stops the timer once the cursor is
        /// outside.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Point ScreenPont = Cursor.Position;
            Point ClientPoint = this.PointToClient(ScreenPont);

            if (!this.ClientRectangle.Contains(ClientPoint))
            {
                this.BackColor = Color.White;
                this.Refresh();
                lblUp.Visible = false;
                lblDown.Visible = false;
                DeletePic.Visible = false;

                timer1.Stop();
            }
        }

        /// <summary>
        /// The containing form must be an FrmMain. Any other form makes the cast throw, and a row
        /// not placed on a form gets null from FindForm.
        /// </summary>
        public virtual void MsgScreenItem_Click(object sender, System.EventArgs e)
        {
            ((FrmMain)this.FindForm()).MessageScreenChange(_PanelIndex);
            ((FrmMain)this.FindForm()).ErrorDispForMsg();
        }
		#endregion
		#region メソッド ビットテーブルのカラー設定
		/// <summary>
		/// ビットテーブルのカラー設定
		/// </summary>
		/// <param name="bOnFlg">ビットON/OFF(True/else)</param>
		public virtual void ColorChanged(bool bOnFlg)
		{
			// The flag is inverted: false shows the selection bar.
			if (!bOnFlg)
			{           // ビットがOFFの場合
                this.lblColor.Visible = true;
			}
			else
			{
                this.lblColor.Visible = false;
			}
		}
		#endregion
		public MsgScreenItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This sends the stored index, which can be out of date after a Remove until DisplayEdit
		/// renumbers the rows.
		/// </summary>
		private void DeletePic_Click(object sender, EventArgs e)
		{
			((FrmMain)this.FindForm()).DeleteMessageScreen(_PanelIndex);
		}

		private void lblScreenName_Click(object sender, EventArgs e)
		{
			((FrmMain)this.FindForm()).MessageScreenChange(_PanelIndex);
			((FrmMain)this.FindForm()).ErrorDispForMsg();
		}
		//文字色 設定
		public void lblTxtColorChange(bool flg)
		{
			// True marks the row as an error in red, as set by ErrorDisp.
			if (flg)
			{
				lblScreenName.ForeColor = Color.Red;
			}
			else
			{          
				lblScreenName.ForeColor = Color.DimGray;
			}		
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// メモリの解放
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The timer is created in components, so disposing components here also stops and
			// releases it.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgScreenItem));
            this.DeletePic = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.lblScreenName = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DeletePic)).BeginInit();
            this.SuspendLayout();
            // 
            // DeletePic
            // 
            this.DeletePic.BackgroundImage = global::ZenteTra.Properties.Resources.ScreenDelete;
            this.DeletePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DeletePic.Location = new System.Drawing.Point(134, 0);
            this.DeletePic.Name = "DeletePic";
            this.DeletePic.Size = new System.Drawing.Size(19, 18);
            this.DeletePic.TabIndex = 13;
            this.DeletePic.TabStop = false;
            this.DeletePic.Visible = false;
            this.DeletePic.Click += new System.EventHandler(this.DeletePic_Click);
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblColor.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblColor.Location = new System.Drawing.Point(0, 0);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(8, 32);
            this.lblColor.TabIndex = 12;
            this.lblColor.Visible = false;
            // 
            // lblDown
            // 
            this.lblDown.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDown.ForeColor = System.Drawing.Color.DimGray;
            this.lblDown.Image = ((System.Drawing.Image)(resources.GetObject("lblDown.Image")));
            this.lblDown.Location = new System.Drawing.Point(114, 16);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(16, 16);
            this.lblDown.TabIndex = 9;
            this.lblDown.Visible = false;
            // 
            // lblUp
            // 
            this.lblUp.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUp.ForeColor = System.Drawing.Color.DimGray;
            this.lblUp.Image = ((System.Drawing.Image)(resources.GetObject("lblUp.Image")));
            this.lblUp.Location = new System.Drawing.Point(114, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(16, 16);
            this.lblUp.TabIndex = 10;
            this.lblUp.Visible = false;
            // 
            // lblScreenName
            // 
            this.lblScreenName.AutoEllipsis = true;
            this.lblScreenName.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblScreenName.ForeColor = System.Drawing.Color.DimGray;
            this.lblScreenName.Location = new System.Drawing.Point(14, 6);
            this.lblScreenName.Name = "lblScreenName";
            this.lblScreenName.Size = new System.Drawing.Size(96, 21);
            this.lblScreenName.TabIndex = 11;
            this.lblScreenName.Text = "label1";
            this.lblScreenName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScreenName.Click += new System.EventHandler(this.lblScreenName_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MsgScreenItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DeletePic);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblDown);
            this.Controls.Add(this.lblUp);
            this.Controls.Add(this.lblScreenName);
            this.Name = "MsgScreenItem";
            this.Size = new System.Drawing.Size(153, 32);
            this.Click += new System.EventHandler(this.MsgScreenItem_Click);
            this.MouseEnter += new System.EventHandler(this.MsgScreenItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MsgScreenItem_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.DeletePic)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox DeletePic;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Label lblDown;
		private System.Windows.Forms.Label lblUp;
		private System.Windows.Forms.Label lblScreenName;
		private System.Windows.Forms.Timer timer1;
	}
	#endregion
}
