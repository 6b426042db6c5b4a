/*
 * Edits a gamma conversion curve in a Windows Forms window, plotting the confirmed curve m_gam in
 * black and a candidate m_gamNew in red. The power, spline and table tabs each build their own
 * candidate: from a power value, from Lagrange segments through control points, or from an
 * editable 65536-row grid. Each tab's Confirm button copies its candidate into m_gam. Spline edits
 * draw a 256-sample preview at once and leave the full fill to Application_Idle. Paired controls
 * are kept from re-triggering each other by flags set around code-driven changes. Given a Gamma,
 * the form runs as a dialog with Apply, OK and Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using misc;
using img_prinerix;
using coor;
using common_config;
using ui_prinerix;

namespace gamma_editor {
	/**
	 * メインフォーム
	 */
	public class FormMain : Form
	{

		/**
		 * 設定
		 */
		Properties.Settings appSetting = Properties.Settings.Default;

		/**
		 * ダイアログとして開かれているならtrue
		 */
		bool m_isDlg;

		/**
		 * ガンマ変換表Dumpファイルのディレクトリのパス
		 */
		string m_strPathDirGam;
		/**
		 * ガンマ変換表Dumpファイルのパス
		 */
		string m_strPathFile;

		/**
		 * DataGridViewの内容から変換表を作成中ならtrue
		 */
		bool m_isChanging = false;
		/**
		 * ピクセル変換用のグラフ描画をすべきならtrue
		 */
		bool m_isToCalc;

		/**
		 * 現在のガンマ値
		 */
		Gamma m_gam = null;
		/**
		 * 変更をキャンセルしたときに戻すガンマ値
		 */
		Gamma m_gamReserved = null;
		/**
		 * 変更中のガンマ値
		 */
		Gamma m_gamNew = null;
		/**
		 * パワー指定のガンマ値
		 */
		Gamma m_gamPow = null;
		/**
		 * スプライン補間のガンマ値
		 */
		Gamma m_gamSp = null;
		/**
		 * 変換表のガンマ値
		 */
		Gamma m_gamTbl = null;

		/**
		 * 現在選択されているラグランジュ点
		 */
		PtCtrl m_ptCtrl = null;

		/**
		 * ラグランジュ点の変更をグラフに反映させたときに呼び出される関数。
		 */
		public Action<Gamma> deVoidGammaApply;

		/**
		 * ラグランジュ点一覧
		 */
		List<PtCtrl> m_lstPtCtrl = new List<PtCtrl>();
		/**
		 * ラグランジュ補間式一覧
		 */
		List<LagrngMod> m_lstLag = null;
		/**
		 * ラグランジュ補間で求めた変換表
		 */
		int[] m_aiGamLag;

		/**
		 * フォームのロードが完了しているならtrue
		 */
		bool m_isLoaded = false;
		/**
		 * フォントサイズを変更中ならtrue
		 */
		bool m_isCtrlWheel = false;
		/**
		 * 更新中ならtrue
		 */
		bool m_isUpdatingGamma = false;
		/**
		 * isLstBSpline_Changingイベント時にいろいろ処理してはいけないときtrue
		 * これがないとラグランジュ点一覧の選択変更イベント時にラグランジュ点一覧の選択変更イベントが呼ばれたりして死ぬ。
		 */
		bool m_isLstBSpline_Changing = false;
		/**
		 * btnNumSpX0が変更中ならtrue
		 */
		bool m_isNumSpX0_Changing = false;
		/**
		 * tbarSpX0が変更中ならtrue
		 */
		bool m_isTBarX0_Changing = false;
		/**
		 * btnNumSpY0が変更中ならtrue
		 */
		bool m_isNumSpY0_Changing = false;
		/**
		 * tbarSpY0が変更中ならtrue
		 */
		bool m_isTBarY0_Changing = false;
		/**
		 * btnNumSpY1が変更中ならtrue
		 */
		bool m_isNumSpY1_Changing = false;
		/**
		 * tbarSpY1が変更中ならtrue
		 */
		bool m_isTBarY1_Changing = false;
		/**
		 * chkBSplitが変更中ならtrue
		 */
		bool m_isChkBSplit_Changing = false;

		/**
		 * 段階的なフォントサイズの表
		 */
		float[] afSizeFont = new float[] { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

		/**
		 * このエディタ自体を起動した時用のコンストラクタ
		 */
		public FormMain() : base()
		{
			// Standalone start: ini finds m_gam and m_gamReserved null and creates a default Gamma
			// for each.
			this.ini();
		}
		/**
		 * 他から呼び出された時用のコンストラクタ
		 */
		public FormMain(Gamma gamArg) : base()
		{
			// Both fields get the caller's curve before ini runs, so ini's null checks keep it
			// instead of creating defaults; m_gamReserved is what Reset returns to.
			m_gam = gamArg;
			m_gamReserved = gamArg;

			this.ini();

			// Set after ini because ini clears m_isDlg; FormMain_Load and onResized read it to
			// choose between the dialog and standalone button sets.
			m_isDlg = true;
		}

		/**
		 * 初期化
		 */
		void ini()
		{
			// A date before 1900 means no install date is stored yet. Upgrade() is then asked to
			// carry the stored settings over, and the current time is recorded only if the date is
			// still unset afterwards.
			DateTime dtInstall = appSetting.dtInstall;
			if (dtInstall < new DateTime(1900, 1, 1))
			{
				appSetting.Upgrade();
				if (appSetting.dtInstall < new DateTime(1900, 1, 1))
				{
					appSetting.dtInstall = DateTime.Now;
				}
			}
			// The UI culture must be set before InitializeComponent, which applies the localized
			// resources. A null or empty strLang leaves the thread's culture unchanged.
			string lang = appSetting.strLang;
			if (lang != null && 0 < lang.Length)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
			}

			m_isDlg = false;
			if (null == m_gam)
			{
				m_gam = new Gamma();
			}
			if (null == m_gamReserved)
			{
				m_gamReserved = new Gamma();
			}
			// Candidate curves, the selected point and the point list all start empty;
			// FormMain_Load fills the list later through spAllDele.
			m_gamNew = null;
			m_gamPow = null;
			m_gamSp = null;
			m_gamTbl = null;
			m_ptCtrl = null;
			m_lstPtCtrl = new List<PtCtrl>();

			m_isLoaded = false;

			this.InitializeComponent();

			// Application_Idle performs the full spline recalculation that updateGraphLagFast
			// defers; the finalizer removes this handler again.
			Application.Idle += new EventHandler(Application_Idle);
		}


		~FormMain()
		{
			// Removes the Idle handler added in ini; a new delegate for the same method and
			// instance matches the one that was added.
			Application.Idle -= new EventHandler(Application_Idle);
		}
		void Application_Idle(object sender, EventArgs e) {
			// Does nothing unless updateGraphLagFast has asked for a recalculation. The flag is
			// cleared before the work, so one request gives one full pass and a later edit
			// schedules another.
			if (!m_isToCalc) {
				return;
			}

			m_isToCalc = false;
			// Fills all 65536 table entries from the segments that the last updateListLag built,
			// then redraws so the red curve shows the full result.
			updateGamWithLag();
			drawGamma();
		}

		/**
		 * 現在のガンマ値を返す。
		 */
		public Gamma gamma
		{
			// Returns the confirmed curve, which Confirm, Reset and Load change, and not the red
			// candidate held in m_gamNew.
			get { return m_gam; }
		}
		/**
		 * ガンマ変換表Dumpファイルのディレクトリのパス
		 */
		public string strPathDirGam
		{
			set { m_strPathDirGam = value; }
			get { return m_strPathDirGam; }
		}
		/**
		 * メッセージ欄の文字列
		 */
		public string strMsg
		{
			// Wraps the read-only message box at the top. In standalone mode it holds the current
			// file path, which btnLoad_Click offers as the dialog's default file.
			set { this.txtBMsg.Text = value; }
			get { return this.txtBMsg.Text; }
		}

		/**
		 * ガンマ値の図を描く。
		 */
		void drawGamma()
		{
			// Plots into a fresh 256 by 256 bitmap, which replaces the PictureBox image on every
			// call.
			int i;
			int iY;
			Bitmap btmOut = new Bitmap(
				256, 256
			);

			// Both curves are sampled from the arrays getAiGammaByIDep(256) returns. A null curve
			// is skipped, so after a Discard only the black curve appears.
			int[] aiGamma = (null == m_gam) ? null : m_gam.getAiGammaByIDep(256);
			int[] aiGammaNew = (null == m_gamNew) ? null : m_gamNew.getAiGammaByIDep(256);

			for (i = 0; i < 256; i++) {
				if (null != aiGammaNew) {
					// Column i reads entry 257*i, so the 256 columns hit indices 0, 257, ...,
					// 65535; for example, column 128 reads index 32896. The value is clamped to
					// 0..255, and 255 - iY flips it because bitmap row 0 is the top.
					iY = aiGammaNew[257 * i];
					if (255 < iY) { iY = 255; } else if (iY < 0) { iY = 0; }
					btmOut.SetPixel(i, 255 - iY, Color.Red);
				}

				// The black confirmed curve is drawn after the red one, so a pixel where both
				// curves fall shows black.
				if (null != aiGamma) {
					iY = aiGamma[257 * i];
					if (255 < iY) { iY = 255; } else if (iY < 0) { iY = 0; };
					btmOut.SetPixel(i, 255 - iY, Color.Black);
				}
			}

			this.pctBGamma.Image = btmOut;
		}

		/**
		 * ガンマ値を指定して、ガンマ値図を更新する。
		 */
		void updateGammaPower(Gamma gamArg)
		{
			// Keeps the power curve in m_gamPow so that returning to the power tab restores it as
			// the candidate, and shows it in red at once.
			m_gamPow = gamArg;
			m_gamNew = m_gamPow;

			drawGamma();
		}

		/**
		 * ラグランジュ補間式一覧から全入力値のガンマ値を計算する。
		 */
		void updateGamWithLag()
		{
			// updateListLag normally allocates this array; the check only covers a call that comes
			// before it.
			if (null == m_aiGamLag)
			{
				m_aiGamLag = new int[65536];
			}
			// Running index into m_lstLag. Segments are visited in the order updateListLag created
			// them, so both walks must split the points by the same rule, and updateListLag must
			// run after any point change before this one.
			int _iLag = -1;

			bool isFirstLag = false;
			bool isLastLag = false;

			// Here lst_Wrk only ever holds the split point that closed the previous segment, which
			// fixes where the next segment starts.
			List<PtCtrl> lst_Wrk = new List<PtCtrl>();
			for (int i = 0; i < m_lstPtCtrl.Count; i++)
			{
				PtCtrl pt = m_lstPtCtrl[i];
				if (0 == i)
				{
					isFirstLag = true;
				}
				if (i == m_lstPtCtrl.Count - 1)
				{
					isLastLag = true;
				}

				// A segment ends at each split point and at the last point. With points A, B split
				// at X0 30000, and C, segment 0 covers 0..30000 and segment 1 covers
				// B.iPosX1..65535.
				if (pt.isSplit || isLastLag)
				{
					LagrngMod lagMod = m_lstLag[++_iLag];

					int iPosS = 0;
					if (!isFirstLag)
					{
						// The first segment starts at input 0. A later segment starts at the
						// previous split point's iPosX1, or at its X0 if that point is not split.
						iPosS = lst_Wrk[0].isSplit
							? lst_Wrk[0].iPosX1
							: lst_Wrk[0].iPosX0;
					}
					// The last segment always runs to the end of the table at 65535, whatever the
					// last point's X.
					int iPosE = 65535;
					if (!isLastLag)
					{
						iPosE = pt.iPosX0;
					}

					int iY = 0;
					for (int j = iPosS; j <= iPosE; j++)
					{
						// Every input in the segment is evaluated, unlike the sparse pass in
						// updateListLag. Each result is truncated to int and clamped to 0..65535
						// before it is stored.
						iY = (int)lagMod.getValFor(j);
						if (iY < 0) { iY = 0; } else if (iY > 65535) { iY = 65535; }
						m_aiGamLag[j] = iY;
					}
					// A split point is carried into the next segment as its start. A point that
					// ends a segment without being split can only be the last point.
					lst_Wrk.Clear();
					if (pt.isSplit)
					{
						lst_Wrk.Add(pt);
					}
					isFirstLag = false;
				}
			}

			// The filled table becomes the spline candidate, which drawGamma shows in red.
			m_gamSp = new Gamma(m_aiGamLag);
			m_gamNew = m_gamSp;
		}

		/**
		 * ラグランジュ曲線の一覧と補間式一覧を更新する。
		 * 出力結果はガンマ値図に反映される。
		 */
		void updateListLag()
		{
			// Sorting puts the points in the order PtCtrl's comparison defines. It also makes the
			// list box indices match m_lstPtCtrl, which btnSpPtDele_Click relies on.
			m_lstPtCtrl.Sort();

			lstBSpline.Items.Clear();
			int iIndex = -1;
			int i;
			for (i = 0; i < m_lstPtCtrl.Count; i++)
			{
				if (m_ptCtrl == m_lstPtCtrl[i])
				{
					iIndex = i;
				}

				lstBSpline.Items.Add(m_lstPtCtrl[i]);
			}
			if (0 <= iIndex)
			{
				// The previous selection is restored by reference after the refill. The flag makes
				// lstBSpline_SelectedIndexChanged return, so updateSpNum does not push values back
				// into the controls.
				m_isLstBSpline_Changing = true;
				lstBSpline.SelectedIndex = iIndex;
				m_isLstBSpline_Changing = false;
			}

			// Both the segment list and the preview table are rebuilt from scratch. Entries this
			// method does not write stay 0 until the idle pass fills them.
			m_lstLag = new List<LagrngMod>();

			m_aiGamLag = new int[65536];
			
			bool isFirstLag = false;
			bool isLastLag = false;

			List<PtCtrl> lst_Wrk = new List<PtCtrl>();
			for (int j = 0; j < m_lstPtCtrl.Count; j++)
			{
				PtCtrl pt = m_lstPtCtrl[j];
				// Unlike updateGamWithLag, every point is added here, so lst_Wrk holds all points
				// of the segment being built, starting with any split point carried over.
				lst_Wrk.Add(pt);
				if (0 == j)
				{
					isFirstLag = true;
				}
				if (j == m_lstPtCtrl.Count - 1)
				{
					isLastLag = true;
				}

				if (pt.isSplit || isLastLag)
				{
					List<Pt2d> lstpt = new List<Pt2d>();

					// Only the first point of a segment can be a carried split point; it
					// contributes pt2d1, while it closed the previous segment with pt2d0. For the
					// default points (0,0) and (65535,65535), the single segment uses both pt2d0
					// values.
					bool isFirst1 = true;
					foreach (PtCtrl p in lst_Wrk)
					{
						if (isFirst1 && p.isSplit)
						{
							lstpt.Add(p.pt2d1);
						}
						else
						{
							lstpt.Add(p.pt2d0);
						}
						isFirst1 = false;
					}

					Pt2d[] pts = lstpt.ToArray();

					// One LagrngMod is added per segment, in segment order, so updateGamWithLag
					// can walk m_lstLag with a running index.
					LagrngMod lagMod = new LagrngMod();
					lagMod.setData(pts);
					m_lstLag.Add(lagMod);

					int iPosS = 0;
					if (!isFirstLag)
					{
						iPosS = lst_Wrk[0].isSplit
							? lst_Wrk[0].iPosX1
							: lst_Wrk[0].iPosX0;
					}
					int iPosE = 65535;
					if (!isLastLag)
					{
						iPosE = pt.iPosX0;
					}
					
					int iY = 0;
					// Only multiples of 257 are evaluated, matching the 256 inputs drawGamma
					// samples. A full-range segment therefore costs 256 evaluations here instead
					// of 65536.
					for (i = iPosS; i <= iPosE; i++)
					{
						if (i % 257 == 0) {
							iY = (int)lagMod.getValFor(i);
							if (iY < 0) { iY = 0; } else if (iY > 65535) { iY = 65535; }
							m_aiGamLag[i] = iY;
						}
					}
					lst_Wrk.Clear();
					if (pt.isSplit)
					{
						lst_Wrk.Add(pt);
					}
					isFirstLag = false;
				}
			}

			m_gamSp = new Gamma(m_aiGamLag);
			m_gamNew = m_gamSp;
		}

		/**
		 * ラグランジュ点一覧を更新して図を描き、アイドル時の再計算を予約する。
		 */
		void updateGraphLagFast()
		{
			// Rebuilds the segments and the sparse preview and draws it. The full 65536-entry fill
			// is left to Application_Idle, so each slider step does only the 256-point work.
			updateListLag();

			drawGamma();

			m_isToCalc = true;

		}

		/**
		 * ロード時の処理
		 */
		private void FormMain_Load(object sender, EventArgs e)
		{
			// Any exception during loading is caught and dropped without a message, so the form
			// still opens with whatever state was set up to that point.
			try
			{
				// Only standalone windows restore their saved position and size, through
				// Wnd.setWithinScreen.
				if (!m_isDlg)
				{
					Wnd.setWithinScreen(this
						, appSetting.ptFormMain
						, appSetting.szFormMain
						, new Size(581, 543)
					);
				}

				// 言語を選択。
				int iIndex0 = 0;
				// Combo indices follow the item order: 1 for en, 2 for ja and 0 for no stored
				// language. cmBLang_SelectedIndexChanged maps them back the same way.
				switch (appSetting.strLang) {
					case "en":
						iIndex0 = 1;
						break;
					case "ja":
						iIndex0 = 2;
						break;
					default:
						iIndex0 = 0;
						break;
				}
				if (iIndex0 < 0 || cmBLang.Items.Count <= iIndex0) {
					iIndex0 = 0;
				}
				// m_isLoaded is still false at this point, so this selection change neither shows
				// the restart message nor saves the setting.
				cmBLang.SelectedIndex = iIndex0;

				this.setFont(appSetting.fontAll);

				string[] strParams = null;
				if (!m_isDlg)
				{
					// 実行時の引数を取得。
					string strPathFile = null;
					// GetCommandLineArgs puts the program path at index 0, so index 1 is the first
					// user argument; any further arguments are ignored.
					strParams = System.Environment.GetCommandLineArgs();
					if (null != strParams && 1 < strParams.Length)
					{
						strPathFile = strParams[1];
					}
					Gamma gam = null;
					if (null != strPathFile
						&& 0 < strPathFile.Length
						&& File.Exists(strPathFile)
					)
					{
						string strMsgErr;
						
						// An error message is shown when there is one, but only a non-null result
						// replaces the curves and records the path.
						gam = Gamma.loadFromFile(strPathFile, out strMsgErr);
						if (null != strMsgErr)
						{
							MessageBox.Show(this, strMsgErr, this.Text);
						}
					}
					if (null != gam)
					{
						m_gam = gam;
						m_gamReserved = gam;

						m_strPathFile = strPathFile;

						strMsg = m_strPathFile;
					}
				}


				// Seeds the spline tab with the two end points, which also makes the spline
				// through them the initial red candidate.
				this.spAllDele();

				// Cancel and OK belong to dialog mode and Exit to standalone mode. Apply is
				// enabled only if deVoidGammaApply was assigned before the form loaded.
				this.btnCancel.Enabled = m_isDlg;
				this.btnApply.Enabled = (null == deVoidGammaApply)
					? false
					: true;
				this.btnOk.Enabled = m_isDlg;
				this.btnExit.Enabled = !m_isDlg;

				this.onResized();

				this.drawGamma();

				// From here on, Resize, Move and language changes are written to the settings.
				m_isLoaded = true;
			}
			catch (Exception)
			{
			}
		}

		/**
		 * フォームのサイズ変更時の処理。
		 */
		void onResized()
		{
			// Buttonのサイズ定義。
			int iWidBtn = ClientSize.Width / 6;

			// Each visible button takes one sixth of the client width; a client width of 581 gives
			// 96-pixel buttons at 0, 96, ..., 480. Dialog mode fills all six slots.
			if (m_isDlg) {
				this.btnLoad.Left = 0;
				this.btnLoad.Width = iWidBtn;
				this.btnLoad.Visible = true;
				this.btnSaveAs.Left = iWidBtn * 1;
				this.btnSaveAs.Width = iWidBtn;
				this.btnSaveAs.Visible = true;
				this.btnApply.Left = iWidBtn * 2;
				this.btnApply.Width = iWidBtn;
				this.btnApply.Visible = true;
				this.btnReset.Left = iWidBtn * 3;
				this.btnReset.Width = iWidBtn;
				this.btnReset.Visible = true;
				this.btnCancel.Left = iWidBtn * 4;
				this.btnCancel.Width = iWidBtn;
				this.btnCancel.Visible = true;
				this.btnOk.Left = iWidBtn * 5;
				this.btnOk.Width = iWidBtn;
				this.btnOk.Visible = true;

				this.btnExit.Visible = false;
				this.btnSave.Visible = false;
			}
			else {
				// Standalone mode leaves slot 4 empty so that Exit sits in the rightmost slot.
				this.btnLoad.Left = 0;
				this.btnLoad.Width = iWidBtn;
				this.btnLoad.Visible = true;
				this.btnSave.Left = iWidBtn * 1;
				this.btnSave.Width = iWidBtn;
				this.btnSave.Visible = true;
				this.btnSaveAs.Left = iWidBtn * 2;
				this.btnSaveAs.Width = iWidBtn;
				this.btnSaveAs.Visible = true;
				this.btnReset.Left = iWidBtn * 3;
				this.btnReset.Width = iWidBtn;
				this.btnReset.Visible = true;
				this.btnExit.Left = iWidBtn * 5;
				this.btnExit.Width = iWidBtn;
				this.btnExit.Visible = true;

				this.btnCancel.Visible = false;
				this.btnOk.Visible = false;
				this.btnApply.Visible = false;
			}

			this.txtBMsg.Width = ClientSize.Width;

			this.tabCMain.Width = ClientSize.Width - this.tabCMain.Left;
			this.tabCMain.Height = ClientSize.Height - this.tabCMain.Top;

			// Only the page now shown is laid out; tabCMain_SelectedIndexChanged calls this method
			// again when another page is selected.
			switch (this.tabCMain.SelectedIndex) {
				case 0:
					{
						Size sizWrk = this.tabPPower.ClientSize;
						int iWidWrk = sizWrk.Width;

						// Two half-width buttons with 6-pixel margins: a page width of 300 gives
						// (300 - 12) / 2 = 144 for each, and the second starts 6 pixels after the
						// first one's right edge.
						btnPowDiscard.Width = (iWidWrk - 12) / 2;
						btnPowConfirm.Width = btnPowDiscard.Width;
						btnPowConfirm.Left = btnPowDiscard.Right + 6;
						
						numGamma.Left = iWidWrk - 3 - numGamma.Width;
						
						this.tBarGamma.Width = this.tabPPower.ClientSize.Width - this.tBarGamma.Left - 3;
					}
					break;
				case 1:
					{
						Size sizWrk = this.tabPSpline.ClientSize;
						int iWidWrk = sizWrk.Width;

						btnSpDiscard.Width = (iWidWrk - 12) / 2;
						btnSpConfirm.Width = btnSpDiscard.Width;
						btnSpConfirm.Left = btnSpDiscard.Right + 6;

						// The spline page is split into thirds, with inputs in the middle column
						// and outputs in the right one, both stretched to 6 pixels short of the
						// page edge.
						lblSpIn.Left = iWidWrk / 3;

						lblSpOut.Left = lblSpIn.Left * 2;

						numSpY0.Left = lblSpOut.Left;
						numSpY0.Width = iWidWrk - 6 - numSpY0.Left;

						numSpX0.Left = lblSpIn.Left;
						numSpX0.Width = numSpY0.Width;

						chkBSplit.Left = lblSpIn.Left;

						txtBSpX1.Left = lblSpIn.Left;
						txtBSpX1.Width = numSpX0.Width;

						numSpY1.Left = lblSpOut.Left;
						numSpY1.Width = numSpY0.Width;

						btnSpPtAdd.Width = btnSpDiscard.Width;

						btnSpPtDele.Width = btnSpConfirm.Width;
						btnSpPtDele.Left = btnSpConfirm.Left;

						btnSpSelNone.Width = btnSpDiscard.Width;

						btnSpAllDele.Width = btnSpConfirm.Width;
						btnSpAllDele.Left = btnSpConfirm.Left;

						lstBSpline.Width = this.tabPSpline.ClientSize.Width - this.lstBSpline.Left - 3;

						lstBSpline.Height = this.tabPSpline.ClientSize.Height - this.lstBSpline.Top - 3;
					}
					break;
				case 2:
					{
						Size sizWrk = this.tabPTable.ClientSize;
						int iWidWrk = sizWrk.Width;

						btnTblDiscard.Width = (iWidWrk - 12) / 2;
						btnTblConfirm.Width = btnTblDiscard.Width;
						btnTblConfirm.Left = btnTblDiscard.Right + 6;

						btnDgvCopy.Width = btnTblDiscard.Width;

						btnDgvPaste.Width = btnTblConfirm.Width;
						btnDgvPaste.Left = btnTblConfirm.Left;

						this.dgvTable.Width = this.tabPTable.ClientSize.Width;

						this.dgvTable.Height = this.tabPTable.ClientSize.Height - this.dgvTable.Top;
					}
					break;

				case 3:
					// Every control on the settings page gets the page width less 6 pixels.
					int iSizFormInt = this.tabPSet.ClientSize.Width;

					// 言語
					this.cmBLang.Width = iSizFormInt - 6;
					// フォント
					this.btnFont.Width = this.cmBLang.Width;
					// 情報
					this.btnAbout.Width = this.cmBLang.Width;
					// 共通設定
					this.btnCommConf.Width = this.cmBLang.Width;
					// 登録設定
					this.btnRegConf.Width = this.cmBLang.Width;
					break;
			}
		}

		/**
		 * フォームのサイズ変更時の処理。
		 */
		private void FormMain_Resize(object sender, EventArgs e)
		{
			try
			{
				// Events raised while the form is still being built and placed are ignored, so
				// they cannot overwrite the saved size.
				if (!m_isLoaded)
				{
					return;
				}

				onResized();

				// The size is saved on every resize step, not only when resizing ends.
				appSetting.szFormMain = this.Size;
				appSetting.Save();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(null, ex);
			}
		}

		/**
		 * フォームの左と上の座標が変更された時の処理。
		 */
		private void FormMain_Move(object sender, EventArgs e)
		{
			try
			{
				if (!m_isLoaded)
				{
					return;
				}

				// The location is saved the same way, on every move after loading.
				appSetting.ptFormMain = this.Location;
				appSetting.Save();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(null, ex);
			}
		}

		/**
		 * マウスのホイールを画面内で回転した時の処理。
		 */
		private void FormMain_MouseWheel(object sender, MouseEventArgs e)
		{
			// Controlキー押下中でなければ終了。
			if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
			{
				return;
			}

			// フォントサイズの変更中なら終了。
			if (m_isCtrlWheel)
			{
				// Blocks a second size change while one is running; finally always clears the
				// flag, even after an error.
				return;
			}

			try
			{
				try
				{
					// フォントサイズ変更中にする。
					m_isCtrlWheel = true;

					//--------
					// 初期化。
					//--------
					Font fntWrk = appSetting.fontAll;
					// Steps to the next entry in afSizeFont: up picks the smallest larger size,
					// down the largest smaller one. From 9.5 points, up gives 10 and down gives 9.
					// From 72 there is no larger entry, so fSiz stays 0 and falls back to 72;
					// likewise, 6 stays 6 going down.
					float fSizCrr = fntWrk.SizeInPoints;
					float fSiz = 0f;

					//--------
					// マウスホイールが上向きなら、
					// フォントサイズを一段階拡大する。
					//--------
					if (0 < e.Delta)
					{
						// フォントサイズのリストを走査。
						for (int i = 0; i < afSizeFont.Length; i++)
						{
							// 現在のフォントサイズよりも大きいフォントサイズの内で最小のものを選ぶ。
							if (fSizCrr < afSizeFont[i])
							{
								fSiz = afSizeFont[i];
								// 走査を終了。
								break;
							}
						}
						if (0f == fSiz)
						{
							fSiz = afSizeFont[afSizeFont.Length - 1];
						}
					}
					//--------
					// マウスホイールが下向きなら、
					// フォントサイズを一段階縮小する。
					//--------
					else
					{
						// フォントサイズのリストを末尾から走査。
						for (int i = afSizeFont.Length - 1; 0 <= i; i--)
						{
							// 現在のフォントサイズよりも小さいフォントサイズの内で最大のものを選ぶ。
							if (afSizeFont[i] < fSizCrr)
							{
								fSiz = afSizeFont[i];
								// 走査を終了。
								break;
							}
						}
						if (0f == fSiz)
						{
							fSiz = afSizeFont[0];
						}
					}

					// The new size is saved and applied to every control, then the current page is
					// laid out again for the new heights.
					Font fnt = new Font(fntWrk.FontFamily, fSiz, fntWrk.Style);
					appSetting.fontAll = fnt;
					appSetting.Save();

					this.setFont(fnt);
					this.onResized();

				}
				catch (Exception ex)
				{
					Share.errMsgBox(this, ex);
				}
			}
			finally
			{
				// フォントサイズ変更中を解除する。
				m_isCtrlWheel = false;
			}
		}

		/**
		 * キャンセルボタンを押した時の処理。
		 */
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// InitializeComponent gives this button DialogResult.Cancel, which a ShowDialog
				// caller receives; m_gam is left as it is.
				Close();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * リセットボタンを押した時の処理。
		 */
		private void btnReset_Click(object sender, EventArgs e)
		{
			try
			{
				// Restores the confirmed curve to the one given at construction or loaded from the
				// command line. The red candidate stays unchanged.
				m_gam = m_gamReserved;
				drawGamma();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 適用ボタンを押した時の処理。
		 */
		private void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
				// Hands over the confirmed curve m_gam, not the red candidate, so edits that have
				// not been confirmed are not passed on.
				if (null != deVoidGammaApply)
				{
					deVoidGammaApply(m_gam);
				}
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 読込ボタンを押した時の処理。
		 */
		private void btnLoad_Click(object sender, EventArgs e)
		{
			try {
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.InitialDirectory = Conf.strDirGamma;
				dlg.Filter = FormMain_str._Filter_Gamma
					+ FormMain_str._Filter_All;

				// In standalone mode the message box holds the current file path, which is offered
				// as the default if that file still exists.
				if (!m_isDlg && File.Exists(this.txtBMsg.Text))
				{
					dlg.FileName = this.txtBMsg.Text;
				}

				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					dlg.Dispose();
					return;
				}

				string strPathFileWrk = dlg.FileName;

				string strMsgErr;
				Gamma gam = Gamma.loadFromFile(strPathFileWrk, out strMsgErr);
				// A load error message is shown, but only a null result stops the load; a non-null
				// curve is used even after a message.
				if (null != strMsgErr)
				{
					MessageBox.Show(this, strMsgErr
						, this.Text
					);
				}
				if (null == gam)
				{
					dlg.Dispose();
					return;
				}

				// In dialog mode the path is not recorded, so the message box and the save path
				// keep their values.
				if (!m_isDlg)
				{
					this.txtBMsg.Text = strPathFileWrk;
					m_strPathFile = strPathFileWrk;
				}
				// The loaded curve becomes the confirmed curve directly, without Confirm.
				// m_gamReserved is not changed, so Reset still returns to the earlier curve.
				m_gam = gam;

				drawGamma();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 別名保存ダイアログを開いて保存する。
		 */
		void saveAs(bool isDlgArg) {
			string strPathFileWrk = m_strPathFile;
			// Save passes false and writes straight to m_strPathFile when a path is known; Save As
			// passes true and always asks. A null or empty path also forces the dialog, which is
			// prefilled with the path when there is one.
			if (isDlgArg
				|| null == strPathFileWrk
				|| strPathFileWrk.Length < 1
			) {
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.InitialDirectory = Conf.strDirGamma;
				if (null != strPathFileWrk)
				{
					dlg.FileName = strPathFileWrk;
				}
				dlg.Filter = FormMain_str._Filter_Gamma
					+ FormMain_str._Filter_All;

				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					dlg.Dispose();
					return;
				}

				strPathFileWrk = dlg.FileName;
			}

			string strMsgErr;
			// The confirmed curve m_gam is written, not the red candidate; a message returned in
			// strMsgErr is shown in a message box.
			m_gam.saveAs(strPathFileWrk, out strMsgErr);
			if (null != strMsgErr) {
				MessageBox.Show(this, strMsgErr, this.Text);
				return;
			}
		}

		/**
		 * 別名保存ボタンを押した時の処理。
		 */
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			try {
				saveAs(true);
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}
		/**
		 * 保存ボタンを押した時の処理。
		 */
		private void btnSave_Click(object sender, EventArgs e)
		{
			try {
				saveAs(false);
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * OKボタンを押した時の処理。
		 */
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// InitializeComponent gives this button DialogResult.OK, which a ShowDialog caller
				// receives.
				Close();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 終了ボタンを押した時の処理。
		 */
		private void btnExit_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * パワー指定の指定値をキャンセルした時の処理。
		 */
		private void btnPowDiscard_Click(object sender, EventArgs e)
		{

			try
			{
				// Clears only the displayed candidate. m_gamPow is kept, so switching tabs brings
				// it back as the candidate.
				m_gamNew = null;
				drawGamma();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}

		}
		/**
		 * パワー指定の指定値を確定した時の処理。
		 */
		private void btnPowConfirm_Click(object sender, EventArgs e)
		{

			try
			{
				// With no candidate, for example after Discard, the ?? keeps the current curve.
				m_gam = m_gamNew ?? m_gam;
				drawGamma();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}

		}
		/**
		 * パワー指定のガンマ値のつまみをスクロールした時の処理。
		 */
		private void tBarGamma_Scroll(object sender, EventArgs e)
		{
			try
			{
				// Guards against the echo from numGamma: setting numGamma.Value below raises its
				// ValueChanged, which returns early while this flag is set.
				if (m_isUpdatingGamma)
				{
					return;
				}
				// Trackbar ticks are tenths of a gamma value, so the range 2..50 set in
				// InitializeComponent maps to 0.2..5.0; for example, tick 22 gives 2.2.
				double iGamma = tBarGamma.Value / 10d;

				m_isUpdatingGamma = true;
				// The value is clamped to the up-down control's own range first, since assigning a
				// value outside Minimum..Maximum throws.
				numGamma.Value = Share.withinMaxMin<decimal>((decimal)iGamma, numGamma.Maximum, numGamma.Minimum);

				updateGammaPower(new Gamma(iGamma));

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isUpdatingGamma = false;
			}

		}
		/**
		 * パワー指定のガンマ値を変更した時の処理。
		 */
		private void numGamma_ValueChanged(object sender, EventArgs e)
		{

			try
			{
				if (m_isUpdatingGamma)
				{
					return;
				}
				double iGamma = (double)numGamma.Value;

				m_isUpdatingGamma = true;
				// The reverse mapping truncates, so 1.25 becomes tick 12, and the result is then
				// clamped to the trackbar range.
				tBarGamma.Value = Share.withinMaxMin<int>((int)(iGamma * 10), tBarGamma.Maximum, tBarGamma.Minimum);

				// The curve is built from the exact up-down value, not from the truncated tick.
				updateGammaPower(new Gamma(iGamma));

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isUpdatingGamma = false;
			}

		}

		/**
		 * スプライン曲線の指定値をキャンセルした時の処理。
		 */
		private void btnSpDiscard_Click(object sender, EventArgs e)
		{

			try
			{
				// As on the power tab, m_gamSp survives the discard and returns on the next tab
				// switch or spline edit.
				m_gamNew = null;
				drawGamma();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}

		}
		/**
		 * スプライン曲線の指定値を確定した時の処理。
		 */
		private void btnSpConfirm_Click(object sender, EventArgs e)
		{

			try
			{
				// m_gamNew here is m_gamSp, as last set by updateListLag or by the idle pass.
				m_gam = m_gamNew ?? m_gam;
				drawGamma();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}

		}

		/**
		 * スプライン曲線のラグランジュ点を追加する処理。
		 */
		private void btnSpPtAdd_Click(object sender, EventArgs e)
		{

			try
			{
				// A split point starts with both outputs equal to numSpY0; numSpY1 is not used
				// when a point is added.
				PtCtrl pt = chkBSplit.Checked
					? new PtCtrl((int)numSpX0.Value, (int)numSpY0.Value, (int)numSpY0.Value)
					: new PtCtrl((int)numSpX0.Value, (int)numSpY0.Value);

				// 追加対象一覧にすでに同じ座標があるなら終了。
				bool isAlready = false;
				// Points are unique by X0 only, so a second point at the same input is refused
				// with a message, whatever its outputs.
				foreach (PtCtrl p in m_lstPtCtrl)
				{
					if (null != p)
					{
						if (p.iPosX0 == pt.iPosX0)
						{
							isAlready = true;
							break;
						}
					}
				}
				if (isAlready)
				{
					MessageBox.Show(this
						, String.Format(FormMain_str.btnSpPtAdd_Click_Already, pt.iPosX0.ToString())
						, this.Text
					);
					return;
				}

				m_lstPtCtrl.Add(pt);

				// updateListLag sorts the new point into place, and the curve is redrawn.
				updateGraphLagFast();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * スプライン曲線のラグランジュ点を更新する処理。
		 */
		void updatePtCtrl()
		{
			if (null == m_ptCtrl)
			{
				return;
			}
			if (null == m_lstPtCtrl)
			{
				return;
			}

			// 追加対象一覧に同じ座標があるなら終了。
			foreach (PtCtrl p in m_lstPtCtrl)
			{
				// Moving the selected point onto another point's X0 is silently ignored, which
				// keeps X0 unique. The comparison is by reference, so the selected point itself
				// does not count.
				if (p != m_ptCtrl && p.iPosX0 == (int)numSpX0.Value)
				{
					return;
				}
			}

			// Y1 is taken from numSpY1 only for a split point; for a plain point that control's
			// value is not used.
			if (m_ptCtrl.isSplit)
			{
				m_ptCtrl.update((int)numSpX0.Value, (int)numSpY0.Value, (int)numSpY1.Value);
			}
			else
			{
				m_ptCtrl.update((int)numSpX0.Value, (int)numSpY0.Value);
			}
			// update changes the point in place, so the list must be sorted again and the segments
			// rebuilt.
			updateGraphLagFast();
		}

		/**
		 * スプライン曲線のラグランジュ点を更新するボタンを押した時の処理。
		 */
		private void btnSpPtUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				updatePtCtrl();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}
		/**
		 * スプライン曲線のラグランジュ点を削除するボタンを押した時の処理。
		 */
		private void btnSpPtDele_Click(object sender, EventArgs e)
		{
			try
			{
				int iIndexSel = this.lstBSpline.SelectedIndex;
				if (iIndexSel < 0)
				{
					return;
				}

				// List box items are added in order from the sorted m_lstPtCtrl, so the selected
				// index addresses the same point there. The end points can be deleted as well.
				m_lstPtCtrl.RemoveAt(iIndexSel);
				updateGraphLagFast();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}
		/**
		 * スプライン曲線のラグランジュ点の選択をすべて解除する処理。
		 */
		private void btnSpSelNone_Click(object sender, EventArgs e)
		{
			try
			{
				// Setting -1 raises SelectedIndexChanged, which clears m_ptCtrl through
				// updateSpNum and enables Add again.
				this.lstBSpline.SelectedIndex = -1;
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * スプライン曲線のラグランジュ点をすべて削除する処理。
		 */
		void spAllDele()
		{
			m_lstPtCtrl.Clear();
			// Resets the list to the two end points (0,0) and (65535,65535), which form a single
			// segment covering the full range.
			m_lstPtCtrl.Add(new PtCtrl(0, 0));
			m_lstPtCtrl.Add(new PtCtrl(65535, 65535));
			updateGraphLagFast();
		}
		/**
		 * スプライン曲線のラグランジュ点をすべて削除するボンを押した時の処理。
		 */
		private void btnSpAllDele_Click(object sender, EventArgs e)
		{
			try
			{
				spAllDele();
				drawGamma();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * スプライン曲線のラグランジュ点の選択に応じた処理。
		 */
		void updateSpNum()
		{
			// Reloads m_ptCtrl from the list box selection. With nothing selected, the controls
			// keep their last values.
			int iIndexSel = this.lstBSpline.SelectedIndex;
			if (iIndexSel < 0)
			{
				m_ptCtrl = null;
			}
			else
			{
				m_ptCtrl = this.lstBSpline.Items[iIndexSel] as PtCtrl;
			}

			if (null == m_ptCtrl)
			{
				return;
			}

			// Each code-driven change sets that control's own flag, so its handler returns instead
			// of calling updatePtCtrl with a half-updated set of values. Values are clamped into
			// each control's range first.
			m_isNumSpX0_Changing = true;
			this.numSpX0.Value = Share.withinMaxMin<decimal>(m_ptCtrl.iPosX0, this.numSpX0.Maximum, this.numSpX0.Minimum);
			m_isNumSpX0_Changing = false;

			m_isTBarX0_Changing = true;
			this.tBarX0.Value = Share.withinMaxMin<int>(m_ptCtrl.iPosX0, this.tBarX0.Maximum, this.tBarX0.Minimum);
			m_isTBarX0_Changing = false;

			m_isNumSpY0_Changing = true;
			this.numSpY0.Value = Share.withinMaxMin<decimal>((decimal)m_ptCtrl.iPosY0, this.numSpY0.Maximum, this.numSpY0.Minimum);
			m_isNumSpY0_Changing = false;

			m_isTBarY0_Changing = true;
			this.tBarY0.Value = Share.withinMaxMin<int>(m_ptCtrl.iPosY0, this.tBarY0.Maximum, this.tBarY0.Minimum);
			m_isTBarY0_Changing = false;

			m_isChkBSplit_Changing = true;
			this.chkBSplit.Checked = m_ptCtrl.isSplit;
			m_isChkBSplit_Changing = false;

			// The X1 text and the Y1 controls are refreshed only for split points; for a plain
			// point they keep their previous contents.
			if (!m_ptCtrl.isSplit)
			{
				return;
			}

			txtBSpX1.Text = m_ptCtrl.iPosX1.ToString();

			m_isNumSpY1_Changing = true;
			this.numSpY1.Value = Share.withinMaxMin<decimal>((decimal)m_ptCtrl.iPosY1, this.numSpY1.Maximum, this.numSpY1.Minimum);
			m_isNumSpY1_Changing = false;

			m_isTBarY1_Changing = true;
			this.tBarY1.Value = Share.withinMaxMin<int>(m_ptCtrl.iPosY1, this.tBarY1.Maximum, this.tBarY1.Minimum);
			m_isTBarY1_Changing = false;
		}

		/**
		 * スプライン曲線のラグランジュ点を選択している項目が変更された時の処理。
		 * btnSpPtDele（削除）を入力可能にし、
		 * btnSpPtAdd（追加）を入力不可にする。
		 */
		private void lstBSpline_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the event that updateListLag raises when restoring the selection, and any
			// nested change while this handler runs.
			if (m_isLstBSpline_Changing)
			{
				return;
			}

			try
			{
				m_isLstBSpline_Changing = true;

				bool isSelectedSome = (0 <= lstBSpline.SelectedIndex);

				// Add is available only when no point is selected, and Delete only when one is
				// selected.
				this.btnSpPtAdd.Enabled = !isSelectedSome;
				this.btnSpPtDele.Enabled = isSelectedSome;

				updateSpNum();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isLstBSpline_Changing = false;
			}
		}

		/**
		 * 選択中のページが変更された時の処理。
		 */
		private void tabCMain_SelectedIndexChanged(object sender, EventArgs e)
		{

			try {
				// Lays out the newly shown page; it runs again after the candidate is switched
				// below.
				onResized();

				bool isTrkBarEable = false;
				// Each editing tab restores its own candidate: power, spline or table. The
				// settings tab (3) leaves the current candidate in place.
				switch (tabCMain.SelectedIndex) {
					case 0:
						m_gamNew = m_gamPow;
						break;
					case 1:
						m_gamNew = m_gamSp;
						isTrkBarEable = true;
						break;
					case 2:
						m_gamNew = m_gamTbl;
						// The grid is rebuilt from the confirmed curve m_gam every time the table
						// tab is opened.
						convGam2Dgv();
						break;
				}
				// The sliders beside the graph edit the selected spline point, so they are enabled
				// only on the spline tab.
				this.tBarX0.Enabled = isTrkBarEable;
				this.tBarY0.Enabled = isTrkBarEable;
				this.tBarY1.Enabled = isTrkBarEable;

				onResized();
				drawGamma();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * スプライン曲線のX0の入力欄が更新された時の処理。
		 * スプライン曲線のX0のつまみの値も更新する。
		 */
		private void numSpX0_ValueChanged(object sender, EventArgs e)
		{
			if (m_isNumSpX0_Changing)
			{
				return;
			}
			try
			{
				m_isNumSpX0_Changing = true;

				m_isNumSpX0_Changing = true;
				// Setting TrackBar.Value in code does not raise Scroll, so tBarX0_Scroll does not
				// run here; the point is then updated once.
				this.tBarX0.Value = Share.withinMaxMin<int>((int)numSpX0.Value, this.tBarX0.Maximum, this.tBarX0.Minimum);
				m_isNumSpX0_Changing = false;

				this.updatePtCtrl();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isNumSpX0_Changing = false;
			}
		}

		/**
		 * スプライン曲線のX0のつまみが更新された時の処理。
		 * スプライン曲線のX0の入力欄の値も更新する。
		 */
		private void tBarX0_Scroll(object sender, EventArgs e)
		{
			if (m_isTBarX0_Changing)
			{
				return;
			}

			try
			{
				m_isTBarX0_Changing = true;

				// Setting numSpX0.Value raises its ValueChanged; the flag makes that handler
				// return, so updatePtCtrl runs only once, here.
				m_isNumSpX0_Changing = true;
				this.numSpX0.Value = Share.withinMaxMin<decimal>(this.tBarX0.Value, this.numSpX0.Maximum, this.numSpX0.Minimum);
				m_isNumSpX0_Changing = false;

				this.updatePtCtrl();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isTBarX0_Changing = false;
			}

		}

		/**
		 * スプライン曲線のY0の入力欄が更新された時の処理。
		 * スプライン曲線のY0のつまみの値も更新する。
		 */
		private void numSpY0_ValueChanged(object sender, EventArgs e)
		{
			if (m_isNumSpY0_Changing)
			{
				return;
			}

			try
			{
				m_isNumSpY0_Changing = true;

				// Same pattern as for X0: the slider is synced under its own flag, then the
				// selected point is updated.
				m_isTBarY0_Changing = true;
				this.tBarY0.Value = Share.withinMaxMin<int>((int)numSpY0.Value, this.tBarY0.Maximum, this.tBarY0.Minimum);
				m_isTBarY0_Changing = false;

				this.updatePtCtrl();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isNumSpY0_Changing = false;
			}
		}

		/**
		 * スプライン曲線のY0のつまみが更新された時の処理。
		 * スプライン曲線のY0の入力欄の値も更新する。
		 */
		private void tBarY0_Scroll(object sender, EventArgs e)
		{
			if (m_isTBarY0_Changing)
			{
				return;
			}

			try
			{
				m_isTBarY0_Changing = true;

				// Mirror of tBarX0_Scroll for the first output value.
				m_isNumSpY0_Changing = true;
				this.numSpY0.Value = Share.withinMaxMin<decimal>(this.tBarY0.Value, this.numSpY0.Maximum, this.numSpY0.Minimum);
				m_isNumSpY0_Changing = false;

				this.updatePtCtrl();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isTBarY0_Changing = false;
			}

		}

		/**
		 * スプライン曲線のY1の入力欄が更新された時の処理。
		 * スプライン曲線のY1のつまみの値も更新する。
		 */
		private void numSpY1_ValueChanged(object sender, EventArgs e)
		{
			if (m_isNumSpY1_Changing)
			{
				return;
			}

			try
			{
				m_isNumSpY1_Changing = true;

				// Same pattern for the second output, which updatePtCtrl uses only when the
				// selected point is split.
				m_isTBarY1_Changing = true;
				this.tBarY1.Value = Share.withinMaxMin<int>((int)numSpY1.Value, this.tBarY1.Maximum, this.tBarY1.Minimum);
				m_isTBarY1_Changing = false;

				this.updatePtCtrl();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isNumSpY1_Changing = false;
			}
		}
		/**
		 * スプライン曲線のY1のつまみが更新された時の処理。
		 * スプライン曲線のY1の入力欄の値も更新する。
		 */
		private void tBarY1_Scroll(object sender, EventArgs e)
		{
			if (m_isTBarY1_Changing)
			{
				return;
			}

			try
			{
				m_isTBarY1_Changing = true;

				m_isNumSpY1_Changing = true;
				// Mirror of tBarY0_Scroll for the second output.
				this.numSpY1.Value = Share.withinMaxMin<decimal>(this.tBarY1.Value, this.numSpY1.Maximum, this.numSpY1.Minimum);
				m_isNumSpY1_Changing = false;

				this.updatePtCtrl();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
			finally
			{
				m_isTBarY1_Changing = false;
			}

		}

		/**
		 * 分割のチェックボックスが変更された時の処理。
		 * 選択中のラグランジュ点の分割の有無も更新する。
		 */
		private void chkBSplit_CheckedChanged(object sender, EventArgs e) {
			try {
				// numSpY1 follows the check box even for code-driven changes from updateSpNum,
				// because this runs before the guard below.
				numSpY1.Enabled = chkBSplit.Checked;
			}
			catch (Exception ex) {
				Share.errMsgBox(this, ex);
			}

			if (m_isChkBSplit_Changing) {
				return;
			}
			try {
				m_isChkBSplit_Changing = true;
				
				if (null == m_ptCtrl) {
					return;
				}
				// Nothing changes when the point already matches the box, as when updateSpNum sets
				// the box from the point.
				if (m_ptCtrl.isSplit == chkBSplit.Checked) {
					return;
				}

				if (chkBSplit.Checked) {
					// Making a point split starts its second output equal to the first;
					// unsplitting calls the two-value update.
					m_ptCtrl.update(m_ptCtrl.iPosX0, m_ptCtrl.iPosY0, m_ptCtrl.iPosY0);
				}
				else {
					m_ptCtrl.update(m_ptCtrl.iPosX0, m_ptCtrl.iPosY0);
				}
			}
			catch (Exception ex) {
				Share.errMsgBox(this, ex);
			}
			finally {
				m_isChkBSplit_Changing = false;
			}
		}

		/**
		 * 変換表の指定値をキャンセルした時の処理。
		 */
		private void btnTblDiscard_Click(object sender, EventArgs e)
		{

			try
			{
				m_gamNew = null;
				drawGamma();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}

		}
		/**
		 * 変換表の指定値を確定した時の処理。
		 */
		private void btnTblConfirm_Click(object sender, EventArgs e)
		{

			try
			{
				// Confirms the table candidate, which exists only after a cell edit or a paste has
				// built m_gamTbl.
				m_gam = m_gamNew ?? m_gam;
				drawGamma();

			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}

		}
		
		/**
		 * 変換表DataGridViewの更新
		 */
		void convGam2Dgv()
		{
			// Set during binding so that the CellValueChanged events raised while 65536 rows load
			// are ignored instead of each rebuilding the table.
			m_isChanging = true;

			this.dgvTable.SuspendLayout();
			// m_gam.aiGamma must hold at least 65536 entries; row i holds input i and its output.
			int[] aiGamma = m_gam.aiGamma;

			DataTable dt = new DataTable();
			dt.Columns.Add(FormMain_str.Input, typeof(int));
			dt.Columns.Add(FormMain_str.Output, typeof(int));
			for (int i = 0; i <= 65535; i++) {
				object[] aobjWrk = new object[2];
				aobjWrk[0] = i;
				aobjWrk[1] = aiGamma[i];
				dt.Rows.Add(aobjWrk);
			}
			dgvTable.DataSource = dt;

			// The input column is read-only; only the output column is edited, and convDgv2Gamma
			// reads it back.
			dgvTable.Columns[0].ReadOnly = true;
			dgvTable.Columns[0].HeaderText = FormMain_str.Input;

			dgvTable.Columns[1].ReadOnly = false;
			dgvTable.Columns[1].HeaderText = FormMain_str.Output;

			dgvTable.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
			this.dgvTable.ResumeLayout();
			m_isChanging = false;
		}

		/**
		 * 変換表DataGridViewのコピー
		 */
		void cellsCopy()
		{
			// Copies the selected cells in the grid's own clipboard format, whose text form is
			// tab- and newline-separated, which is what cellsPaste parses.
			Clipboard.SetDataObject(this.dgvTable.GetClipboardContent());
		}

		/**
		 * 変換表コピーボタンを押した時の処理。
		 */
		private void btnDgvCopy_Click(object sender, EventArgs e)
		{
			try
			{
				// Ignored while the grid is being rebuilt or pasted into.
				if (m_isChanging) {
					return;
				}

				cellsCopy();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * gamTbl(変換表のガンマ値)を更新。
		 */
		bool convDgv2Gamma(DataGridViewCellEventArgs e)
		{
			m_isChanging = true;

			// A single-cell update is used only when an event with a row in 0..65535 is given and
			// m_gamTbl already exists. A null e, as passed by cellsPaste, or a missing table
			// rebuilds all 65536 entries.
			bool isAll = true;
			int iRow = 0;
			int iCol = 1;
			if (null == e) {
				isAll = false;
			}
			if (isAll) {
				iRow = e.RowIndex;
				if (iRow < 0 || 65536 <= iRow) {
					isAll = false;
				}
			}

			if( isAll && null != m_gamTbl) {
				// Only column 1, the output, is read, whichever cell raised the event.
				m_gamTbl.aiGamma[iRow] = Convert.ToInt32(dgvTable.Rows[iRow].Cells[iCol].Value);
			}
			else {
				int[] aiGamTbl = new int[65536];
				for (int i = 0; i < 65536; i++) {
					aiGamTbl[i] = Convert.ToInt32(dgvTable.Rows[i].Cells[iCol].Value);
				}
				// On the first edit after opening the tab, m_gamTbl is still null, so every row is
				// copied into a new Gamma.
				m_gamTbl = new Gamma(aiGamTbl);
			}

			m_isChanging = false;

			// The table becomes the red candidate and is drawn; the method always returns false.
			m_gamNew = m_gamTbl;
			
			drawGamma();

			return false;
		}

		/**
		 * 選択されているセルのうち左上のセルを返す。
		 */
		static DataGridViewCell getTopLeftCellOf(DataGridViewSelectedCellCollection cellsArg) {
			// Needs at least one cell. Picks the lowest row index, then the lowest column within
			// that row; of (row 3, col 1), (2, 1) and (2, 0) it returns (2, 0).
			DataGridViewCell celTopLeft = cellsArg[0];

			for (int i = 1; i < cellsArg.Count; i++) {
				if (cellsArg[i].RowIndex < celTopLeft.RowIndex) {
					celTopLeft = cellsArg[i];
				}
				else if (cellsArg[i].RowIndex == celTopLeft.RowIndex) {
					if (cellsArg[i].ColumnIndex < celTopLeft.ColumnIndex) {
						celTopLeft = cellsArg[i];
					}
				}
			}

			return celTopLeft;
		}

		/**
		 * 変換表内に選択されている枠か否か
		 */
		static bool isContained(DataGridViewSelectedCellCollection cellsArg, int iRowArg, int iColArg) {
			// Linear scan over the selection; cellsPaste uses it to skip targets outside a
			// multi-cell selection.
			foreach (DataGridViewCell cell in cellsArg) {
				if (cell.RowIndex == iRowArg	&& cell.ColumnIndex == iColArg) {
					return true;
				}
			}
			return false;
		}

		/**
		 * 変換表DataGridViewの貼付
		 */
		void cellsPaste()
		{
			int iRow = 0;
			int iCol = 0;
			DataGridViewSelectedCellCollection cells = this.dgvTable.SelectedCells;
			// Pasting needs a selection and starts at the top-left selected cell.
			if (cells.Count < 1) {
				MessageBox.Show(this, FormMain_str.cellsPaste_NotSel, this.Text);
				return;
			}

			DataGridViewCell cellTopLeft = getTopLeftCellOf(cells);
			iCol = cellTopLeft.ColumnIndex;
			iRow = cellTopLeft.RowIndex;

			// The grid has two columns, so only start columns 0 and 1 can receive data; the loop
			// below caps writes at column 1.
			if (iCol < 0 || 2 < iCol) {
				return;
			}

			// クリップボードからテキストを取得。
			String strClip = Clipboard.GetText();
			if (string.IsNullOrEmpty(strClip)) {
				return;
			}

			// 改行コードを\nに統一する。
			strClip = strClip.Replace("\r\n", "\n");
			// After \r\n has become \n, a lone \r becomes \n as well. Trailing newlines are then
			// trimmed, so a final line break adds no empty row.
			strClip = strClip.Replace('\r', '\n');

			// 改行コードを取り除いて複数セルにする。
			String[] strRows = strClip.TrimEnd('\n').Split('\n');

			// Returns while another rebuild or paste is running. This return and the ones before
			// it skip the rebuild in finally.
			if (m_isChanging) {
				return;
			}

			try
			{
				// While this is set, dgvTable_CellValueChanged ignores each cell write below, and
				// one full rebuild happens in finally.
				m_isChanging = true;
			
				foreach (String strRowsEach in strRows)
				{
					// Rows past the end of the grid stop the paste; rows already written are kept.
					if (iRow < 0 || dgvTable.Rows.Count <= iRow) {
						return;
					}

					String[] asVals = strRowsEach.Split('\t');
					// Values beyond column 1 are dropped. Empty fields leave their cell alone but
					// still occupy a column position.
					for (int i = 0; i < asVals.Length && iCol + i <= 1; i++) {
						if (null != asVals[i]) {
							if (0 < asVals[i].Length) {
								// With a multi-cell selection, only cells inside it are written;
								// with a single selected cell the data spreads freely. Selecting
								// row 10, column 1 and pasting 5 and 6 on two lines writes them to
								// rows 10 and 11.
								if (1 < cells.Count
									&& !isContained(cells, iRow, iCol + i)
								) {
									continue;
								}

								int iWrk = 0;
								try {
									// A value that is not an integer stops the paste with a
									// message; rows already written stay, and finally still
									// rebuilds the table.
									iWrk = Convert.ToInt32(asVals[i]);
								}
								catch (Exception ex) {
									MessageBox.Show(this
										, FormMain_str.cellsPaste_Failed + "\n"
										+ String.Format(FormMain_str._CELL
											, iRow.ToString()
											, (iCol + i).ToString()
										) + "\n"
										+ FormMain_str._DATA + asVals[i] + "\n"
										+ FormMain_str._REASON + ex.Message + "\n"
										+ ex.StackTrace
										, this.Text
									);
									return;
								}
								dgvTable.Rows[iRow].Cells[iCol + i].Value = iWrk;
							}
						}
					}
					iRow = iRow + 1;
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace, this.Text);
			}
			finally {
				m_isChanging = false;
				
				// Always rebuilds the whole table from the grid, so the candidate includes
				// everything that was pasted.
				convDgv2Gamma(null);
			}
		}

		/**
		 * 変換表貼付ボタンを押した時の処理。
		 */
		private void btnDgvPaste_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_isChanging) {
					return;
				}

				cellsPaste();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 変換表DataGridViewの値が変更された。
		 */
		private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			try
			{
				if (m_isChanging)
				{
					return;
				}

				// A user edit updates just that row through convDgv2Gamma.
				convDgv2Gamma(e);
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 言語のコンボボックスの値が変更された。
		 */
		private void cmBLang_SelectedIndexChanged(object sender, EventArgs e) {
			try
			{
				// Changes are stored only after loading. The new language takes effect at the next
				// start, when ini sets the UI culture; index 0 stores an empty string, which
				// leaves the culture unchanged.
				if (m_isLoaded) {
					MessageBox.Show(this, FormMain_str.cmBLang_SelectedIndexChanged_Msg, this.Text);
					switch (cmBLang.SelectedIndex) {
						case 1:
							appSetting.strLang = "en";
							break;
						case 2:
							appSetting.strLang = "ja";
							break;
						default:
							appSetting.strLang = "";
							break;
					}
					appSetting.Save();
				}
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 全体のフォントを設定する
		 */
		void setFont(Font fontArg)
		{
			// A null font, for example an unset setting, leaves the layout unchanged.
			if (null == fontArg)
			{
				return;
			}

			int wkSiz;

			// messages
			this.txtBMsg.Font = fontArg;
			// The button row height is 1.25 times the message box height after the font change,
			// truncated, so a 19-pixel box gives 23. The message box is then placed just below
			// that row.
			wkSiz = (int)(this.txtBMsg.Height * 1.25);
			this.txtBMsg.Top = wkSiz;
			// 読込
			this.btnLoad.Font = fontArg;
			this.btnLoad.Height = wkSiz;
			// 保存
			this.btnSave.Font = fontArg;
			this.btnSave.Height = wkSiz;
			// 別名保存
			this.btnSaveAs.Font = fontArg;
			this.btnSaveAs.Height = wkSiz;
			// 適用
			this.btnApply.Font = fontArg;
			this.btnApply.Height = wkSiz;
			// リセット
			this.btnReset.Font = fontArg;
			this.btnReset.Height = wkSiz;
			// キャンセル
			this.btnCancel.Font = fontArg;
			this.btnCancel.Height = wkSiz;
			// OK
			this.btnOk.Font = fontArg;
			this.btnOk.Height = wkSiz;
			// 終了
			this.btnExit.Font = fontArg;
			this.btnExit.Height = wkSiz;

			// Controls are stacked from top to bottom, each placed from the Bottom of the one
			// above, so the order of these assignments matters.
			this.lblOut.Font = fontArg;
			this.lblOut.Top = this.txtBMsg.Bottom + 3;

			this.lblY.Font = fontArg;
			this.lblY.Top = this.lblOut.Bottom + 3;

			this.pctBGamma.Top = this.lblY.Bottom + 3;

			// The Y sliders sit 13 pixels above the graph, and lblIn is right-aligned to the right
			// edge of tBarY1.
			this.tBarY0.Top = this.pctBGamma.Top - 13;
			this.tBarY1.Top = this.tBarY0.Top;

			this.lbl0.Font = fontArg;
			this.lbl0.Top = this.pctBGamma.Bottom + 3;

			this.lblX.Font = fontArg;
			this.lblX.Top = this.lbl0.Top;
			this.lblX.Left = this.pctBGamma.Right - lblX.Width;

			this.lblIn.Font = fontArg;
			this.lblIn.Top = this.lblX.Bottom + 3;
			this.lblIn.Left = this.tBarY1.Right - 3 - this.lblIn.Width;

			this.tBarX0.Top = this.lblIn.Bottom + 3;

			// タブ
			this.tabCMain.Font = fontArg;
			this.tabCMain.Top = this.txtBMsg.Bottom + 3;
			this.tabCMain.Height = this.ClientSize.Height - this.tabCMain.Top;

			// ********
			// パワー指定
			// ********
			// 指定値を破棄
			this.btnPowDiscard.Font = fontArg;
			this.btnPowDiscard.Height = wkSiz;
			// 指定値を反映
			this.btnPowConfirm.Font = fontArg;
			this.btnPowConfirm.Height = wkSiz;
			// ガンマ
			this.numGamma.Font = fontArg;
			this.numGamma.Top = this.btnPowConfirm.Bottom + 6;
			// lblPower
			this.lblGamma.Font = fontArg;
			this.lblGamma.Top = this.numGamma.Top + 2;
			// tbarPower
			this.tBarGamma.Top = this.numGamma.Bottom + 6;

			// ********
			// スプライン曲線
			// ********
			// 指定値を破棄
			this.btnSpDiscard.Font = fontArg;
			this.btnSpDiscard.Height = wkSiz;
			// 指定値を反映
			this.btnSpConfirm.Font = fontArg;
			this.btnSpConfirm.Height = wkSiz;
			// lblSpPoint
			this.lblSpPoint.Font = fontArg;
			this.lblSpPoint.Top = this.btnSpDiscard.Bottom + 6;
			// lblSpIn
			this.lblSpIn.Font = fontArg;
			this.lblSpIn.Top = this.btnSpDiscard.Bottom + 6;
			// lblSpOut
			this.lblSpOut.Font = fontArg;
			this.lblSpOut.Top = this.btnSpConfirm.Bottom + 6;
			// numSpX0
			this.numSpX0.Font = fontArg;
			this.numSpX0.Top = this.lblSpIn.Bottom + 3;
			// numSpY0
			this.numSpY0.Font = fontArg;
			this.numSpY0.Top = this.lblSpOut.Bottom + 3;
			// chkBSplit
			this.chkBSplit.Font = fontArg;
			this.chkBSplit.Top = this.numSpX0.Bottom + 6;
			// txtBSpX1
			this.txtBSpX1.Font = fontArg;
			this.txtBSpX1.Top = this.chkBSplit.Bottom + 6;
			// numSpY1
			this.numSpY1.Font = fontArg;
			this.numSpY1.Top = this.txtBSpX1.Top;
			// btnSpPtAdd
			this.btnSpPtAdd.Font = fontArg;
			this.btnSpPtAdd.Height = wkSiz;
			this.btnSpPtAdd.Top = this.txtBSpX1.Bottom + 6;
			// btnSpPtDele
			this.btnSpPtDele.Font = fontArg;
			this.btnSpPtDele.Height = wkSiz;
			this.btnSpPtDele.Top = this.btnSpPtAdd.Top;
			// btnSpSelNone
			this.btnSpSelNone.Font = fontArg;
			this.btnSpSelNone.Height = wkSiz;
			this.btnSpSelNone.Top = this.btnSpPtAdd.Bottom + 6;
			// btnSpAllDele
			this.btnSpAllDele.Font = fontArg;
			this.btnSpAllDele.Height = wkSiz;
			this.btnSpAllDele.Top = this.btnSpSelNone.Top;
			// lstBSpline
			this.lstBSpline.Top = this.btnSpAllDele.Bottom + 6;
			// The list box and the grid fill the rest of their pages; onResized adjusts them again
			// for the page in view.
			this.lstBSpline.Height = this.tabPSpline.ClientSize.Height - this.lstBSpline.Top;

			// ********
			// 変換表
			// ********
			// 指定値を破棄
			this.btnTblDiscard.Font = fontArg;
			this.btnTblDiscard.Height = wkSiz;
			// 指定値を反映
			this.btnTblConfirm.Font = fontArg;
			this.btnTblConfirm.Height = wkSiz;
			// 変換表コピー
			this.btnDgvCopy.Font = fontArg;
			this.btnDgvCopy.Height = wkSiz;
			this.btnDgvCopy.Top = this.btnTblDiscard.Bottom + 6;
			// 変換表貼付
			this.btnDgvPaste.Font = fontArg;
			this.btnDgvPaste.Height = wkSiz;
			this.btnDgvPaste.Top = this.btnDgvCopy.Top;
			// 変換表
			this.dgvTable.Font = fontArg;
			this.dgvTable.Top = this.btnDgvCopy.Bottom + 6;
			this.dgvTable.Height = this.tabPTable.ClientSize.Height - this.dgvTable.Top;
			this.dgvTable.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

			// ********
			// 設定
			// ********
			// 言語
			this.lblLang.Font = fontArg;
			this.cmBLang.Font = fontArg;
			this.cmBLang.Top = this.lblLang.Bottom + 3;
			// フォント
			this.btnFont.Font = fontArg;
			this.btnFont.Height = wkSiz;
			this.btnFont.Top = this.cmBLang.Bottom + 6;
			// 情報
			this.btnAbout.Font = fontArg;
			this.btnAbout.Height = wkSiz;
			this.btnAbout.Top = this.btnFont.Bottom + 6;
			// 共通設定
			this.btnCommConf.Font = fontArg;
			this.btnCommConf.Height = wkSiz;
			this.btnCommConf.Top = this.btnAbout.Bottom + 6;
			// 登録設定
			this.btnRegConf.Font = fontArg;
			this.btnRegConf.Height = wkSiz;
			this.btnRegConf.Top = this.btnCommConf.Bottom + 6;
		}

		/**
		 * フォント設定ボタンを押した時の処理。
		 */
		private void btnFont_Click(object sender, EventArgs e)
		{
			try
			{
				FontDialog fd = new FontDialog();
				fd.Font = appSetting.fontAll;
				// Cancelling leaves the font unchanged; an accepted font is applied, saved and
				// laid out.
				if (DialogResult.OK != fd.ShowDialog(this))
				{
					fd.Dispose();
					return;
				}
				Font fnt = fd.Font;
				fd.Dispose();
				if (null == fnt)
				{
					return;
				}
				this.setFont(fnt);
				appSetting.fontAll = fnt;
				appSetting.Save();

				this.onResized();
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 情報ボタンを押した時の処理。
		 */
		private void btnAbout_Click(object sender, EventArgs e)
		{
			try
			{
				FormAbout dlgAbout = new FormAbout();
				dlgAbout.ShowDialog(this);
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		/**
		 * 共通設定ボタンを押した時の処理。
		 */
		private void btnCommConf_Click(object sender, EventArgs e)
		{
			try
			{
				// Starts common_configurator.exe from the application's startup folder; a failure
				// to start surfaces as an exception, which Share.errMsgBox reports.
				System.Diagnostics.Process.Start(
					Application.StartupPath
					+ Path.DirectorySeparatorChar + "common_configurator.exe"
				);
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}
		/**
		 * 登録設定ボタンを押した時の処理。
		 */
		private void btnRegConf_Click(object sender, EventArgs e)
		{
			try
			{
				// Starts reg_configurator.exe the same way.
				System.Diagnostics.Process.Start(
					Application.StartupPath
					+ Path.DirectorySeparatorChar + "reg_configurator.exe"
				);
			}
			catch (Exception ex)
			{
				Share.errMsgBox(this, ex);
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.TextBox txtBMsg;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tabCMain;
		private System.Windows.Forms.TabPage tabPTable;
		private System.Windows.Forms.Button btnDgvPaste;
		private System.Windows.Forms.Button btnDgvCopy;
		/// <summary>
		/// convGam2Dgv binds this grid to a 65536-row DataTable; users cannot add or delete rows.
		/// </summary>
		private System.Windows.Forms.DataGridView dgvTable;
		private System.Windows.Forms.TabPage tabPPower;
		/// <summary>
		/// InitializeComponent sets the range to 2..50, read as tenths of a gamma value.
		/// </summary>
		private System.Windows.Forms.TrackBar tBarGamma;
		private System.Windows.Forms.NumericUpDown numGamma;
		private System.Windows.Forms.Label lblGamma;
		private System.Windows.Forms.TabPage tabPSpline;
		/// <summary>
		/// Range 0..65535, the input range of the spline points.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numSpX0;
		private System.Windows.Forms.Label lblSpIn;
		private System.Windows.Forms.Label lbl0;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.Label lblIn;
		private System.Windows.Forms.Label lblOut;
		/// <summary>
		/// Shows the 256 by 256 bitmap that drawGamma builds.
		/// </summary>
		private System.Windows.Forms.PictureBox pctBGamma;
		private System.Windows.Forms.Label lblSpOut;
		private System.Windows.Forms.Button btnSpAllDele;
		/// <summary>
		/// Read-only display of the selected split point's X1.
		/// </summary>
		private System.Windows.Forms.TextBox txtBSpX1;
		private System.Windows.Forms.NumericUpDown numSpY1;
		private System.Windows.Forms.NumericUpDown numSpY0;
		private System.Windows.Forms.Button btnSpPtDele;
		private System.Windows.Forms.Button btnSpPtAdd;
		private System.Windows.Forms.Label lblSpPoint;
		private System.Windows.Forms.Button btnPowDiscard;
		private System.Windows.Forms.Button btnPowConfirm;
		private System.Windows.Forms.Button btnSpDiscard;
		private System.Windows.Forms.Button btnSpConfirm;
		private System.Windows.Forms.Button btnTblDiscard;
		private System.Windows.Forms.Button btnTblConfirm;
		private System.Windows.Forms.Button btnSpSelNone;
		/// <summary>
		/// Holds the PtCtrl objects themselves, in m_lstPtCtrl order.
		/// </summary>
		private System.Windows.Forms.ListBox lstBSpline;
		/// <summary>
		/// Range 0..65535; these sliders edit the selected point and are enabled only on the spline
		/// tab.
		/// </summary>
		private System.Windows.Forms.TrackBar tBarX0;
		private System.Windows.Forms.TrackBar tBarY0;
		private System.Windows.Forms.TrackBar tBarY1;
		private System.Windows.Forms.CheckBox chkBSplit;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.TabPage tabPSet;
		private System.Windows.Forms.Button btnFont;
		/// <summary>
		/// Drop-down list whose three items map to no stored language, en and ja.
		/// </summary>
		private System.Windows.Forms.ComboBox cmBLang;
		private System.Windows.Forms.Label lblLang;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Button btnCommConf;
		private System.Windows.Forms.Button btnRegConf;

		/// <summary>
		/// デザイナサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.txtBMsg = new System.Windows.Forms.TextBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabCMain = new System.Windows.Forms.TabControl();
			this.tabPPower = new System.Windows.Forms.TabPage();
			this.btnPowDiscard = new System.Windows.Forms.Button();
			this.btnPowConfirm = new System.Windows.Forms.Button();
			this.tBarGamma = new System.Windows.Forms.TrackBar();
			this.numGamma = new System.Windows.Forms.NumericUpDown();
			this.lblGamma = new System.Windows.Forms.Label();
			this.tabPSpline = new System.Windows.Forms.TabPage();
			this.chkBSplit = new System.Windows.Forms.CheckBox();
			this.lstBSpline = new System.Windows.Forms.ListBox();
			this.btnSpDiscard = new System.Windows.Forms.Button();
			this.btnSpConfirm = new System.Windows.Forms.Button();
			this.btnSpPtDele = new System.Windows.Forms.Button();
			this.btnSpPtAdd = new System.Windows.Forms.Button();
			this.btnSpSelNone = new System.Windows.Forms.Button();
			this.btnSpAllDele = new System.Windows.Forms.Button();
			this.txtBSpX1 = new System.Windows.Forms.TextBox();
			this.numSpY1 = new System.Windows.Forms.NumericUpDown();
			this.numSpY0 = new System.Windows.Forms.NumericUpDown();
			this.numSpX0 = new System.Windows.Forms.NumericUpDown();
			this.lblSpOut = new System.Windows.Forms.Label();
			this.lblSpPoint = new System.Windows.Forms.Label();
			this.lblSpIn = new System.Windows.Forms.Label();
			this.tabPTable = new System.Windows.Forms.TabPage();
			this.btnTblDiscard = new System.Windows.Forms.Button();
			this.btnTblConfirm = new System.Windows.Forms.Button();
			this.btnDgvPaste = new System.Windows.Forms.Button();
			this.btnDgvCopy = new System.Windows.Forms.Button();
			this.dgvTable = new System.Windows.Forms.DataGridView();
			this.tabPSet = new System.Windows.Forms.TabPage();
			this.btnRegConf = new System.Windows.Forms.Button();
			this.btnCommConf = new System.Windows.Forms.Button();
			this.btnFont = new System.Windows.Forms.Button();
			this.cmBLang = new System.Windows.Forms.ComboBox();
			this.lblLang = new System.Windows.Forms.Label();
			this.btnAbout = new System.Windows.Forms.Button();
			this.lbl0 = new System.Windows.Forms.Label();
			this.lblX = new System.Windows.Forms.Label();
			this.lblY = new System.Windows.Forms.Label();
			this.lblIn = new System.Windows.Forms.Label();
			this.lblOut = new System.Windows.Forms.Label();
			this.pctBGamma = new System.Windows.Forms.PictureBox();
			this.tBarX0 = new System.Windows.Forms.TrackBar();
			this.tBarY0 = new System.Windows.Forms.TrackBar();
			this.tBarY1 = new System.Windows.Forms.TrackBar();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.tabCMain.SuspendLayout();
			this.tabPPower.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tBarGamma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGamma)).BeginInit();
			this.tabPSpline.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSpY1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpY0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpX0)).BeginInit();
			this.tabPTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
			this.tabPSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctBGamma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBarX0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBarY0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBarY1)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBMsg
			// 
			resources.ApplyResources(this.txtBMsg, "txtBMsg");
			this.txtBMsg.Name = "txtBMsg";
			this.txtBMsg.ReadOnly = true;
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnApply
			// 
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tabCMain
			// 
			this.tabCMain.Controls.Add(this.tabPPower);
			this.tabCMain.Controls.Add(this.tabPSpline);
			this.tabCMain.Controls.Add(this.tabPTable);
			this.tabCMain.Controls.Add(this.tabPSet);
			resources.ApplyResources(this.tabCMain, "tabCMain");
			this.tabCMain.Name = "tabCMain";
			this.tabCMain.SelectedIndex = 0;
			this.tabCMain.SelectedIndexChanged += new System.EventHandler(this.tabCMain_SelectedIndexChanged);
			// 
			// tabPPower
			// 
			this.tabPPower.Controls.Add(this.btnPowDiscard);
			this.tabPPower.Controls.Add(this.btnPowConfirm);
			this.tabPPower.Controls.Add(this.tBarGamma);
			this.tabPPower.Controls.Add(this.numGamma);
			this.tabPPower.Controls.Add(this.lblGamma);
			resources.ApplyResources(this.tabPPower, "tabPPower");
			this.tabPPower.Name = "tabPPower";
			this.tabPPower.UseVisualStyleBackColor = true;
			// 
			// btnPowDiscard
			// 
			resources.ApplyResources(this.btnPowDiscard, "btnPowDiscard");
			this.btnPowDiscard.Name = "btnPowDiscard";
			this.btnPowDiscard.UseVisualStyleBackColor = true;
			this.btnPowDiscard.Click += new System.EventHandler(this.btnPowDiscard_Click);
			// 
			// btnPowConfirm
			// 
			resources.ApplyResources(this.btnPowConfirm, "btnPowConfirm");
			this.btnPowConfirm.Name = "btnPowConfirm";
			this.btnPowConfirm.UseVisualStyleBackColor = true;
			this.btnPowConfirm.Click += new System.EventHandler(this.btnPowConfirm_Click);
			// 
			// tBarGamma
			// 
			resources.ApplyResources(this.tBarGamma, "tBarGamma");
			this.tBarGamma.Maximum = 50;
			this.tBarGamma.Minimum = 2;
			this.tBarGamma.Name = "tBarGamma";
			this.tBarGamma.Value = 10;
			this.tBarGamma.Scroll += new System.EventHandler(this.tBarGamma_Scroll);
			// 
			// numGamma
			// 
			this.numGamma.DecimalPlaces = 2;
			this.numGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			resources.ApplyResources(this.numGamma, "numGamma");
			this.numGamma.Name = "numGamma";
			this.numGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numGamma.ValueChanged += new System.EventHandler(this.numGamma_ValueChanged);
			// 
			// lblGamma
			// 
			resources.ApplyResources(this.lblGamma, "lblGamma");
			this.lblGamma.Name = "lblGamma";
			// 
			// tabPSpline
			// 
			this.tabPSpline.Controls.Add(this.chkBSplit);
			this.tabPSpline.Controls.Add(this.lstBSpline);
			this.tabPSpline.Controls.Add(this.btnSpDiscard);
			this.tabPSpline.Controls.Add(this.btnSpConfirm);
			this.tabPSpline.Controls.Add(this.btnSpPtDele);
			this.tabPSpline.Controls.Add(this.btnSpPtAdd);
			this.tabPSpline.Controls.Add(this.btnSpSelNone);
			this.tabPSpline.Controls.Add(this.btnSpAllDele);
			this.tabPSpline.Controls.Add(this.txtBSpX1);
			this.tabPSpline.Controls.Add(this.numSpY1);
			this.tabPSpline.Controls.Add(this.numSpY0);
			this.tabPSpline.Controls.Add(this.numSpX0);
			this.tabPSpline.Controls.Add(this.lblSpOut);
			this.tabPSpline.Controls.Add(this.lblSpPoint);
			this.tabPSpline.Controls.Add(this.lblSpIn);
			resources.ApplyResources(this.tabPSpline, "tabPSpline");
			this.tabPSpline.Name = "tabPSpline";
			this.tabPSpline.UseVisualStyleBackColor = true;
			// 
			// chkBSplit
			// 
			resources.ApplyResources(this.chkBSplit, "chkBSplit");
			this.chkBSplit.Name = "chkBSplit";
			this.chkBSplit.UseVisualStyleBackColor = true;
			this.chkBSplit.CheckedChanged += new System.EventHandler(this.chkBSplit_CheckedChanged);
			// 
			// lstBSpline
			// 
			this.lstBSpline.FormattingEnabled = true;
			resources.ApplyResources(this.lstBSpline, "lstBSpline");
			this.lstBSpline.Name = "lstBSpline";
			this.lstBSpline.SelectedIndexChanged += new System.EventHandler(this.lstBSpline_SelectedIndexChanged);
			// 
			// btnSpDiscard
			// 
			resources.ApplyResources(this.btnSpDiscard, "btnSpDiscard");
			this.btnSpDiscard.Name = "btnSpDiscard";
			this.btnSpDiscard.UseVisualStyleBackColor = true;
			this.btnSpDiscard.Click += new System.EventHandler(this.btnSpDiscard_Click);
			// 
			// btnSpConfirm
			// 
			resources.ApplyResources(this.btnSpConfirm, "btnSpConfirm");
			this.btnSpConfirm.Name = "btnSpConfirm";
			this.btnSpConfirm.UseVisualStyleBackColor = true;
			this.btnSpConfirm.Click += new System.EventHandler(this.btnSpConfirm_Click);
			// 
			// btnSpPtDele
			// 
			resources.ApplyResources(this.btnSpPtDele, "btnSpPtDele");
			this.btnSpPtDele.Name = "btnSpPtDele";
			this.btnSpPtDele.UseVisualStyleBackColor = true;
			this.btnSpPtDele.Click += new System.EventHandler(this.btnSpPtDele_Click);
			// 
			// btnSpPtAdd
			// 
			resources.ApplyResources(this.btnSpPtAdd, "btnSpPtAdd");
			this.btnSpPtAdd.Name = "btnSpPtAdd";
			this.btnSpPtAdd.UseVisualStyleBackColor = true;
			this.btnSpPtAdd.Click += new System.EventHandler(this.btnSpPtAdd_Click);
			// 
			// btnSpSelNone
			// 
			resources.ApplyResources(this.btnSpSelNone, "btnSpSelNone");
			this.btnSpSelNone.Name = "btnSpSelNone";
			this.btnSpSelNone.UseVisualStyleBackColor = true;
			this.btnSpSelNone.Click += new System.EventHandler(this.btnSpSelNone_Click);
			// 
			// btnSpAllDele
			// 
			resources.ApplyResources(this.btnSpAllDele, "btnSpAllDele");
			this.btnSpAllDele.Name = "btnSpAllDele";
			this.btnSpAllDele.UseVisualStyleBackColor = true;
			this.btnSpAllDele.Click += new System.EventHandler(this.btnSpAllDele_Click);
			// 
			// txtBSpX1
			// 
			resources.ApplyResources(this.txtBSpX1, "txtBSpX1");
			this.txtBSpX1.Name = "txtBSpX1";
			this.txtBSpX1.ReadOnly = true;
			// 
			// numSpY1
			// 
			resources.ApplyResources(this.numSpY1, "numSpY1");
			this.numSpY1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numSpY1.Name = "numSpY1";
			this.numSpY1.ValueChanged += new System.EventHandler(this.numSpY1_ValueChanged);
			// 
			// numSpY0
			// 
			resources.ApplyResources(this.numSpY0, "numSpY0");
			this.numSpY0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numSpY0.Name = "numSpY0";
			this.numSpY0.ValueChanged += new System.EventHandler(this.numSpY0_ValueChanged);
			// 
			// numSpX0
			// 
			resources.ApplyResources(this.numSpX0, "numSpX0");
			this.numSpX0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numSpX0.Name = "numSpX0";
			this.numSpX0.ValueChanged += new System.EventHandler(this.numSpX0_ValueChanged);
			// 
			// lblSpOut
			// 
			resources.ApplyResources(this.lblSpOut, "lblSpOut");
			this.lblSpOut.Name = "lblSpOut";
			// 
			// lblSpPoint
			// 
			resources.ApplyResources(this.lblSpPoint, "lblSpPoint");
			this.lblSpPoint.Name = "lblSpPoint";
			// 
			// lblSpIn
			// 
			resources.ApplyResources(this.lblSpIn, "lblSpIn");
			this.lblSpIn.Name = "lblSpIn";
			// 
			// tabPTable
			// 
			this.tabPTable.Controls.Add(this.btnTblDiscard);
			this.tabPTable.Controls.Add(this.btnTblConfirm);
			this.tabPTable.Controls.Add(this.btnDgvPaste);
			this.tabPTable.Controls.Add(this.btnDgvCopy);
			this.tabPTable.Controls.Add(this.dgvTable);
			resources.ApplyResources(this.tabPTable, "tabPTable");
			this.tabPTable.Name = "tabPTable";
			this.tabPTable.UseVisualStyleBackColor = true;
			// 
			// btnTblDiscard
			// 
			resources.ApplyResources(this.btnTblDiscard, "btnTblDiscard");
			this.btnTblDiscard.Name = "btnTblDiscard";
			this.btnTblDiscard.UseVisualStyleBackColor = true;
			this.btnTblDiscard.Click += new System.EventHandler(this.btnTblDiscard_Click);
			// 
			// btnTblConfirm
			// 
			resources.ApplyResources(this.btnTblConfirm, "btnTblConfirm");
			this.btnTblConfirm.Name = "btnTblConfirm";
			this.btnTblConfirm.UseVisualStyleBackColor = true;
			this.btnTblConfirm.Click += new System.EventHandler(this.btnTblConfirm_Click);
			// 
			// btnDgvPaste
			// 
			resources.ApplyResources(this.btnDgvPaste, "btnDgvPaste");
			this.btnDgvPaste.Name = "btnDgvPaste";
			this.btnDgvPaste.UseVisualStyleBackColor = true;
			this.btnDgvPaste.Click += new System.EventHandler(this.btnDgvPaste_Click);
			// 
			// btnDgvCopy
			// 
			resources.ApplyResources(this.btnDgvCopy, "btnDgvCopy");
			this.btnDgvCopy.Name = "btnDgvCopy";
			this.btnDgvCopy.UseVisualStyleBackColor = true;
			this.btnDgvCopy.Click += new System.EventHandler(this.btnDgvCopy_Click);
			// 
			// dgvTable
			// 
			this.dgvTable.AllowUserToAddRows = false;
			this.dgvTable.AllowUserToDeleteRows = false;
			this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
			this.dgvTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvTable.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dgvTable, "dgvTable");
			this.dgvTable.Name = "dgvTable";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvTable.RowTemplate.Height = 21;
			this.dgvTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellValueChanged);
			// 
			// tabPSet
			// 
			resources.ApplyResources(this.tabPSet, "tabPSet");
			this.tabPSet.Controls.Add(this.btnRegConf);
			this.tabPSet.Controls.Add(this.btnCommConf);
			this.tabPSet.Controls.Add(this.btnFont);
			this.tabPSet.Controls.Add(this.cmBLang);
			this.tabPSet.Controls.Add(this.lblLang);
			this.tabPSet.Controls.Add(this.btnAbout);
			this.tabPSet.Name = "tabPSet";
			this.tabPSet.UseVisualStyleBackColor = true;
			// 
			// btnRegConf
			// 
			resources.ApplyResources(this.btnRegConf, "btnRegConf");
			this.btnRegConf.Name = "btnRegConf";
			this.btnRegConf.UseVisualStyleBackColor = true;
			this.btnRegConf.Click += new System.EventHandler(this.btnRegConf_Click);
			// 
			// btnCommConf
			// 
			resources.ApplyResources(this.btnCommConf, "btnCommConf");
			this.btnCommConf.Name = "btnCommConf";
			this.btnCommConf.UseVisualStyleBackColor = true;
			this.btnCommConf.Click += new System.EventHandler(this.btnCommConf_Click);
			// 
			// btnFont
			// 
			resources.ApplyResources(this.btnFont, "btnFont");
			this.btnFont.Name = "btnFont";
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// cmBLang
			// 
			this.cmBLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmBLang, "cmBLang");
			this.cmBLang.FormattingEnabled = true;
			this.cmBLang.Items.AddRange(new object[] {
            resources.GetString("cmBLang.Items"),
            resources.GetString("cmBLang.Items1"),
            resources.GetString("cmBLang.Items2")});
			this.cmBLang.Name = "cmBLang";
			this.cmBLang.SelectedIndexChanged += new System.EventHandler(this.cmBLang_SelectedIndexChanged);
			// 
			// lblLang
			// 
			resources.ApplyResources(this.lblLang, "lblLang");
			this.lblLang.Name = "lblLang";
			// 
			// btnAbout
			// 
			resources.ApplyResources(this.btnAbout, "btnAbout");
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// lbl0
			// 
			resources.ApplyResources(this.lbl0, "lbl0");
			this.lbl0.Name = "lbl0";
			// 
			// lblX
			// 
			resources.ApplyResources(this.lblX, "lblX");
			this.lblX.Name = "lblX";
			// 
			// lblY
			// 
			resources.ApplyResources(this.lblY, "lblY");
			this.lblY.Name = "lblY";
			// 
			// lblIn
			// 
			resources.ApplyResources(this.lblIn, "lblIn");
			this.lblIn.Name = "lblIn";
			// 
			// lblOut
			// 
			resources.ApplyResources(this.lblOut, "lblOut");
			this.lblOut.Name = "lblOut";
			// 
			// pctBGamma
			// 
			this.pctBGamma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.pctBGamma, "pctBGamma");
			this.pctBGamma.Name = "pctBGamma";
			this.pctBGamma.TabStop = false;
			// 
			// tBarX0
			// 
			resources.ApplyResources(this.tBarX0, "tBarX0");
			this.tBarX0.Maximum = 65535;
			this.tBarX0.Name = "tBarX0";
			this.tBarX0.Scroll += new System.EventHandler(this.tBarX0_Scroll);
			// 
			// tBarY0
			// 
			resources.ApplyResources(this.tBarY0, "tBarY0");
			this.tBarY0.Maximum = 65535;
			this.tBarY0.Name = "tBarY0";
			this.tBarY0.Scroll += new System.EventHandler(this.tBarY0_Scroll);
			// 
			// tBarY1
			// 
			resources.ApplyResources(this.tBarY1, "tBarY1");
			this.tBarY1.Maximum = 65535;
			this.tBarY1.Name = "tBarY1";
			this.tBarY1.Scroll += new System.EventHandler(this.tBarY1_Scroll);
			// 
			// btnReset
			// 
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnLoad
			// 
			resources.ApplyResources(this.btnLoad, "btnLoad");
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnSaveAs
			// 
			resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSaveAs);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.tBarY1);
			this.Controls.Add(this.tBarY0);
			this.Controls.Add(this.tBarX0);
			this.Controls.Add(this.pctBGamma);
			this.Controls.Add(this.lbl0);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.lblIn);
			this.Controls.Add(this.lblOut);
			this.Controls.Add(this.tabCMain);
			this.Controls.Add(this.txtBMsg);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnCancel);
			this.Name = "FormMain";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseWheel);
			this.Move += new System.EventHandler(this.FormMain_Move);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.tabCMain.ResumeLayout(false);
			this.tabPPower.ResumeLayout(false);
			this.tabPPower.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tBarGamma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGamma)).EndInit();
			this.tabPSpline.ResumeLayout(false);
			this.tabPSpline.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSpY1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpY0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpX0)).EndInit();
			this.tabPTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
			this.tabPSet.ResumeLayout(false);
			this.tabPSet.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctBGamma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBarX0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBarY0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBarY1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
