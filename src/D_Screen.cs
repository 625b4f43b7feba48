/*
 * Shows one message box: a shared background image, an indicator image picked by index, a title
 * label and a detail label, styled from a table of message box types. MessageScreenPnl wraps one
 * MessageScreen, forwards its setters to it and keeps it centered as the panel is resized. The
 * expected order is to load the type table and images first (DefPrint or Default), then TextsIn
 * followed by SettingIn, as MsgTextIn does. SettingIn looks up the type table by the ID that
 * TextsIn has just set. If ID is set before MsgKindPic, the indicator image is left unchanged,
 * because the ID setter skips the image while the picture set is null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace ZenteTra
{
	/// <summary>
	/// メッセージ画面
	/// </summary>
	public class MessageScreen : System.Windows.Forms.UserControl
	{
		#region 初期設定
		/// <summary>
		/// ビット色
		/// </summary>
		private HmiMsgBoxTypes _MsgBoxTypes;
        /// <summary>
        /// メッセージ個別画像
        /// </summary>
        private MsgKindPic _MsgKindPic;
        /// <summary>
        /// メッセージ共通画像
        /// </summary>
        private MsgBasePic _MsgBasePic;
        /// <summary>
        /// This index is shared by the indicator image list and the type table. Writing the field
        /// directly skips the image update that the ID setter performs.
        /// </summary>
        public int _MessageID;
		
		#region プロパティ
        /// <summary>
        /// ビット色
        /// </summary>
        public HmiMsgBoxTypes MsgBoxTypes
        {
            set { this._MsgBoxTypes = value; }
        }
        /// <summary>
        /// メッセージ個別画像
        /// </summary>
		public MsgKindPic MsgKindPic
        {
            set { this._MsgKindPic = value; }
        }
		/// <summary>
        /// メッセージ共通画像
        /// </summary>
        public MsgBasePic MsgBasePic
        {
            set { 
                this._MsgBasePic = value;
                // The background always uses the image at index 0 of the shared set.
                BasePic.BackgroundImage = this._MsgBasePic.Images[0];               // 表示
            }
        }
		/// <summary>
        /// 表示ビット
        /// </summary>
        public int ID
        {
            get { return this._MessageID; }
            set {
                this._MessageID = value;
                // The image only changes once a picture set is present. The designer in
                // MessageScreenPnl sets ID = 0 before any set exists, so that call only stores the
                // number.
                if (_MsgKindPic != null) {
                    imgLight.BackgroundImage = this._MsgKindPic.Images[this._MessageID];    // 表示
                }
            }
        }
		/// <summary>
        /// 見出し
        /// </summary>
        public string Title
        {
            set { this.lblTitle.Text = value; }
        }
		/// <summary>
        /// Message
        /// </summary>
        public string Message1
        {
        	set { this.lblMessage1.Text = value; }
        }
		#endregion
		///<summary>
		///コンストラクタ
		///</summary>
		public MessageScreen()
		{
			InitializeComponent();

		}
		/// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageScreen_Load(object sender, EventArgs e)
        {
            // Moving the labels and the indicator onto BasePic makes their Transparent backgrounds
            // show the picture. Their locations stay valid because BasePic is docked to fill the
            // control from (0, 0).
            this.lblTitle.Parent = this.BasePic;
            this.lblMessage1.Parent = this.BasePic;
            this.imgLight.Parent = this.BasePic;
        }
		/// <summary>
		/// テキスト変更
		/// </summary>
		/// <param name="hmiMsg">変更ＯＢＪ</param>
		public void TextsIn(HmiMsg hmiMsg)
		{
			this.lblTitle.Text = hmiMsg.Summary ;
			this.lblMessage1.Text = hmiMsg.Detail;
			// ID is set last, so both the indicator image and SettingIn's lookup use the new
			// message's type.
			this.ID = hmiMsg.MsgBoxType;
		}
        /// <summary>
        /// リストから
        /// </summary>
        /// <param name="hmi"></param>
        /// <param name="data"></param>
        public void DefPrint(HmiData hmi, ReadPartsData data)
        {
            // These setters only store references (the base picture also displays at once).
            // SettingIn must still run to apply fonts and colors.
            this.MsgBoxTypes = hmi.MsgBox.MsgBoxTypes;        
            this.MsgKindPic = data.MsgKindGet().MsgKindPic;
            this.MsgBasePic = data.MsgBaseGet().MsgBasePic;
        }
		#endregion
		/// <summary>
		/// 設定の処理
		/// </summary>
		public void SettingIn()
		{
			//Labelの自動大きさ調整機能をOFF
			this.lblMessage1.AutoSize = false;
			//サマリ文字の設定
			TextAlignment lblTitleAlignment = new TextAlignment();
			ColorCode lblTitleColor = new ColorCode();
			
			// The type table is read at the current ID, so the table and the ID must both be set
			// before this runs.
			lblTitleAlignment.Position = this._MsgBoxTypes[this._MessageID].SummaryPosition;
			this.lblTitle.TextAlign = lblTitleAlignment.Setting();
            // The font size is the configured string parsed and reduced by 5, so "20" gives 15
            // points. A non-numeric string throws FormatException, and a value of 5 or less gives
            // a non-positive size, which the Font constructor rejects with ArgumentException.
            this.lblTitle.Font = new Font(SystemFonts.DefaultFont.Name, Convert.ToSingle(int.Parse(this._MsgBoxTypes[this._MessageID].SummaryFontSize) - 5));
			lblTitleColor.Code = this._MsgBoxTypes[this._MessageID].SummaryFontColore;
			this.lblTitle.ForeColor = lblTitleColor.ColorGet();

			//詳細文字の設定
			TextAlignment lblMessage1Alignment = new TextAlignment();
			ColorCode lblMessage1Color = new ColorCode();
			
			lblMessage1Alignment.Position = this._MsgBoxTypes[this._MessageID].DetailPosition;
			this.lblMessage1.TextAlign = lblMessage1Alignment.Setting();
            this.lblMessage1.Font = new Font(SystemFonts.DefaultFont.Name, Convert.ToSingle(int.Parse(this._MsgBoxTypes[this._MessageID].DetailFontSize) - 5));
			lblMessage1Color.Code = this._MsgBoxTypes[this._MessageID].DetailFontColore;
			this.lblMessage1.ForeColor = lblMessage1Color.ColorGet();

			//Labelの自動大きさ調整機能をON
			this.lblMessage1.AutoSize = true;
		}

		#region Resource

        /// <summary>
        /// メモリの解放
        /// </summary>
        public void FreeResources()
        {
            // The loop runs backward because disposing a child removes it from Controls and shifts
            // the later indices. A forward loop would skip every other control.
            for (int i = this.Controls.Count - 1; 0 <= i; i--)
            {
                this.Controls[i].Dispose();
            }
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// BasePic fills the control and is added last, so it sits behind the other controls until
        /// the Load handler moves them onto it.
        /// </summary>
        private void InitializeComponent()
        {
            this.BasePic = new System.Windows.Forms.PictureBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imgLight = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.BasePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLight)).BeginInit();
            this.SuspendLayout();
            // 
            // BasePic
            // 
            this.BasePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BasePic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BasePic.Location = new System.Drawing.Point(0, 0);
            this.BasePic.Name = "BasePic";
            this.BasePic.Size = new System.Drawing.Size(548, 356);
            this.BasePic.TabIndex = 0;
            this.BasePic.TabStop = false;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblMessage1.Location = new System.Drawing.Point(76, 95);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(41, 14);
            this.lblMessage1.TabIndex = 9;
            this.lblMessage1.Text = "label1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 15F);
            this.lblTitle.Location = new System.Drawing.Point(112, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(344, 84);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "label1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgLight
            // 
            this.imgLight.BackColor = System.Drawing.Color.Transparent;
            this.imgLight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.imgLight.Location = new System.Drawing.Point(24, 16);
            this.imgLight.Name = "imgLight";
            this.imgLight.Size = new System.Drawing.Size(60, 60);
            this.imgLight.TabIndex = 7;
            this.imgLight.TabStop = false;
            // 
			// Screen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.imgLight);
			this.Controls.Add(this.BasePic);
            this.Name = "MessageScreen";
            this.Size = new System.Drawing.Size(548, 356);
            this.Load += new System.EventHandler(this.MessageScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BasePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox BasePic;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox imgLight;

    }

    #region MessageScreenPanel

    /// <summary>
    /// メッセージ画面
    /// </summary>
    public class MessageScreenPnl : System.Windows.Forms.UserControl
    {
        #region プロパティ
        /// <summary>
        /// ビット色
        /// </summary>
        public HmiMsgBoxTypes MsgBoxTypes
        {
            set { this.messageScreen.MsgBoxTypes = value; }
        }
        /// <summary>
        /// メッセージ個別画像
        /// </summary>
        public MsgKindPic MsgKindPic
        {
            set { this.messageScreen.MsgKindPic = value; }
        }
        /// <summary>
        /// メッセージ共通画像
        /// </summary>
        public MsgBasePic MsgBasePic
        {
            set { this.messageScreen.MsgBasePic = value; }
        }
        /// <summary>
        /// 画面の可視反転
        /// </summary>
        public bool MsgVisible
        {
            set
            {
            // This only toggles the inner screen. The panel itself stays visible.
            this.messageScreen.Visible = value;
            }
        }
        /// <summary>
        /// 見出し
        /// </summary>
        public string Title
        {
            set { this.messageScreen.Title = value; }

        }
        /// <summary>
        /// Message
        /// </summary>
        public string Message1
        {
            set { this.messageScreen.Message1 = value; }
        }
        /// <summary>
        /// 表示ビット
        /// </summary>
        public int ID
        {
            set { this.messageScreen.ID = value; }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageScreenPnl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 部品の読み込み
        /// </summary>
        public void Default(HmiData hmi, ReadPartsData data)
        {
            this.MsgBoxTypes = hmi.MsgBox.MsgBoxTypes;
            this.MsgKindPic = data.MsgKindGet().MsgKindPic;
            this.MsgBasePic = data.MsgBaseGet().MsgBasePic;
            // The screen starts hidden after loading, and callers show it through MsgVisible.
            this.messageScreen.Visible = false;
        }
        /// <summary>
        /// Text 変更
        /// </summary>
        /// <param name="msg"></param>
        public void MsgTextIn(HmiMsg msg)
        {
            // The order matters: TextsIn sets the ID that SettingIn uses to pick styles from the
            // type table.
            this.messageScreen.TextsIn(msg);
            this.messageScreen.SettingIn();
        }
        private void MessageScreenPnl_SizeChanged(object sender, EventArgs e)
        {
            // AutoScroll is turned off while the child moves and turned back on afterwards, so the
            // scroll range is recomputed from the new location.
            this.AutoScroll = false;
            this.SuspendLayout();

            int HalfHeight = this.Height / 2;
            int HalfWidth = this.Width / 2;

            // This centers the screen and subtracts the current scroll offset. For example, a
            // 671x424 panel with a 548x356 screen gives X = 335 - 274 = 61 and Y = 212 - 178 = 34,
            // which matches the designer location.
            int PointY = HalfHeight - messageScreen.Height / 2 - this.VerticalScroll.Value;
            int PointX = HalfWidth - this.messageScreen.Width / 2 - this.HorizontalScroll.Value;

            // When the panel is smaller than the screen, the position is clamped to the top-left
            // corner. For example, a height of 300 gives 150 - 178 = -28, which becomes 0, so the
            // screen can be scrolled to instead of being cut off.
            if (PointY < 0) { PointY = 0; }
            if (PointX < 0) { PointX = 0; }

            this.messageScreen.Location = new Point(PointX, PointY);

            this.ResumeLayout();
            this.AutoScroll = true;

        }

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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.messageScreen = new ZenteTra.MessageScreen();
            this.SuspendLayout();
            // 
            // messageScreen
            // 
            this.messageScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.messageScreen.ID = 0;
            this.messageScreen.Location = new System.Drawing.Point(61, 34);
            this.messageScreen.Name = "messageScreen";
            this.messageScreen.Size = new System.Drawing.Size(548, 356);
            this.messageScreen.TabIndex = 0;
            // 
            // MessageScreenPnl
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.messageScreen);
            this.Name = "MessageScreenPnl";
            this.Size = new System.Drawing.Size(671, 424);
            this.SizeChanged += new System.EventHandler(this.MessageScreenPnl_SizeChanged);
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private ZenteTra.MessageScreen messageScreen;
        #endregion
    }
    #endregion
}
