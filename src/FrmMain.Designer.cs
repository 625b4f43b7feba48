namespace ZenteTra
{
	partial class FrmMain
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnRead = new System.Windows.Forms.Button();
			this.selColor = new ZenteTra.SelColor();
			this.lblStatus = new System.Windows.Forms.Label();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabScreen = new System.Windows.Forms.TabPage();
			this.lvScreen = new System.Windows.Forms.ListView();
			this.colScreen = new System.Windows.Forms.ColumnHeader();
			this.btnScreenDelete = new System.Windows.Forms.Button();
			this.lvTemplate = new System.Windows.Forms.ListView();
			this.imlTemplate = new System.Windows.Forms.ImageList(this.components);
			this.btnScreenAdd = new System.Windows.Forms.Button();
			this.pnlView = new System.Windows.Forms.Panel();
			this.pnlParts = new System.Windows.Forms.FlowLayoutPanel();
			this.tabMessage = new System.Windows.Forms.TabPage();
			this.msgSelect = new ZenteTra.MessageSelectPanel();
			this.btnMsgAdd = new System.Windows.Forms.Button();
			this.msgPnl = new ZenteTra.MessageScreenPnl();
			this.lblSummary = new System.Windows.Forms.Label();
			this.txtSummary = new System.Windows.Forms.TextBox();
			this.lblDetail = new System.Windows.Forms.Label();
			this.txtDetail = new System.Windows.Forms.TextBox();
			this.lblMsgType = new System.Windows.Forms.Label();
			this.cmbMsgType = new System.Windows.Forms.ComboBox();
			this.lblMsgSignal = new System.Windows.Forms.Label();
			this.btnMsgSignal = new C1.Win.C1Input.C1SplitButton();
			this.tabPreview = new System.Windows.Forms.TabPage();
			this.lblPreviewError = new System.Windows.Forms.Label();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblSignals = new System.Windows.Forms.Label();
			this.clbSignals = new System.Windows.Forms.CheckedListBox();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selColor)).BeginInit();
			this.tabMain.SuspendLayout();
			this.tabScreen.SuspendLayout();
			this.tabMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnMsgSignal)).BeginInit();
			this.tabPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.btnNew);
			this.pnlTop.Controls.Add(this.btnOpen);
			this.pnlTop.Controls.Add(this.btnSave);
			this.pnlTop.Controls.Add(this.btnRegister);
			this.pnlTop.Controls.Add(this.btnRead);
			this.pnlTop.Controls.Add(this.selColor);
			this.pnlTop.Controls.Add(this.lblStatus);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1410, 40);
			this.pnlTop.TabIndex = 0;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(6, 6);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(110, 28);
			this.btnNew.TabIndex = 0;
			this.btnNew.Tag = "41";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(122, 6);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(110, 28);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Tag = "42";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(238, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(110, 28);
			this.btnSave.TabIndex = 2;
			this.btnSave.Tag = "43";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(380, 6);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(170, 28);
			this.btnRegister.TabIndex = 3;
			this.btnRegister.Tag = "13";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnRead
			// 
			this.btnRead.Location = new System.Drawing.Point(556, 6);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(170, 28);
			this.btnRead.TabIndex = 4;
			this.btnRead.Tag = "14";
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// selColor
			// 
			this.selColor.Location = new System.Drawing.Point(746, 6);
			this.selColor.Name = "selColor";
			this.selColor.Size = new System.Drawing.Size(110, 28);
			this.selColor.TabIndex = 5;
			this.selColor.DropDownItemClicked += new C1.Win.C1Input.DropDownItemClickedEventHandler(this.selColor_DropDownItemClicked);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(870, 13);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 15);
			this.lblStatus.TabIndex = 6;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabScreen);
			this.tabMain.Controls.Add(this.tabMessage);
			this.tabMain.Controls.Add(this.tabPreview);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 40);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(1410, 800);
			this.tabMain.TabIndex = 1;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
			// 
			// tabScreen
			// 
			this.tabScreen.Controls.Add(this.lvScreen);
			this.tabScreen.Controls.Add(this.btnScreenDelete);
			this.tabScreen.Controls.Add(this.lvTemplate);
			this.tabScreen.Controls.Add(this.btnScreenAdd);
			this.tabScreen.Controls.Add(this.pnlView);
			this.tabScreen.Controls.Add(this.pnlParts);
			this.tabScreen.Location = new System.Drawing.Point(4, 24);
			this.tabScreen.Name = "tabScreen";
			this.tabScreen.Size = new System.Drawing.Size(1402, 772);
			this.tabScreen.TabIndex = 0;
			this.tabScreen.Tag = "6";
			// 
			// lvScreen
			// 
			this.lvScreen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colScreen});
			this.lvScreen.FullRowSelect = true;
			this.lvScreen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvScreen.HideSelection = false;
			this.lvScreen.Location = new System.Drawing.Point(6, 6);
			this.lvScreen.MultiSelect = false;
			this.lvScreen.Name = "lvScreen";
			this.lvScreen.Size = new System.Drawing.Size(180, 380);
			this.lvScreen.TabIndex = 0;
			this.lvScreen.View = System.Windows.Forms.View.Details;
			this.lvScreen.SelectedIndexChanged += new System.EventHandler(this.lvScreen_SelectedIndexChanged);
			// 
			// colScreen
			// 
			this.colScreen.Width = 170;
			// 
			// btnScreenDelete
			// 
			this.btnScreenDelete.Location = new System.Drawing.Point(6, 392);
			this.btnScreenDelete.Name = "btnScreenDelete";
			this.btnScreenDelete.Size = new System.Drawing.Size(180, 28);
			this.btnScreenDelete.TabIndex = 1;
			this.btnScreenDelete.Tag = "45";
			this.btnScreenDelete.Click += new System.EventHandler(this.btnScreenDelete_Click);
			// 
			// lvTemplate
			// 
			this.lvTemplate.HideSelection = false;
			this.lvTemplate.LargeImageList = this.imlTemplate;
			this.lvTemplate.Location = new System.Drawing.Point(6, 430);
			this.lvTemplate.MultiSelect = false;
			this.lvTemplate.Name = "lvTemplate";
			this.lvTemplate.Size = new System.Drawing.Size(180, 300);
			this.lvTemplate.TabIndex = 2;
			// 
			// imlTemplate
			// 
			this.imlTemplate.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imlTemplate.ImageSize = new System.Drawing.Size(120, 72);
			// 
			// btnScreenAdd
			// 
			this.btnScreenAdd.Location = new System.Drawing.Point(6, 736);
			this.btnScreenAdd.Name = "btnScreenAdd";
			this.btnScreenAdd.Size = new System.Drawing.Size(180, 28);
			this.btnScreenAdd.TabIndex = 3;
			this.btnScreenAdd.Tag = "44";
			this.btnScreenAdd.Click += new System.EventHandler(this.btnScreenAdd_Click);
			// 
			// pnlView
			// 
			this.pnlView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlView.Location = new System.Drawing.Point(192, 6);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(802, 482);
			this.pnlView.TabIndex = 4;
			// 
			// pnlParts
			// 
			this.pnlParts.AutoScroll = true;
			this.pnlParts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlParts.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlParts.Location = new System.Drawing.Point(1000, 6);
			this.pnlParts.Name = "pnlParts";
			this.pnlParts.Size = new System.Drawing.Size(400, 758);
			this.pnlParts.TabIndex = 5;
			this.pnlParts.WrapContents = false;
			// 
			// tabMessage
			// 
			this.tabMessage.Controls.Add(this.msgSelect);
			this.tabMessage.Controls.Add(this.btnMsgAdd);
			this.tabMessage.Controls.Add(this.msgPnl);
			this.tabMessage.Controls.Add(this.lblSummary);
			this.tabMessage.Controls.Add(this.txtSummary);
			this.tabMessage.Controls.Add(this.lblDetail);
			this.tabMessage.Controls.Add(this.txtDetail);
			this.tabMessage.Controls.Add(this.lblMsgType);
			this.tabMessage.Controls.Add(this.cmbMsgType);
			this.tabMessage.Controls.Add(this.lblMsgSignal);
			this.tabMessage.Controls.Add(this.btnMsgSignal);
			this.tabMessage.Location = new System.Drawing.Point(4, 24);
			this.tabMessage.Name = "tabMessage";
			this.tabMessage.Size = new System.Drawing.Size(1402, 772);
			this.tabMessage.TabIndex = 1;
			this.tabMessage.Tag = "1033";
			// 
			// msgSelect
			// 
			this.msgSelect.Location = new System.Drawing.Point(6, 6);
			this.msgSelect.Name = "msgSelect";
			this.msgSelect.Size = new System.Drawing.Size(167, 455);
			this.msgSelect.TabIndex = 0;
			// 
			// btnMsgAdd
			// 
			this.btnMsgAdd.Location = new System.Drawing.Point(6, 467);
			this.btnMsgAdd.Name = "btnMsgAdd";
			this.btnMsgAdd.Size = new System.Drawing.Size(167, 28);
			this.btnMsgAdd.TabIndex = 1;
			this.btnMsgAdd.Tag = "46";
			this.btnMsgAdd.Click += new System.EventHandler(this.btnMsgAdd_Click);
			// 
			// msgPnl
			// 
			this.msgPnl.Location = new System.Drawing.Point(180, 6);
			this.msgPnl.Name = "msgPnl";
			this.msgPnl.Size = new System.Drawing.Size(671, 424);
			this.msgPnl.TabIndex = 2;
			// 
			// lblSummary
			// 
			this.lblSummary.AutoSize = true;
			this.lblSummary.Location = new System.Drawing.Point(860, 6);
			this.lblSummary.Name = "lblSummary";
			this.lblSummary.Tag = "1014";
			// 
			// txtSummary
			// 
			this.txtSummary.Location = new System.Drawing.Point(860, 26);
			this.txtSummary.Name = "txtSummary";
			this.txtSummary.Size = new System.Drawing.Size(320, 22);
			this.txtSummary.TabIndex = 3;
			this.txtSummary.TextChanged += new System.EventHandler(this.txtSummary_TextChanged);
			// 
			// lblDetail
			// 
			this.lblDetail.AutoSize = true;
			this.lblDetail.Location = new System.Drawing.Point(860, 56);
			this.lblDetail.Name = "lblDetail";
			this.lblDetail.Tag = "1015";
			// 
			// txtDetail
			// 
			this.txtDetail.AcceptsReturn = true;
			this.txtDetail.Location = new System.Drawing.Point(860, 76);
			this.txtDetail.Multiline = true;
			this.txtDetail.Name = "txtDetail";
			this.txtDetail.Size = new System.Drawing.Size(320, 120);
			this.txtDetail.TabIndex = 4;
			this.txtDetail.TextChanged += new System.EventHandler(this.txtDetail_TextChanged);
			// 
			// lblMsgType
			// 
			this.lblMsgType.AutoSize = true;
			this.lblMsgType.Location = new System.Drawing.Point(860, 206);
			this.lblMsgType.Name = "lblMsgType";
			this.lblMsgType.Tag = "47";
			// 
			// cmbMsgType
			// 
			this.cmbMsgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMsgType.Location = new System.Drawing.Point(860, 226);
			this.cmbMsgType.Name = "cmbMsgType";
			this.cmbMsgType.Size = new System.Drawing.Size(200, 23);
			this.cmbMsgType.TabIndex = 5;
			this.cmbMsgType.SelectedIndexChanged += new System.EventHandler(this.cmbMsgType_SelectedIndexChanged);
			// 
			// lblMsgSignal
			// 
			this.lblMsgSignal.AutoSize = true;
			this.lblMsgSignal.Location = new System.Drawing.Point(860, 258);
			this.lblMsgSignal.Name = "lblMsgSignal";
			this.lblMsgSignal.Tag = "48";
			// 
			// btnMsgSignal
			// 
			this.btnMsgSignal.Location = new System.Drawing.Point(860, 278);
			this.btnMsgSignal.Name = "btnMsgSignal";
			this.btnMsgSignal.Size = new System.Drawing.Size(200, 26);
			this.btnMsgSignal.TabIndex = 6;
			this.btnMsgSignal.DropDownItemClicked += new C1.Win.C1Input.DropDownItemClickedEventHandler(this.btnMsgSignal_DropDownItemClicked);
			// 
			// tabPreview
			// 
			this.tabPreview.Controls.Add(this.lblPreviewError);
			this.tabPreview.Controls.Add(this.pnlPreview);
			this.tabPreview.Controls.Add(this.lblSignals);
			this.tabPreview.Controls.Add(this.clbSignals);
			this.tabPreview.Location = new System.Drawing.Point(4, 24);
			this.tabPreview.Name = "tabPreview";
			this.tabPreview.Size = new System.Drawing.Size(1402, 772);
			this.tabPreview.TabIndex = 2;
			this.tabPreview.Tag = "7";
			// 
			// lblPreviewError
			// 
			this.lblPreviewError.ForeColor = System.Drawing.Color.Red;
			this.lblPreviewError.Location = new System.Drawing.Point(6, 6);
			this.lblPreviewError.Name = "lblPreviewError";
			this.lblPreviewError.Size = new System.Drawing.Size(802, 40);
			this.lblPreviewError.Tag = "1016";
			this.lblPreviewError.Visible = false;
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.Location = new System.Drawing.Point(6, 6);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(802, 482);
			this.pnlPreview.TabIndex = 0;
			// 
			// lblSignals
			// 
			this.lblSignals.AutoSize = true;
			this.lblSignals.Location = new System.Drawing.Point(820, 6);
			this.lblSignals.Name = "lblSignals";
			this.lblSignals.Tag = "49";
			// 
			// clbSignals
			// 
			this.clbSignals.CheckOnClick = true;
			this.clbSignals.Location = new System.Drawing.Point(820, 26);
			this.clbSignals.Name = "clbSignals";
			this.clbSignals.Size = new System.Drawing.Size(220, 460);
			this.clbSignals.TabIndex = 1;
			this.clbSignals.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSignals_ItemCheck);
			// 
			// FrmMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1410, 840);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.pnlTop);
			this.Name = "FrmMain";
			this.Text = "ZenteTra";
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.selColor)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.tabScreen.ResumeLayout(false);
			this.tabMessage.ResumeLayout(false);
			this.tabMessage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnMsgSignal)).EndInit();
			this.tabPreview.ResumeLayout(false);
			this.tabPreview.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnRead;
		internal ZenteTra.SelColor selColor;
		internal System.Windows.Forms.Label lblStatus;
		internal System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabScreen;
		internal System.Windows.Forms.ListView lvScreen;
		private System.Windows.Forms.ColumnHeader colScreen;
		private System.Windows.Forms.Button btnScreenDelete;
		internal System.Windows.Forms.ListView lvTemplate;
		private System.Windows.Forms.ImageList imlTemplate;
		private System.Windows.Forms.Button btnScreenAdd;
		internal System.Windows.Forms.Panel pnlView;
		internal System.Windows.Forms.FlowLayoutPanel pnlParts;
		private System.Windows.Forms.TabPage tabMessage;
		internal ZenteTra.MessageSelectPanel msgSelect;
		private System.Windows.Forms.Button btnMsgAdd;
		internal ZenteTra.MessageScreenPnl msgPnl;
		private System.Windows.Forms.Label lblSummary;
		internal System.Windows.Forms.TextBox txtSummary;
		private System.Windows.Forms.Label lblDetail;
		internal System.Windows.Forms.TextBox txtDetail;
		private System.Windows.Forms.Label lblMsgType;
		internal System.Windows.Forms.ComboBox cmbMsgType;
		private System.Windows.Forms.Label lblMsgSignal;
		internal C1.Win.C1Input.C1SplitButton btnMsgSignal;
		private System.Windows.Forms.TabPage tabPreview;
		internal System.Windows.Forms.Label lblPreviewError;
		internal System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Label lblSignals;
		internal System.Windows.Forms.CheckedListBox clbSignals;
	}
}
