/*
 * A Windows Forms editor window that keeps one HmiData in _HmiData and keeps the screen list, the
 * part setting rows, the message panel and the preview in step with it. StartUp reads the
 * settings, the language text, the images and the color templates, then builds new data from the
 * template of the configured color. DataIn is where new, opened, recolored and read-back data all
 * enter, and it rebuilds every view from that data. Row and message edits write straight into the
 * objects of _HmiData and then redraw the views they affect. The preview runs on two dictionaries
 * of signal states. Register zips the data and sends the files that InfoCheck says differ over
 * USB, while ReadBack receives the zip in 51-byte packets and loads it through DataIn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace ZenteTra
{
	/// <summary>
	/// メイン画面: 画面とメッセージの編集、プレビュー、コントローラへの登録と読込み
	/// </summary>
	public partial class FrmMain : Form
	{
		#region 初期設定
		/// <summary>現在の言語の文字 (LangMsg の番号とコントロールの Tag で引きます)</summary>
		public static string[] m_NowLangage = new string[(int)LangMsg.Color.Num];

		/// <summary>メッセージの詳細の最大行数</summary>
		private const int DETAIL_LINE_MAX = 6;

		/// <summary>
		/// Read in StartUp and written back when the form closes; ColorNum is changed by
		/// ColorChange, so NewData and the next start use the last chosen color.
		/// </summary>
		private iniRead _IniRead = new iniRead();
		private LangMsg _LangMsg = new LangMsg();
		/// <summary>
		/// Supplies the part, arrow, home, alert, frame and base images and the color templates;
		/// TempGet().Templates is indexed by color number.
		/// </summary>
		private ReadPartsData _ReadPartsData = new ReadPartsData();
		/// <summary>
		/// One slot per color path; StartUp fills slot i with the template images of color i, and
		/// DataIn reads only index [0] of a slot.
		/// </summary>
		private TempImages _TempImages = new TempImages(DataPath.ColorPaths.Length);

		/// <summary>編集中のデータ</summary>
		private HmiData _HmiData = new HmiData();

		/// <summary>選択中の画面、プレビュー中の画面、選択中のメッセージ (なしは -1)</summary>
		private int _ScreenIndex = -1;
		/// <summary>
		/// Kept apart from _ScreenIndex because the preview's arrow, home and jump controls move to
		/// other screens without changing the screen selected for editing; ScreenChange sets both.
		/// </summary>
		private int _PreviewIndex = -1;
		/// <summary>
		/// Holds -1 when there are no messages; every handler that writes into Msgs checks it
		/// first.
		/// </summary>
		private int _MsgIndex = -1;

		/// <summary>メッセージの欄を表示中 (編集を戻さない)</summary>
		private bool _MsgLoading;

		/// <summary>設定行とそのパーツ、選択中の設定行</summary>
		private Dictionary<CtrlPartsSet, HmiPart> _RowParts = new Dictionary<CtrlPartsSet, HmiPart>();
		/// <summary>
		/// The row that last got focus, or null after the rows are rebuilt; RowsColorSet highlights
		/// it.
		/// </summary>
		private CtrlPartsSet _SelectRow;

		/// <summary>プレビューの信号 (TP.IN とコントローラの信号)</summary>
		private Dictionary<string, bool> _TpStates = Common.PreViewList_Toggle();
		/// <summary>
		/// The keys of _CtrlStates become the items of clbSignals. Lamps of kind Lump read these
		/// controller states, while other lamps read _TpStates, which the preview buttons change.
		/// </summary>
		private Dictionary<string, bool> _CtrlStates = Common.PreViewList();

		/// <summary>編集中のデータ</summary>
		public HmiData HmiData { get { return _HmiData; } }

		/// <summary>編集中のデータの色のテンプレート</summary>
		private HmiData Template { get { return _ReadPartsData.TempGet().Templates[_HmiData.HmiColor.ColorNo]; } }

		/// <summary>メッセージ (先頭の言語)</summary>
		private HmiMsgs Msgs { get { return _HmiData.MsgBox.MsgLists[0].Msgs; } }

		public FrmMain()
		{
			// msgSelect calls these handlers for each item's up and down buttons, and the handlers
			// read the item's index from the sender's parent.
			InitializeComponent();
			msgSelect.UpEvent = MsgUp_Click;
			msgSelect.DownEvent = MsgDown_Click;
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			// The language text is already loaded when StartUp fails at the image step, so the
			// message below has its text.
			if (!StartUp())
			{
				MessageBox.Show(m_NowLangage[(int)LangMsg.No.画面テンプレートXMLの読込に失敗しました]);
				Close();
			}
		}

		private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// This saves the settings, including a ColorNum that ColorChange may have changed.
			_IniRead.WriteIni();
		}

		/// <summary>
		/// 起動: 設定、言語、画像とテンプレートを読み、設定の色のテンプレートから新規データを作ります。
		/// 画像かテンプレートが読めなければ false
		/// </summary>
		public bool StartUp()
		{
			// ZenteTra.ini がなければ初期値のまま
			_IniRead.ReadIni();
			// The language text must be in m_NowLangage before LangChange runs and before any
			// message can be shown.
			LanguageRead(_IniRead.LanguageName);
			_LangMsg.LangChange(this);

			// If the part images fail to load, StartUp stops and the load handler closes the form.
			if (!_ReadPartsData.ImageSet())
			{
				return false;
			}
			for (int i = 0; i < DataPath.ColorPaths.Length; i++)
			{
				// Each color gets a one-element folder array, which is why DataIn reads
				// FileNames(color)[0] and Tempimages(color)[0].
				_TempImages.ImageSet(i, new string[] { DataPath.AppProgramFiles + DataPath.ScreenPath + DataPath.TempImagePath + DataPath.ColorPaths[i] });
			}

			// 色の名前 (EditXMLPass.DisplayPaths の順)
			selColor.DataIn(new string[] { m_NowLangage[(int)LangMsg.Color.Blue], m_NowLangage[(int)LangMsg.Color.Black], m_NowLangage[(int)LangMsg.Color.White] });
			// Fills the signal drop-down used for messages; the item clicked is turned back into a
			// signal by CtrlLumpSet.SfogIdGet.
			Common.SetCtrlDropDownItem(btnMsgSignal);
			// The items keep the dictionary's key order, and clbSignals_ItemCheck uses each item's
			// text as the key.
			clbSignals.Items.AddRange(_CtrlStates.Keys.ToArray());

			// This runs last because DataIn needs the color items, the signal lists and the images
			// filled above.
			NewData();
			return true;
		}

		/// <summary>言語ファイル (番号 TAB 文字) を m_NowLangage に読みます</summary>
		private void LanguageRead(string language)
		{
			// The path is the program folder, then the language folder, then the language name
			// from the ini, then the file name and extension.
			string file = DataPath.AppProgramFiles + LanguagePass.LanguageFolder + language + LanguagePass.FileName + LanguagePass.Extension;
			// Each line is "number TAB text". Lines that do not have exactly two fields, or whose
			// first field is not an integer, are skipped. A later line with the same number
			// overwrites an earlier one. The number must be below the fixed array length,
			// LangMsg.Color.Num.
			foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
			{
				string[] words = line.Split('\t');
				int no;
				if (words.Length == 2 && int.TryParse(words[0], out no))
				{
					m_NowLangage[no] = words[1];
				}
			}
		}

		/// <summary>新規作成: 設定の色のテンプレートから</summary>
		public void NewData()
		{
			// The color comes from the ini, not from the current data, so New after ColorChange
			// keeps the chosen color.
			HmiData template = _ReadPartsData.TempGet().Templates[_IniRead.ColorNum];
			// The template object is not installed itself; a new HmiData is built from it by Copy
			// and then New.
			HmiData hmiData = new HmiData();
			hmiData.Copy(template);
			hmiData.New(template);
			DataIn(hmiData);
		}

		/// <summary>データを編集中にして、画面とメッセージを表示します</summary>
		private void DataIn(HmiData hmiData)
		{
			// Every view below is rebuilt from the new reference, so no old row, preview or
			// message item keeps pointing at the old data.
			_HmiData = hmiData;
			// selColor items were added in color-number order, so ColorNo indexes them directly.
			selColor.Text = selColor.Items[_HmiData.HmiColor.ColorNo].Text;

			// テンプレートの画像
			lvTemplate.Items.Clear();
			imlTemplate.Images.Clear();
			int color = _HmiData.HmiColor.ColorNo;
			// List item i uses image i of imlTemplate, and its Name holds the template screen id
			// that ScreenAdd looks up.
			for (int i = 0; i < _TempImages.FileNames(color)[0].Length; i++)
			{
				string realBaseId = _TempImages.FileNames(color)[0][i];
				imlTemplate.Images.Add(_TempImages.Tempimages(color)[0][i]);
				ListViewItem item = lvTemplate.Items.Add(Template.CommentGet(realBaseId), i);
				item.Name = realBaseId;
			}

			// The list must be filled before ScreenChange, because ScreenChange selects
			// lvScreen.Items[index]; with no screens, -1 clears the view, the rows and the
			// preview.
			ScreenListDisp();
			ScreenChange(_HmiData.Bases.Count > 0 ? 0 : -1);

			// メッセージ
			msgPnl.Default(_HmiData, _ReadPartsData);
			cmbMsgType.Items.Clear();
			// The items are in MsgBoxTypes order, so the combo's SelectedIndex equals
			// HmiMsg.MsgBoxType.
			cmbMsgType.Items.AddRange(_HmiData.MsgBox.MsgBoxTypes.Select(t => t.BaseId).ToArray());
			msgSelect.Clear();
			for (int i = 0; i < Msgs.Count; i++)
			{
				// Items are numbered from 1, so message 0 is shown as 1.
				msgSelect.DisplayAdd(Msgs[i], i + 1);
			}
			// Selects the first message, or with none, -1 disables the fields.
			MessageScreenChange(Msgs.Count > 0 ? 0 : -1);
			ErrorDispForMsg();
		}
		#endregion

		#region ファイル
		private void btnNew_Click(object sender, EventArgs e)
		{
			// Only OK replaces the data with new data built from the template.
			if (MessageBox.Show(m_NowLangage[(int)LangMsg.No.設定中のデータは破棄されます], Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				NewData();
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			OpenFile openFile = new OpenFile();
			// The && short-circuit calls DataOpen only when a file was chosen, and shows the error
			// only when opening fails.
			if (openFile.FileSelect_XML() && !DataOpen(openFile._FileName))
			{
				MessageBox.Show(m_NowLangage[(int)LangMsg.No.有効なファイルではありません]);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.Filter = FileFilter._D_FILTER_XML;
				if (sfd.ShowDialog() != DialogResult.OK) return;

				// The result of the write picks which message is shown.
				LangMsg.No result = DataSave(sfd.FileName) ? LangMsg.No.保存を完了しました : LangMsg.No.保存に失敗しました;
				MessageBox.Show(m_NowLangage[(int)result]);
			}
		}

		private void selColor_DropDownItemClicked(object sender, DropDownItemClickedEventArgs e)
		{
			// The item index is the color number, because the items were added in that order.
			ColorChange(selColor.Items.IndexOf(e.ClickedItem));
		}

		/// <summary>色を変えます: 画面とメッセージはそのまま、その色のテンプレートに合わせます</summary>
		public void ColorChange(int color)
		{
			_IniRead.ColorNum = color;
			// ColorChage on the target color's template returns the data that DataIn installs; the
			// ini color is stored first so NewData follows it.
			DataIn(_ReadPartsData.TempGet().Templates[color].ColorChage(_HmiData));
		}

		/// <summary>HmiData.xml を開きます。読めなければ false で、今のデータのまま</summary>
		public bool DataOpen(string path)
		{
			HmiData hmiData;
			try
			{
				// A file that does not deserialize as HmiData surfaces as
				// InvalidOperationException, and false is returned with _HmiData unchanged; DataIn
				// runs only after a successful read.
				using (StreamReader sr = new StreamReader(path))
				{
					hmiData = HmiDataXmlSerializer.DeserializeHmiData(sr);
				}
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			DataIn(hmiData);
			return true;
		}

		/// <summary>HmiData.xml に保存します</summary>
		public bool DataSave(string path)
		{
			// The data is serialized to memory and the bytes are handed to FileWrite.Write, whose
			// result is returned.
			using (MemoryStream ms = HmiDataXmlSerializer.SerializeHmiData(_HmiData))
			{
				return FileWrite.Write(path, ms.ToArray());
			}
		}
		#endregion

		#region 画面
		/// <summary>画面一覧 ("番号 名前")</summary>
		private void ScreenListDisp()
		{
			lvScreen.Items.Clear();
			// Each comment is the "number name" text that ScreenAdd builds.
			foreach (string comment in _HmiData.Bases.CommentsGet())
			{
				lvScreen.Items.Add(comment);
			}
			ScreenErrorDisp();
		}

		/// <summary>エラーの画面を赤くします</summary>
		private void ScreenErrorDisp()
		{
			// Errors is indexed like lvScreen.Items: red marks a screen with an error, DimGray the
			// others.
			ErrorScreen errorScreen = _HmiData.Bases.Error();
			for (int i = 0; i < errorScreen.Errors.Length; i++)
			{
				lvScreen.Items[i].ForeColor = errorScreen.Errors[i] ? Color.Red : Color.DimGray;
			}
		}

		private void lvScreen_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty selection, as when clicking a blank area, and a reselect of the current
			// screen are ignored. Because ScreenChange sets _ScreenIndex before setting Selected,
			// the event that Selected raises ends here and does not loop.
			if (lvScreen.SelectedIndices.Count > 0 && lvScreen.SelectedIndices[0] != _ScreenIndex)
			{
				ScreenChange(lvScreen.SelectedIndices[0]);
			}
		}

		private void btnScreenAdd_Click(object sender, EventArgs e)
		{
			// The Name of the template item holds the template screen id.
			if (lvTemplate.SelectedItems.Count == 0) return;

			if (!ScreenAdd(lvTemplate.SelectedItems[0].Name))
			{
				MessageBox.Show(m_NowLangage[(int)LangMsg.No.登録できる画面数は最大] + Common.DISPLAY_MAX_NUM + m_NowLangage[(int)LangMsg.No.画面です]);
			}
		}

		private void btnScreenDelete_Click(object sender, EventArgs e)
		{
			if (_ScreenIndex >= 0)
			{
				ScreenDelete(_ScreenIndex);
			}
		}

		/// <summary>テンプレートの画面をコピーして追加します。画面数が最大なら false</summary>
		public bool ScreenAdd(string realBaseId)
		{
			// Screens are limited to Common.DISPLAY_MAX_NUM; the caller shows the limit on false.
			if (_HmiData.Bases.Count >= Common.DISPLAY_MAX_NUM)
			{
				return false;
			}
			HmiData template = Template;
			// The new screen is a copy of the template screen, so later edits do not go into the
			// template.
			HmiBase hmiBase = template.Bases[template.IndexGet(realBaseId)].CopyObject();

			// ほかの画面にない Id
			int id = 1;
			int index;
			while (_HmiData.Bases.MatchId_Index(id.ToString(), out index))
			{
				id++;
			}
			hmiBase.Id = id.ToString();
			// The number prefix is the new count. Example: with two screens, the new comment is "3
			// " plus the template name.
			hmiBase.Comment = (_HmiData.Bases.Count + 1).ToString() + " " + template.CommentGet(realBaseId);
			_HmiData.Bases.Add(hmiBase);

			ScreenListDisp();
			// The new screen is the last one and becomes the selection.
			ScreenChange(_HmiData.Bases.Count - 1);
			return true;
		}

		/// <summary>画面を削除します (その画面へのジャンプも消えます)</summary>
		public void ScreenDelete(int index)
		{
			// Jumps that pointed to the removed screen are also handled by RemoveAndJumpDef, so no
			// navigation keeps a stale target.
			_HmiData.Bases.RemoveAndJumpDef(index);
			_HmiData.Bases.CommentNoSort();

			ScreenListDisp();
			// This selects the screen that moved into the gap, or the new last one. Example: with
			// three screens, deleting index 2 leaves two and selects min(2, 1) = 1; deleting the
			// only screen gives -1.
			ScreenChange(Math.Min(index, _HmiData.Bases.Count - 1));
		}

		/// <summary>画面を選択: 画面表示、設定行とプレビュー</summary>
		public void ScreenChange(int index)
		{
			// The index is stored before setting Selected so lvScreen_SelectedIndexChanged sees no
			// change; the view, rows and preview then all follow the same screen.
			_ScreenIndex = index;
			if (index >= 0)
			{
				lvScreen.Items[index].Selected = true;
			}
			ScreenViewMake();
			PartsRowsMake();
			PreviewMake(index);
		}

		/// <summary>コントロールを破棄して消します</summary>
		private void ControlsClear(Control parent)
		{
			// This walks backwards because disposing a control removes it from its parent's
			// Controls, which shifts the later indices.
			for (int i = parent.Controls.Count - 1; 0 <= i; i--)
			{
				parent.Controls[i].Dispose();
			}
		}

		/// <summary>選択中の画面を FormDisp で表示します</summary>
		private void ScreenViewMake()
		{
			// The panel is cleared before the -1 check, so with no screen it stays empty.
			ControlsClear(pnlView);
			pnlView.BackgroundImage = null;
			if (_ScreenIndex < 0) return;

			// Only the first caption list of the screen is drawn.
			HmiCaptionList captionList = _HmiData.Bases[_ScreenIndex].CaptionLists[0];
			PartsImage partsImage = _ReadPartsData.PartsGet();
			// Each caption goes to the first builder whose Need accepts its Kind; a Kind that no
			// builder accepts makes First throw.
			FormDisp.AddControl[] addControls =
			{
				new FormDisp.AddLabel(),
				new FormDisp.AddLump(partsImage.Images(KindOfControls.Kind.Lump)),
				new FormDisp.AddMomentary(partsImage.Images(KindOfControls.Kind.Momentary)),
				new FormDisp.AddRadio(partsImage.Images(KindOfControls.Kind.Radio)),
				new FormDisp.AddTogle(partsImage.Images(KindOfControls.Kind.Togle)),
				new FormDisp.AddJump(partsImage.Images(KindOfControls.Kind.Jump)),
			};
			foreach (HmiPropertyValue caption in captionList.Captions)
			{
				// Kind is stored as text and parsed to an integer for the match.
				FormDisp.AddControl addControl = addControls.First(a => a.Need(int.Parse(caption.Kind)));
				addControl.Property = caption;
				pnlView.Controls.Add(addControl.ControlMake());
			}
			foreach (TimerCounterPropertyValue timerCounter in captionList.TimerCounters)
			{
				FormDisp.AddTimerCounter addTimerCounter = new FormDisp.AddTimerCounter();
				addTimerCounter.TimerCounterPropertyValue = timerCounter;
				pnlView.Controls.Add(addTimerCounter.LabelGet());
			}
			foreach (ArrowPropertyValue arrow in captionList.Arrows)
			{
				FormDisp.AddArrow addArrow = new FormDisp.AddArrow(_ReadPartsData.ArrowGet().ArrowPics);
				addArrow.ArrowPropertyValue = arrow;
				pnlView.Controls.Add(addArrow.PicGet());
			}
			foreach (HomePropertyValue home in captionList.Homes)
			{
				FormDisp.AddHome addHome = new FormDisp.AddHome(_ReadPartsData.HomeGet().HomePics);
				addHome.HomePropertyValue = home;
				pnlView.Controls.Add(addHome.PicGet());
			}
			foreach (AlertPropertyValue alert in captionList.Alerts)
			{
				FormDisp.AddAlert addAlert = new FormDisp.AddAlert(_ReadPartsData.AlertGet().AlertPics);
				addAlert.AlertPropertyValue = alert;
				pnlView.Controls.Add(addAlert.PicGet());
			}
			foreach (FramePropertyValue frame in captionList.Frames)
			{
				FormDisp.AddFrame addFrame = new FormDisp.AddFrame(_ReadPartsData.FrameGet().FramePics);
				addFrame.FramePropertyValue = frame;
				pnlView.Controls.Add(addFrame.PicGet());
			}
			// The first template base is drawn as the panel background rather than as a control.
			FormDisp.AddTemplateBase addTemplateBase = new FormDisp.AddTemplateBase(_ReadPartsData.TempBaseGet().TemplateBasePics);
			addTemplateBase.TemplateBasePropertyValue = captionList.TemplateBases[0];
			pnlView.BackgroundImage = addTemplateBase.ImageGet();
		}
		#endregion

		#region パーツの設定
		/// <summary>選択中の画面のパーツごとに設定行を作ります</summary>
		private void PartsRowsMake()
		{
			// The old rows are disposed and the map cleared before rebuilding, so RowsColorSet
			// never colors rows of another screen.
			ControlsClear(pnlParts);
			_RowParts.Clear();
			_SelectRow = null;
			if (_ScreenIndex < 0) return;

			HmiBase hmiBase = _HmiData.Bases[_ScreenIndex];
			DispParts dispParts = new DispParts();
			PartsData partsData = new PartsData();
			partsData.Id = hmiBase.Id;
			// Rows edit the captions of the first caption list, the same list ScreenViewMake
			// draws.
			partsData.HmiPropertyValues = hmiBase.CaptionLists[0].Captions;

			foreach (HmiPart part in hmiBase.Parts)
			{
				// One PartsData is reused for all parts, so its No counter runs through the whole
				// screen.
				partsData.HmiPart = part;
				// Make can return several rows for one part, for example one per radio button, or
				// none.
				List<CtrlPartsSet> rows = dispParts.Make(partsData);
				for (int i = 0; i < rows.Count; i++)
				{
					// The row index i is passed as the button number that a radio caption name
					// needs.
					RowEventIn(rows[i], part, CaptionFind(partsData.HmiPropertyValues, part, i));
					_RowParts.Add(rows[i], part);
					pnlParts.Controls.Add(rows[i]);
				}
				// ラジオは TPRadio がボタンの数だけ番号を進めます
				if (rows.Count > 0 && part.NotRadio())
				{
					// No advances once for each non-radio part that produced rows.
					partsData.No++;
				}
			}
			// This runs after the map is complete so every new row gets its selected or error
			// color.
			RowsColorSet();
		}

		/// <summary>パーツのキャプション ("S" + Id, タイトルは S_TITL, ラジオは "S" + Id + ボタン番号)</summary>
		private HmiPropertyValue CaptionFind(HmiPropertyValues captions, HmiPart part, int button)
		{
			// Example names: a radio with Id "05" and button 2 gives "S0502"; "P_TITL" gives
			// "S_TITL"; a part "05" gives "S05". D2 pads the button to two digits. Null is
			// returned when no caption matches.
			string propertyName = part is HmiRadio ? "S" + part.Id + button.ToString("D2")
				: part.Id == "P_TITL" ? "S_TITL" : "S" + part.Id;
			return captions.FirstOrDefault(c => c.PropertyName == propertyName);
		}

		/// <summary>設定行の変更をパーツとキャプションに戻します</summary>
		private void RowEventIn(CtrlPartsSet row, HmiPart part, HmiPropertyValue caption)
		{
			// Focus on any row makes it the selected row and recolors all rows.
			row.Enter += (s, e) => { _SelectRow = row; RowsColorSet(); };

			CtrlLabelSet labelSet = row as CtrlLabelSet;
			// Lump rows get no caption handler, and nor does a row with no caption.
			if (labelSet != null && caption != null && !(row is CtrlLumpSet))
			{
				labelSet.CaptionChanged += (s, e) =>
				{
					// The new text goes into the caption object of the data, and only the editor
					// view is redrawn; the preview picks it up when its tab is next selected.
					caption.Value = labelSet.Caption;
					ScreenViewMake();
				};
			}

			CtrlNavigationSet navigationSet = row as CtrlNavigationSet;
			if (navigationSet != null)
			{
				// The row gets the current screen list when it is built, and rows are rebuilt on
				// every screen change.
				navigationSet.ScreensIn(_HmiData.Bases);
			}

			CtrlMomentarySet signalSet = row as CtrlMomentarySet;
			if (signalSet != null)
			{
				signalSet.SignalChanged += (s, e) =>
				{
					// A navigation button keeps its signal in Command. For every other part,
					// reflection writes the public field SfogId, so any other part type with such
					// a row must have that field.
					if (part is HmiNavigationButton)
					{
						((HmiNavigationButton)part).Command = signalSet.Signal;
					}
					else
					{
						part.GetType().GetField("SfogId").SetValue(part, signalSet.Signal);
					}
					// A signal change can set or clear an error, so the screen list colors and row
					// colors are refreshed.
					ScreenErrorDisp();
					RowsColorSet();
				};
			}
		}

		/// <summary>選択中の行とエラーのパーツ (信号のないラジオ) の行に色を付けます</summary>
		private void RowsColorSet()
		{
			foreach (KeyValuePair<CtrlPartsSet, HmiPart> rowPart in _RowParts)
			{
				// Selected rows and rows whose part reports an error share the same highlight.
				if (rowPart.Key == _SelectRow || rowPart.Value.Error())
				{
					rowPart.Key.ColorChage();
				}
				else
				{
					rowPart.Key.ColorDefault();
				}
			}
		}
		#endregion

		#region メッセージ
		private void btnMsgAdd_Click(object sender, EventArgs e)
		{
			if (!MessageAdd())
			{
				MessageBox.Show(m_NowLangage[(int)LangMsg.No.登録できるメッセージ数は最大] + Common.DISPLAY_MAX_NUM + m_NowLangage[(int)LangMsg.No.メッセージです]);
			}
		}

		/// <summary>メッセージを最後に追加します。最大数なら false</summary>
		public bool MessageAdd()
		{
			// Messages use the same maximum, Common.DISPLAY_MAX_NUM, as screens.
			if (Msgs.Count >= Common.DISPLAY_MAX_NUM)
			{
				return false;
			}
			// A new message starts with the default signal, empty texts and type 0.
			HmiMsg hmiMsg = new HmiMsg { SfogId = Common.NULL_DISPLAY_DEFAULT, Summary = "", Detail = "", MsgBoxType = 0 };
			Msgs.Add(hmiMsg);
			// The display number is the new count, so it is 1-based.
			msgSelect.DisplayAdd(hmiMsg, Msgs.Count);
			MessageScreenChange(Msgs.Count - 1);
			ErrorDispForMsg();
			return true;
		}

		/// <summary>メッセージを選択: 一覧の色、欄とプレビュー</summary>
		public void MessageScreenChange(int index)
		{
			_MsgIndex = index;
			msgSelect.MenuColorChange(index);
			// With -1 the message panel is hidden and every field is disabled before returning.
			msgPnl.MsgVisible = index >= 0;
			txtSummary.Enabled = txtDetail.Enabled = cmbMsgType.Enabled = btnMsgSignal.Enabled = index >= 0;
			if (index < 0) return;

			HmiMsg hmiMsg = Msgs[index];
			// While _MsgLoading is true, setting SelectedIndex and the texts raises their change
			// handlers, but they return without writing back or calling this method again.
			_MsgLoading = true;
			cmbMsgType.SelectedIndex = hmiMsg.MsgBoxType;
			// The summary length limit comes from the message type, so changing the type also
			// changes the limit.
			txtSummary.MaxLength = int.Parse(_HmiData.MsgBox.MsgBoxTypes[hmiMsg.MsgBoxType].SummaryGMEMaxLength);
			txtSummary.Text = hmiMsg.Summary;
			txtDetail.Text = hmiMsg.Detail;
			btnMsgSignal.Text = hmiMsg.SfogId;
			_MsgLoading = false;
			// Done after loading, so the panel shows the stored message.
			msgPnl.MsgTextIn(hmiMsg);
		}

		/// <summary>信号のないメッセージを赤くします</summary>
		public void ErrorDispForMsg()
		{
			// The list colors follow the Errors array of the messages.
			msgSelect.ErrorDisp(Msgs.Error().Errors);
		}

		/// <summary>メッセージを削除します</summary>
		public void DeleteMessageScreen(int index)
		{
			// The display item is removed first, then the data, then the remaining items are
			// renumbered. Example: deleting index 1 of three messages selects min(1, 1) = 1, the
			// one that moved up.
			msgSelect.Remove(index);
			Msgs.RemoveAt(index);
			msgSelect.DisplayEdit(Msgs);
			MessageScreenChange(Math.Min(index, Msgs.Count - 1));
			ErrorDispForMsg();
		}

		/// <summary>メッセージを隣と入れ替えます</summary>
		public void MessageMove(int index, int to)
		{
			// Moves past either end are ignored, such as up on the first message, where to is -1.
			if (to < 0 || to >= Msgs.Count) return;

			HmiMsg hmiMsg = Msgs[index];
			// Swap in place, then renumber the list and move the selection with the message.
			Msgs[index] = Msgs[to];
			Msgs[to] = hmiMsg;
			msgSelect.DisplayEdit(Msgs);
			MessageScreenChange(to);
			ErrorDispForMsg();
		}

		private void MsgUp_Click(object sender, EventArgs e)
		{
			// The button's parent is the list item, whose PanelIndexEdit gives the message index.
			int index = ((MsgScreenItem)((Control)sender).Parent).PanelIndexEdit;
			MessageMove(index, index - 1);
		}

		private void MsgDown_Click(object sender, EventArgs e)
		{
			int index = ((MsgScreenItem)((Control)sender).Parent).PanelIndexEdit;
			MessageMove(index, index + 1);
		}

		private void txtSummary_TextChanged(object sender, EventArgs e)
		{
			// This skips text set by MessageScreenChange and does nothing when no message is
			// selected.
			if (_MsgLoading || _MsgIndex < 0) return;

			Msgs[_MsgIndex].Summary = txtSummary.Text;
			// Keeps the list item's name and the preview panel in step with the typed summary.
			msgSelect.NameSet(_MsgIndex, txtSummary.Text);
			msgPnl.MsgTextIn(Msgs[_MsgIndex]);
		}

		private void txtDetail_TextChanged(object sender, EventArgs e)
		{
			if (_MsgLoading || _MsgIndex < 0) return;

			// DetailCut gives null when the text fits in six lines; otherwise it gives the first
			// six lines.
			string cut = DetailCut(txtDetail.Text);
			if (cut != null)
			{
				// 入りきらない行は確認してから破棄、いいえなら元に戻す
				DialogResult result = MessageBox.Show(m_NowLangage[(int)LangMsg.No.メッセージの文字列は最大6行までです] + "\r\n" + m_NowLangage[(int)LangMsg.No.張り切らない文字列は破棄されますよろしいですか],
					m_NowLangage[(int)LangMsg.No.メッセージの入力制限], MessageBoxButtons.YesNo);
				// Setting Text raises this handler again. The cut text has at most six lines, so
				// that pass stores it; No restores the stored detail.
				txtDetail.Text = result == DialogResult.Yes ? cut : Msgs[_MsgIndex].Detail;
				return;
			}
			Msgs[_MsgIndex].Detail = txtDetail.Text;
			msgPnl.MsgTextIn(Msgs[_MsgIndex]);
		}

		/// <summary>詳細が 6 行を超えていれば 6 行までにした文字、超えていなければ null</summary>
		public static string DetailCut(string detail)
		{
			// Lines are split on CRLF or LF. A trailing line break counts as an extra empty line.
			// Example: "a\r\n" repeated six times splits into 7 items, so the first six are kept
			// and joined with CRLF.
			string[] lines = detail.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			if (lines.Length <= DETAIL_LINE_MAX)
			{
				return null;
			}
			return string.Join("\r\n", lines.Take(DETAIL_LINE_MAX));
		}

		private void cmbMsgType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_MsgLoading || _MsgIndex < 0) return;

			// The type is stored first, then the message is redisplayed so the summary limit and
			// panel follow the new type.
			Msgs[_MsgIndex].MsgBoxType = cmbMsgType.SelectedIndex;
			MessageScreenChange(_MsgIndex);
		}

		private void btnMsgSignal_DropDownItemClicked(object sender, DropDownItemClickedEventArgs e)
		{
			if (_MsgIndex < 0) return;

			// The clicked item's signal is stored, shown on the button, and the error colors of
			// the list are refreshed.
			Msgs[_MsgIndex].SfogId = CtrlLumpSet.SfogIdGet(e.ClickedItem);
			btnMsgSignal.Text = Msgs[_MsgIndex].SfogId;
			ErrorDispForMsg();
		}
		#endregion

		#region プレビュー
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// プレビューに編集を反映
			if (tabMain.SelectedTab == tabPreview)
			{
				// Rebuilding on tab entry shows edits made since the preview was last built.
				PreviewMake(_PreviewIndex);
			}
		}

		/// <summary>画面のプレビューを Preview で作ります。信号のないラジオがあればエラーを表示</summary>
		public void PreviewMake(int index)
		{
			// The index is stored even when it is -1, so a later rebuild on tab entry also shows
			// nothing.
			_PreviewIndex = index;
			ControlsClear(pnlPreview);
			pnlPreview.BackgroundImage = null;
			if (index < 0) return;

			HmiBase hmiBase = _HmiData.Bases[index];
			// A screen with a setting error shows only the error label; no preview controls are
			// built.
			bool error = hmiBase.ErrorCheck();
			lblPreviewError.Visible = error;
			pnlPreview.Visible = !error;
			if (error) return;

			HmiCaptionList captionList = hmiBase.CaptionLists[0];
			PartsImage partsImage = _ReadPartsData.PartsGet();
			Preview.AddControl[] addControls =
			{
				new Preview.AddLabel(),
				new Preview.AddLump(partsImage.Images(KindOfControls.Kind.Lump)),
				new Preview.AddMomentary(partsImage.Images(KindOfControls.Kind.Momentary), PreviewMomentary_MouseDown, PreviewMomentary_MouseUp),
				new Preview.AddRadio(partsImage.Images(KindOfControls.Kind.Radio), PreviewRadio_Click),
				new Preview.AddTogle(partsImage.Images(KindOfControls.Kind.Togle), PreviewTogle_Click),
				new Preview.AddJump(partsImage.Images(KindOfControls.Kind.Jump), PreviewJump_Click),
			};
			foreach (HmiPropertyValue caption in captionList.Captions)
			{
				Preview.AddControl addControl = addControls.First(a => a.Need(int.Parse(caption.Kind)));
				addControl.Property = caption;
				pnlPreview.Controls.Add(addControl.ControlMake());
			}
			foreach (TimerCounterPropertyValue timerCounter in captionList.TimerCounters)
			{
				Preview.AddTimerCounter addTimerCounter = new Preview.AddTimerCounter();
				addTimerCounter.TimerCounterPropertyValue = timerCounter;
				pnlPreview.Controls.Add(addTimerCounter.LabelGet());
			}
			foreach (ArrowPropertyValue arrow in captionList.Arrows)
			{
				Preview.AddArrow addArrow = new Preview.AddArrow(_ReadPartsData.ArrowGet().ArrowPics);
				addArrow.ArrowPropertyValue = arrow;
				// The arrow moves to the next screen and wraps. Example: with three screens, index
				// 2 goes to 0.
				addArrow.ScreenChange = (s, e) => PreviewMake((_PreviewIndex + 1) % _HmiData.Bases.Count);
				pnlPreview.Controls.Add(addArrow.PicGet());
			}
			foreach (HomePropertyValue home in captionList.Homes)
			{
				Preview.AddHome addHome = new Preview.AddHome(_ReadPartsData.HomeGet().HomePics);
				addHome.HomePropertyValue = home;
				// Home goes to the first screen.
				addHome.HomeEventIn = (s, e) => PreviewMake(0);
				pnlPreview.Controls.Add(addHome.PicGet());
			}
			foreach (AlertPropertyValue alert in captionList.Alerts)
			{
				Preview.AddAlert addAlert = new Preview.AddAlert(_ReadPartsData.AlertGet().AlertPics);
				addAlert.AlertPropertyValue = alert;
				pnlPreview.Controls.Add(addAlert.PicGet());
			}
			foreach (FramePropertyValue frame in captionList.Frames)
			{
				Preview.AddFrame addFrame = new Preview.AddFrame(_ReadPartsData.FrameGet().FramePics);
				addFrame.FramePropertyValue = frame;
				pnlPreview.Controls.Add(addFrame.PicGet());
			}
			Preview.AddTemplateBase addTemplateBase = new Preview.AddTemplateBase(_ReadPartsData.TempBaseGet().TemplateBasePics);
			addTemplateBase.TemplateBasePropertyValue = captionList.TemplateBases[0];
			pnlPreview.BackgroundImage = addTemplateBase.ImageGet();

			// The signal states are applied after every lamp exists.
			PreviewRefresh();
		}

		/// <summary>プレビューのキャプションのパーツの信号 (ラジオはボタンごと)</summary>
		private IdAndSetting SettingFind(string propertyName)
		{
			// A radio button is matched by "S" plus its RadioId, and any other part by "S" plus
			// its Id; null when nothing matches.
			return _HmiData.Bases[_PreviewIndex].Parts.IdAndSettingGet()
				.FirstOrDefault(s => "S" + (s.RadioId == "" ? s.Id : s.RadioId) == propertyName);
		}

		/// <summary>信号の ON/OFF をランプとボタンに、ON のメッセージをプレビューの上に表示します</summary>
		private void PreviewRefresh()
		{
			foreach (Preview.PreviewLump previewLump in pnlPreview.Controls.OfType<Preview.PreviewLump>())
			{
				IdAndSetting setting = SettingFind(previewLump.PropertyName);
				// Lamps of kind Lump show controller signals; the others show switch-panel states.
				Dictionary<string, bool> states = previewLump.Kind == (int)KindOfControls.Kind.Lump ? _CtrlStates : _TpStates;
				bool on;
				// A missing setting, a null Setting (looked up as "") or an unknown key all leave
				// the lamp off.
				previewLump.ONOFF = setting != null && states.TryGetValue(setting.Setting ?? "", out on) && on;
			}

			// ToArray is needed because Dispose removes each display from pnlPreview.Controls
			// while the loop runs.
			foreach (MessageDisplay messageDisplay in pnlPreview.Controls.OfType<MessageDisplay>().ToArray())
			{
				messageDisplay.Dispose();
			}
			for (int i = 0; i < Msgs.Count; i++)
			{
				bool on;
				// A message is shown only when its signal is a controller signal that is on.
				if (!_CtrlStates.TryGetValue(Msgs[i].SfogId, out on) || !on) continue;

				MessageScreen messageScreen = new MessageScreen();
				messageScreen.DefPrint(_HmiData, _ReadPartsData);
				messageScreen.TextsIn(Msgs[i]);
				messageScreen.SettingIn();
				MessageDisplay messageDisplay = new MessageDisplay();
				messageDisplay.ID = i;
				messageDisplay.Controls.Add(messageScreen);
				pnlPreview.Controls.Add(messageDisplay);
				// 表示の大きさが決まってから中央に置く
				messageDisplay.Size = messageScreen.Size;
				messageDisplay.Location = new Point((pnlPreview.Width - messageScreen.Width) / 2, (pnlPreview.Height - messageScreen.Height) / 2);
				// Brought to the front so it covers the screen's controls; later messages land on
				// top of earlier ones.
				messageDisplay.BringToFront();
			}
		}

		private void PreviewTogle_Click(object sender, EventArgs e)
		{
			IdAndSetting setting = SettingFind(((Preview.PreviewLabel)sender).PropertyName);
			// Signals that are not switch-panel keys are ignored, and the lamp views are redrawn
			// either way.
			if (setting != null && _TpStates.ContainsKey(setting.Setting))
			{
				_TpStates[setting.Setting] = !_TpStates[setting.Setting];
			}
			PreviewRefresh();
		}

		private void PreviewMomentary_MouseDown(object sender, MouseEventArgs e)
		{
			PreviewMomentarySet(sender, true);
		}

		private void PreviewMomentary_MouseUp(object sender, MouseEventArgs e)
		{
			PreviewMomentarySet(sender, false);
		}

		/// <summary>
		/// The signal is on while the mouse is held and off on release.
		/// </summary>
		private void PreviewMomentarySet(object sender, bool on)
		{
			IdAndSetting setting = SettingFind(((Preview.PreviewLabel)sender).PropertyName);
			if (setting != null && _TpStates.ContainsKey(setting.Setting))
			{
				_TpStates[setting.Setting] = on;
			}
			PreviewRefresh();
		}

		/// <summary>押したボタンの信号を ON、グループのほかのボタンを OFF</summary>
		private void PreviewRadio_Click(object sender, EventArgs e)
		{
			IdAndSetting clicked = SettingFind(((Preview.PreviewLabel)sender).PropertyName);
			if (clicked == null) return;

			// All buttons of one radio group share the part Id. Only the clicked RadioId is set
			// on; the rest of the group is set off.
			foreach (IdAndSetting setting in _HmiData.Bases[_PreviewIndex].Parts.IdAndSettingGet().Where(s => s.Id == clicked.Id))
			{
				if (_TpStates.ContainsKey(setting.Setting))
				{
					_TpStates[setting.Setting] = setting.RadioId == clicked.RadioId;
				}
			}
			PreviewRefresh();
		}

		/// <summary>ナビゲーションの Command の画面へ</summary>
		private void PreviewJump_Click(object sender, EventArgs e)
		{
			HmiParts parts = _HmiData.Bases[_PreviewIndex].Parts;
			int partIndex;
			int index;
			// The property name without its leading "S" is the part id. The text after the first
			// space of Command is the target screen id; with no space, IndexOf gives -1 and the
			// whole text is used.
			if (parts.MatchId_Index(((Preview.PreviewLabel)sender).PropertyName.Substring(1), out partIndex))
			{
				string command = ((HmiNavigationButton)parts[partIndex]).Command;
				if (!string.IsNullOrEmpty(command) && _HmiData.Bases.MatchId_Index(command.Substring(command.IndexOf(' ') + 1), out index))
				{
					PreviewMake(index);
				}
			}
		}

		private void clbSignals_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the check state changes, so NewValue is the state to store.
			_CtrlStates[(string)clbSignals.Items[e.Index]] = e.NewValue == CheckState.Checked;
			// The preview is refreshed only when it shows a screen without errors, because
			// otherwise it has no lamps.
			if (_PreviewIndex >= 0 && !_HmiData.Bases[_PreviewIndex].ErrorCheck())
			{
				PreviewRefresh();
			}
		}
		#endregion

		#region コントローラ
		private void btnRegister_Click(object sender, EventArgs e)
		{
			// A failed check shows its text and skips the confirmation and the transfer.
			string error = RegisterCheck();
			if (error != null)
			{
				MessageBox.Show(error);
				return;
			}
			if (MessageBox.Show(m_NowLangage[(int)LangMsg.No.MiOに書き込みますよろしいですか], Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				MessageBox.Show(Register());
			}
		}

		private void btnRead_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(m_NowLangage[(int)LangMsg.No.MiOから読み込みますよろしいですか], Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				MessageBox.Show(ReadBack());
			}
		}

		/// <summary>登録の前のチェック: 画面がない、設定エラー (名前つき)。なければ null</summary>
		public string RegisterCheck()
		{
			if (_HmiData.Bases.Count == 0)
			{
				return m_NowLangage[(int)LangMsg.No.画面が設定されていません];
			}
			// Screen errors and message errors each give a name, and each name goes on its own
			// line of the message.
			List<string> names = _HmiData.Bases.Error().Names.Concat(Msgs.Error().Names).ToList();
			if (names.Count > 0)
			{
				return m_NowLangage[(int)LangMsg.No.設定エラーです] + "\r\n" + string.Join("\r\n", names);
			}
			return null;
		}

		/// <summary>タッチパネルがないときの文字</summary>
		private string NoConnectionText()
		{
			return m_NowLangage[(int)LangMsg.No.MiOと通信できません] + "\r\n" + m_NowLangage[(int)LangMsg.No.以下の原因が考えられます]
				+ "\r\n・" + m_NowLangage[(int)LangMsg.No.データの書き込み中]
				+ "\r\n・" + m_NowLangage[(int)LangMsg.No.タッチパネル未接続]
				+ "\r\n・" + m_NowLangage[(int)LangMsg.No.タッチパネル起動中]
				+ "\r\n・" + m_NowLangage[(int)LangMsg.No.電源入れなおし];
		}

		/// <summary>
		/// タッチパネルに登録します: 情報を読み、表示データ、ランタイム、データのうち違うものを送ります。
		/// 結果の文字を返します
		/// </summary>
		public string Register()
		{
			// Refresh paints the status at once, because the UI thread is blocked during the
			// transfer.
			StatusSet(LangMsg.No.送信中);
			USBTransfer usbTransfer = new USBTransfer();
			try
			{
				// The zip is built before the USB link is opened, so a failed zip never opens the
				// device.
				if (!ZipMake())
				{
					return m_NowLangage[(int)LangMsg.No.xmlファイルの圧縮に失敗しました];
				}
				if (!usbTransfer.Open(_IniRead.GUID))
				{
					return NoConnectionText();
				}

				InfoCheck infoCheck = new InfoCheck();
				// Null means the panel information was read and stored.
				LangMsg.No? result = InfoGet(usbTransfer, infoCheck);
				int color = _HmiData.HmiColor.ColorNo;
				bool sent = false;
				// Each file is sent only while no step has failed and its check says it is needed,
				// in this order: display, runtime, data. Each send uses a number command and a
				// data command.
				if (result == null && infoCheck.ScreenSendCheck(_HmiData.TemplateVersion, _HmiData.TemplateName))
				{
					result = FileSend(usbTransfer, EditXMLPass.DisplayPaths[color], "0DN", "0DD");
					sent = true;
				}
				if (result == null && infoCheck.RuntimeSendCheck())
				{
					result = FileSend(usbTransfer, EditXMLPass.RuntimePaths[color], "0RN", "0RD");
					sent = true;
				}
				if (result == null && infoCheck.DispDataSendCheck(_HmiData.HmiDataVersion, _HmiData.HmiDataComment, _HmiData.HmiDataDate))
				{
					result = FileSend(usbTransfer, EditXMLPass.ZipPath, "0HN", "0HD");
					sent = true;
				}
				if (result == null)
				{
					// When every check says there is nothing to send, the user is told the data is
					// the same.
					result = sent ? LangMsg.No.登録が完了しました : LangMsg.No.タッチパネルとデータが同じです;
				}
				return m_NowLangage[(int)result];
			}
			finally
			{
				// The device is closed and the status cleared on every return path and on
				// exceptions.
				usbTransfer.Close();
				lblStatus.Text = "";
			}
		}

		private void StatusSet(LangMsg.No no)
		{
			lblStatus.Text = m_NowLangage[(int)no];
			lblStatus.Refresh();
		}

		/// <summary>データを WritePath に書き、ZipPath に圧縮します。前に書いたものと違えば日時を新しくします</summary>
		private bool ZipMake()
		{
			try
			{
				using (MemoryStream ms = HmiDataXmlSerializer.SerializeHmiData(_HmiData))
				{
					// The date is renewed only when the serialized data differs from the last
					// written file. Re-registering unchanged data therefore keeps the same date,
					// which DispDataSendCheck compares.
					if (!File.Exists(EditXMLPass.WritePath) || !ms.ToArray().SequenceEqual(File.ReadAllBytes(EditXMLPass.WritePath)))
					{
						_HmiData.HmiDataDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
					}
				}
				// DataSave serializes again, so the file includes the new date.
				if (!DataSave(EditXMLPass.WritePath)) return false;
				// The old zip is deleted first because ZipArchiveMode.Create needs a file that
				// does not yet exist.
				File.Delete(EditXMLPass.ZipPath);
				using (ZipArchive zipArchive = ZipFile.Open(EditXMLPass.ZipPath, ZipArchiveMode.Create))
				{
					// The zip holds one entry, the written XML under the name EditXMLPass.Path.
					zipArchive.CreateEntryFromFile(EditXMLPass.WritePath, EditXMLPass.Path);
				}
				return true;
			}
			catch (IOException)
			{
				// Only IO errors are turned into false.
				return false;
			}
		}

		/// <summary>0TI でタッチパネルの情報を読みます。失敗なら失敗の番号</summary>
		private LangMsg.No? InfoGet(USBTransfer usbTransfer, InfoCheck infoCheck)
		{
			// The request is written once, then ReciveRoundGet replies are read, numbered from 1.
			// Each reply is checked before it is stored, and DataForRestore runs only after all of
			// them.
			if (!usbTransfer.Write(infoCheck.SendCommandData()))
			{
				return LangMsg.No.送信に失敗しました;
			}
			for (int n = 1; n <= infoCheck.ReciveRoundGet; n++)
			{
				byte[] reply = usbTransfer.Read();
				if (reply == null)
				{
					return LangMsg.No.通信がタイムアウトしました;
				}
				if (!infoCheck.ReciveDataNormal(reply, n))
				{
					return LangMsg.No.受信に失敗しました;
				}
				infoCheck.ReciveDataSet(reply, n);
			}
			infoCheck.DataForRestore();
			return null;
		}

		/// <summary>ファイルを 51 バイトずつ送り、返事を照合します。失敗なら失敗の番号</summary>
		private LangMsg.No? FileSend(USBTransfer usbTransfer, string path, string numberCommand, string dataCommand)
		{
			SendBinaryDataDisplay sendBinaryData = new SendBinaryDataDisplay();
			try
			{
				sendBinaryData.BinaryForFileSet = File.ReadAllBytes(path);
			}
			catch (IOException)
			{
				// If the file cannot be read, nothing is sent.
				return LangMsg.No.登録に失敗しました;
			}
			// The commands are set before RoundDecide and SendDatasMake build the packets;
			// TransferRoundGet is read only after that.
			sendBinaryData.NumberCommand = numberCommand;
			sendBinaryData.DataCommandSet = dataCommand;
			sendBinaryData.RoundDecide();
			sendBinaryData.SendDatasMake();

			byte[] numberData = sendBinaryData.ChangeNumberDataToBinary();
			// The number packet's reply must echo the packet's own ASCII text.
			LangMsg.No? result = SendAndCompare(usbTransfer, numberData, Encoding.ASCII.GetString(numberData));
			// The data packets stop at the first failure, whose number is returned.
			for (int i = 0; result == null && i < sendBinaryData.TransferRoundGet; i++)
			{
				byte[] sendData = sendBinaryData.ChangeSendDataToBinary(i);
				// Each data packet's reply is compared with SendDataForFirstGet.
				result = SendAndCompare(usbTransfer, sendData, sendBinaryData.SendDataForFirstGet);
			}
			return result;
		}

		/// <summary>一行送り、返事が expected か確かめます</summary>
		private LangMsg.No? SendAndCompare(USBTransfer usbTransfer, byte[] data, string expected)
		{
			// One write, then one read; a null read is a timeout, and the reply must equal the
			// expected text exactly.
			if (!usbTransfer.Write(data))
			{
				return LangMsg.No.送信に失敗しました;
			}
			byte[] reply = usbTransfer.Read();
			if (reply == null)
			{
				return LangMsg.No.通信がタイムアウトしました;
			}
			if (Encoding.ASCII.GetString(reply) != expected)
			{
				return LangMsg.No.照合結果が一致しません;
			}
			return null;
		}

		/// <summary>
		/// タッチパネルの HmiData.zip を読み込み、編集中のデータにします。結果の文字を返します
		/// </summary>
		public string ReadBack()
		{
			StatusSet(LangMsg.No.受信中);
			USBTransfer usbTransfer = new USBTransfer();
			try
			{
				if (!usbTransfer.Open(_IniRead.GUID))
				{
					return NoConnectionText();
				}
				// Asks the panel to send back its data zip.
				if (!usbTransfer.Write(Encoding.ASCII.GetBytes("0HR\r\n")))
				{
					return m_NowLangage[(int)LangMsg.No.送信に失敗しました];
				}

				// 0HN + 最後のインデックス (16進8桁), そのあと 0HD + インデックス + 51 バイト
				byte[] reply = usbTransfer.Read();
				if (reply == null)
				{
					return m_NowLangage[(int)LangMsg.No.通信がタイムアウトしました];
				}
				string number = Encoding.ASCII.GetString(reply);
				int last;
				// The reply must start with "0HN" and carry 8 hex digits holding the last packet
				// index. Example: "0HN0000000A" gives last = 10, so 11 packets follow.
				if (!number.StartsWith("0HN") || number.Length < 11 || !int.TryParse(number.Substring(3, 8), System.Globalization.NumberStyles.HexNumber, null, out last))
				{
					return m_NowLangage[(int)LangMsg.No.受信に失敗しました];
				}
				MemoryStream zip = new MemoryStream();
				// The loop is inclusive, so packets 0 through last are read.
				for (int i = 0; i <= last; i++)
				{
					reply = usbTransfer.Read();
					if (reply == null)
					{
						return m_NowLangage[(int)LangMsg.No.通信がタイムアウトしました];
					}
					// A packet must be 64 bytes and start with "0HD" plus its index as 8 uppercase
					// hex digits. Example: packet 26 starts "0HD0000001A".
					if (reply.Length != 64 || Encoding.ASCII.GetString(reply, 0, 11) != "0HD" + i.ToString("X8"))
					{
						return m_NowLangage[(int)LangMsg.No.受信に失敗しました];
					}
					// Bytes 11 to 61 of the packet are appended to the zip.
					zip.Write(reply, 11, 51);
				}

				// The folder is created if missing and passed to DeleteFileAndDire.Delete before
				// the zip is written into it; ExtractToDirectory throws if a file it extracts
				// already exists.
				Directory.CreateDirectory(EditXMLPass.Read);
				DeleteFileAndDire.Delete(EditXMLPass.Read);
				if (!FileWrite.Write(EditXMLPass.ReadZipPath, zip.ToArray()))
				{
					return m_NowLangage[(int)LangMsg.No.受信に失敗しました];
				}
				HmiData hmiData;
				try
				{
					ZipFile.ExtractToDirectory(EditXMLPass.ReadZipPath, EditXMLPass.Read);
					using (StreamReader sr = new StreamReader(EditXMLPass.ReadPath))
					{
						hmiData = HmiDataXmlSerializer.DeserializeHmiData(sr);
					}
				}
				catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is InvalidOperationException)
				{
					return m_NowLangage[(int)LangMsg.No.zipファイルの読込みに失敗しました];
				}
				// DataIn runs only after a full read, so a failed transfer never replaces the data
				// being edited.
				DataIn(hmiData);
				return m_NowLangage[(int)LangMsg.No.読込みが完了しました];
			}
			finally
			{
				usbTransfer.Close();
				lblStatus.Text = "";
			}
		}
		#endregion
	}
}
