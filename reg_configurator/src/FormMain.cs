/*
 * Lets the user view and change registry file associations and context-menu entries for the file
 * extensions listed in a tree, and holds the font, language and window settings. Selecting a tree
 * node maps the node name to an Ext object, and updateWithExt shows its state and enables the
 * buttons. Each button calls one Ext operation and then refreshes the view through updateWithExt.
 * Layout is computed by hand: setFont sets vertical positions and heights, and onResizedAsso and
 * onResizedSet set horizontal positions and widths, so a font change needs both. Event handlers do
 * nothing until m_isLoaded is set at the end of FormMain_Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace reg_configurator {
	public partial class FormMain:Form {
		/// <summary>
		/// Stays false until FormMain_Load has restored the settings, so that setup-time Move,
		/// Resize and combo events neither save settings nor show the language message.
		/// </summary>
		private	bool	m_isLoaded = false;
		/// <summary>
		/// Re-entrancy guard: while a wheel step is rebuilding the font and layout, further
		/// Ctrl+wheel events are ignored.
		/// </summary>
		private	bool	m_isCtrlWheel = false;

		/// <summary>
		/// All persisted state (window location and size, font, language) is read from and written
		/// back to this settings object.
		/// </summary>
		private reg_configurator.Properties.Settings
			appSetting = reg_configurator.Properties.Settings.Default;
		/// <summary>
		/// Ascending font sizes in points that Ctrl+wheel steps through; each entry must be nonzero
		/// because the wheel handler uses 0 to mean "no step found".
		/// </summary>
		private float[]	afSizeFont = new float[] {
			6,  7,  8,  9, 10, 11,
			12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72
		};
		//
		//	[Form through]
		//

		public FormMain() {
			// The UI culture must be set before InitializeComponent so that the component
			// resources load in the chosen language; an empty or null setting leaves the system
			// culture.
			m_isLoaded = false;

			string	strLangA = appSetting.strLang;
			if(
				(null != strLangA) && (0 < strLangA.Length)
			) {
				System.Threading.Thread.CurrentThread.CurrentUICulture =
					new System.Globalization.CultureInfo(strLangA);
			}

			InitializeComponent();
		}

		private void onResizedAsso() {
			// Tree fills the full height and 40% of the width; each small button gets 20%.
			// Example: client width 500 gives tree 200, button 100, text box 206.
			treeVAsso.Height = tabPAsso.ClientSize.Height;
			treeVAsso.Width = (int)(tabPAsso.ClientSize.Width * 0.4);

			int	nWidthButtonA =
				(int)(tabPAsso.ClientSize.Width * 0.2);

			//	Right position align.
			lblExt0.Left = treeVAsso.Width + 8;
			txtBExt.Width = (nWidthButtonA * 2) + 6;
			// Right-aligned with an 8-pixel margin; with width 500 the text box starts at 286,
			// which equals the Add buttons' left (392 - 6 - 100), so both columns line up.
			txtBExt.Left = tabPAsso.ClientSize.Width - 8 - txtBExt.Width;
			lblDesc.Left = lblExt0.Left;
			txtBDesc.Left = txtBExt.Left;
			txtBDesc.Width = txtBExt.Width;
			lblStatus.Left = lblExt0.Left;
			txtBStatus.Left = txtBExt.Left;
			txtBStatus.Width = txtBExt.Width;
			lblAsso.Left = lblExt0.Left;
			btnAssoAdd.Width = nWidthButtonA;
			btnAssoDele.Width = nWidthButtonA;
			btnAssoDele.Left = tabPAsso.ClientSize.Width - 8 - nWidthButtonA;
			btnAssoAdd.Left = btnAssoDele.Left - 6 - nWidthButtonA;
			lblCMenu.Left = lblExt0.Left;
			btnCMenuAdd.Width = nWidthButtonA;
			btnCMenuDele.Width = nWidthButtonA;
			btnCMenuDele.Left = btnAssoDele.Left;
			btnCMenuAdd.Left = btnCMenuDele.Left - 6 - nWidthButtonA;
			btnAssoCMenu.Left = lblExt0.Left + 3;
			btnAssoCMenu.Width =
				tabPAsso.ClientSize.Width - 8 - btnAssoCMenu.Left;
			btnAllDele.Left = btnAssoCMenu.Left;
			btnAllDele.Width = btnAssoCMenu.Width;
		}

		private void onResizedSet() {
			// Fills the tab page minus 8 pixels on each side; the buttons copy that width.
			cmBLang.Width = tabPSet.ClientSize.Width - (8 * 2);

			btnFont.Width = cmBLang.Width;
			btnAbout.Width = cmBLang.Width;
		}

		/// <summary>
		/// Only vertical placement and heights change here, stacked top to bottom with 6-pixel gaps
		/// and labels offset 3 pixels to line up with their boxes; callers must then rerun the
		/// horizontal layout. A null font changes nothing.
		/// </summary>
		private void setFont(Font fontArg) {
			if(null == fontArg) { return; }

			tabControl1.Font = fontArg;

			treeVAsso.Font = fontArg;

			lblExt0.Font = fontArg;
			txtBExt.Font = fontArg;

			txtBDesc.Top = txtBExt.Bottom + 6;
			lblDesc.Top = txtBDesc.Top + 3;
			lblDesc.Font = fontArg;
			txtBDesc.Font = fontArg;

			txtBStatus.Top = txtBDesc.Bottom + 6;
			lblStatus.Top = txtBStatus.Top + 3;
			lblStatus.Font = fontArg;
			txtBStatus.Font = fontArg;

			// Read after the status box got its new font, so button height follows the font; a
			// 20-pixel box gives 25-pixel buttons and 50-pixel wide buttons.
			int	nHeightA = (int)(txtBStatus.Height * 1.25);

			btnAssoAdd.Top = txtBStatus.Bottom + 6;
			btnAssoDele.Top = btnAssoAdd.Top;
			lblAsso.Top = btnAssoAdd.Top + 3;
			lblAsso.Font = fontArg;
			btnAssoAdd.Font = fontArg;
			btnAssoAdd.Height = nHeightA;
			btnAssoDele.Font = fontArg;
			btnAssoDele.Height = nHeightA;

			btnCMenuAdd.Font = fontArg;
			btnCMenuAdd.Top = btnAssoAdd.Bottom + 6;
			btnCMenuAdd.Height = nHeightA;
			btnCMenuDele.Font = fontArg;
			btnCMenuDele.Top = btnCMenuAdd.Top;
			btnCMenuDele.Height = nHeightA;
			lblCMenu.Top = btnCMenuAdd.Top + 3;
			lblCMenu.Font = fontArg;

			btnAssoCMenu.Top = btnCMenuAdd.Bottom + 6;
			btnAssoCMenu.Height = nHeightA * 2;
			btnAssoCMenu.Font = fontArg;

			btnAllDele.Top = btnAssoCMenu.Bottom + 6;
			btnAllDele.Height = nHeightA * 2;
			btnAllDele.Font = fontArg;

			lblLang.Font = fontArg;
			cmBLang.Font = fontArg;
			cmBLang.Top = lblLang.Bottom + 3;
			btnFont.Font = fontArg;
			btnFont.Height = nHeightA;
			btnFont.Top = cmBLang.Bottom + 6;
			btnAbout.Font = fontArg;
			btnAbout.Height = nHeightA;
			btnAbout.Top = btnFont.Bottom + 6;
		}

		/// <summary>
		/// Reads HKEY_CLASSES_ROOT: the default value of the extension key gives the file type,
		/// then the default value of &lt;type&gt;\shell\&lt;verb&gt;\command gives the command
		/// line. Returns true with a message when either key is missing, and false with strExeOut
		/// set when both are found.
		/// </summary>
		public static bool findAssoWithStrExt(
			string strExtArg,
			string strExtraArg,
			out string strFileTypeOut,
			out string strExeOut,
			out string strMsgOut
		) {
			if(null == strExtArg) {
				throw new ArgumentNullException("strExtArg");
			}
			if(null == strExtraArg) {
				throw new ArgumentNullException("strExtraArg");
			}
			strFileTypeOut = null;
			strExeOut = null;
			strMsgOut = null;

			//
			//	[FileType]
			//

			Microsoft.Win32.RegistryKey	regRootK =
				Microsoft.Win32.Registry.ClassesRoot;

			Microsoft.Win32.RegistryKey	regExtK =
				regRootK.OpenSubKey(strExtArg);
			if(null == regExtK) {
				strMsgOut = FormMain_str.findAssoWithStrExt_FileTypeNotFound;
				return	true;
			}

			strFileTypeOut = (string)regExtK.GetValue("");
			regExtK.Close();

			//
			//	[Exe Path]
			//

			Microsoft.Win32.RegistryKey	regAssoK = regRootK.OpenSubKey(
				string.Format(@"{0}\shell\{1}\command",
				strFileTypeOut, strExtraArg)
			);
			if(null == regAssoK) {
				strMsgOut = FormMain_str.findAssoWithStrExt_CommandNotFound;
				return	true;
			}

			string	strReValueA = (string)regAssoK.GetValue("");
			regAssoK.Close();

			//
			//	[Finish]
			//

			strExeOut = strReValueA;
			return	false;
		}

		/// <summary>
		/// A null ext clears the fields and disables the four buttons. Otherwise the status text
		/// uses this order: associated, else associated elsewhere with or without a context-menu
		/// entry, else not associated.
		/// </summary>
		private void updateWithExt(Ext extArg) {
			if(null == extArg) {
				txtBExt.Text = "";
				txtBDesc.Text = "";
				txtBStatus.Text = "";
				btnAssoAdd.Enabled = false;
				btnAssoDele.Enabled = false;
				btnCMenuAdd.Enabled = false;
				btnCMenuDele.Enabled = false;

				return;
			}

			txtBExt.Text = extArg.strExt;
			txtBDesc.Text = extArg.ft.strDesc;

			string	strMsgOutA = null;
			bool	isAssoA, isAssoOtherA = false, isCMenuA = false;
			extArg.isReged(out isAssoA, out isAssoOtherA, out strMsgOutA);

			// The context-menu state is queried only when the extension is associated elsewhere,
			// so isCMenuA stays false in the other cases.
			if(isAssoOtherA) {
				extArg.isRegedMenuCon(out isCMenuA, out strMsgOutA);
			}

			string	strStatusA = "";
			if(isAssoA) {
				strStatusA = FormMain_str.updateWithExt_Asso;
			} else if(isAssoOtherA) {
				if(isCMenuA) {
					strStatusA = FormMain_str.updateWithExt_Context;
				} else {
					strStatusA = FormMain_str.updateWithExt_Other;
				}
			} else {
				strStatusA = FormMain_str.updateWithExt_NotAsso;
			}

			txtBStatus.Text = strStatusA;
			// Add is enabled only when not associated, and the context-menu Add/Delete only when
			// associated elsewhere, depending on whether a menu entry exists.
			btnAssoAdd.Enabled = !isAssoA;
			btnAssoDele.Enabled = isAssoA;
			btnCMenuAdd.Enabled = isAssoOtherA && !isCMenuA;
			btnCMenuDele.Enabled = !isAssoOtherA ? false : isCMenuA;
		}

		/// <summary>
		/// The extension comes from the node name after its last underscore, so "node_txt" gives
		/// ".txt"; no selection or no underscore returns null.
		/// </summary>
		private Ext getCurExt() {
			TreeNode	tnSelectedA = treeVAsso.SelectedNode;
			string	strExtA = null;
			if(null != tnSelectedA) {
				string	strNameA = tnSelectedA.Name;

				int	nIdxA = strNameA.LastIndexOf('_');
				if(0 <= nIdxA) { strExtA = "." + strNameA.Substring(nIdxA + 1); }
			}

			Ext	extA = (null == strExtA) ? null : Ext.getExtByStr(strExtA);
			return	extA;
		}

		//
		//	[Interface]
		//

		private void FormMain_Load(object sender, EventArgs evntArg) {
			ui_prinerix.Wnd.setWithinScreen(this,
				appSetting.ptFormMain, appSetting.szFormMain, new Size(585, 412));

			// Saved language code to combo index: "en" is 1, "ja" is 2, anything else 0; this must
			// match the mapping in cmBLang_SelectedIndexChanged.
			int	nIdxLangA = 0;
			string	strLangA = appSetting.strLang;
			switch(strLangA) {
			case "en": nIdxLangA = 1; break;
			case "ja": nIdxLangA = 2; break;
			default: nIdxLangA = 0; break;
			}
			if((nIdxLangA < 0) || (cmBLang.Items.Count <= nIdxLangA)) { nIdxLangA = 0; }
			cmBLang.SelectedIndex = nIdxLangA;

			setFont(appSetting.fontAll);

			// Set only after the combo index and font are applied, so those changes do not trigger
			// the saving handlers.
			m_isLoaded = true;

			onResizedAsso();
			onResizedSet();
		}

		private void FormMain_Move(object sender, EventArgs evntArg) {
			try {
				if(!m_isLoaded) { return; }

				// Saves on every move once loaded, so the last position is kept without an
				// explicit save at close.
				appSetting.ptFormMain = this.Location;
				appSetting.Save();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void FormMain_MouseWheel(object sender, MouseEventArgs evntArg) {
			// Only Ctrl+wheel resizes the font; plain wheel events are ignored here.
			if((ModifierKeys & Keys.Control) != Keys.Control) { return; }

			if(m_isCtrlWheel) { return; }

			try {
				m_isCtrlWheel = true;

				Font	fontA = appSetting.fontAll;
				float	fSizeA = fontA.SizeInPoints;
				float	fSizeNewA = 0;
				// Up steps to the first size larger than the current one (10 gives 11, 13 gives
				// 14); down steps to the largest size smaller (13 gives 12). Past either end the
				// size stays at 72 or 6.
				if(0 < evntArg.Delta) {
					for(int nIdxA = 0; nIdxA < afSizeFont.Length; nIdxA++) {
						if(fSizeA < afSizeFont[nIdxA]) {
							fSizeNewA = afSizeFont[nIdxA];
							break;
						}
					}
					if(0 == fSizeNewA) { fSizeNewA = afSizeFont[afSizeFont.Length - 1]; }
				} else {
					for(int nIdxA = afSizeFont.Length - 1; 0 <= nIdxA; nIdxA--) {
						if(afSizeFont[nIdxA] < fSizeA) {
							fSizeNewA = afSizeFont[nIdxA];
							break;
						}
					}
					if(0 == fSizeNewA) { fSizeNewA = afSizeFont[0]; }
				}
				Font	fontNewA = new Font(fontA.FontFamily, fSizeNewA, fontA.Style);

				appSetting.fontAll = fontNewA;
				appSetting.Save();

				// After storing and saving the new font, layout is rebuilt vertically by setFont
				// and then horizontally for both tabs.
				setFont(fontNewA);

				onResizedAsso();
				onResizedSet();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			} finally {
				m_isCtrlWheel = false;
			}
		}

		private void tabPAsso_Resize(object sender, EventArgs evntArg) {
			try {
				if(!m_isLoaded) { return; }

				onResizedAsso();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void tabPSet_Resize(object sender, EventArgs evntArg) {
			try {
				if(!m_isLoaded) { return; }

				onResizedSet();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void FormMain_Resize(object sender, EventArgs evntArg) {
			try {
				if(!m_isLoaded) { return; }

				appSetting.szFormMain = this.Size;
				appSetting.Save();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs evntArg) {
			try {
				// The tab just shown is laid out again from its current client size.
				switch(tabControl1.SelectedIndex) {
				case 0: onResizedAsso(); break;
				case 1: onResizedSet(); break;
				}
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}
		
		private void treeVAsso_AfterSelect(
			object sender,
			TreeViewEventArgs evntArg
		) {
			try {
				Ext	extA = getCurExt();
				updateWithExt(extA);
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnAssoAdd_Click(object sender, EventArgs evntArg) {
			try {
				Ext extA = getCurExt();

				string	strMsgOutA = null;
				// The Ext operation may report a message through strMsgOutA, which is shown before
				// the status is refreshed.
				extA.reg(out strMsgOutA);
				if(null != strMsgOutA) {
					MessageBox.Show(this, strMsgOutA, this.Text);
				}

				updateWithExt(extA);
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnAssoDele_Click(object sender, EventArgs evntArg) {
			try {
				Ext extA = getCurExt();

				string	strMsgOutA = null;
				extA.dele(out strMsgOutA);
				if(null != strMsgOutA) {
					MessageBox.Show(this, strMsgOutA, this.Text);
				}

				updateWithExt(extA);
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnCMenuAdd_Click(object sender, EventArgs evntArg) {
			try {
				Ext	extA = getCurExt();

				string	strMsgOutA = null;
				extA.regConMenu(out strMsgOutA);
				if(null != strMsgOutA) {
					MessageBox.Show(this, strMsgOutA, this.Text);
				}

				updateWithExt(extA);
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnCMenuDele_Click(object sender, EventArgs evntArg) {
			try {
				Ext extA = getCurExt();

				string	strMsgOutA = null;
				extA.deleConMenu(out strMsgOutA);
				if(null != strMsgOutA) {
					MessageBox.Show(this, strMsgOutA, this.Text);
				}

				updateWithExt(extA);
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnAssoCMenu_Click(object sender, EventArgs evntArg) {
			try {
				// Acts on all extensions at once, so the displayed status of the selected node is
				// not refreshed here.
				Ext.assoCmenuAll();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnAllDele_Click(object sender, EventArgs evntArg) {
			try {
				// Default button is No (Button2), so pressing Enter does not delete everything.
				if(DialogResult.Yes != MessageBox.Show(
					this,
					FormMain_str.btnAllDele_Click_Confirm,
					this.Text, MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2
				)) {
					return;
				}
				Ext.deleAll();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void cmBLang_SelectedIndexChanged(
			object sender,
			EventArgs evntArg
		) {
			try {
				if(!m_isLoaded) { return; }

				// The new language is only saved here; the constructor applies it on the next
				// start.
				MessageBox.Show(
					this,
					FormMain_str.cmBLang_SelectedIndexChanged_Msg,
					this.Text
				);

				switch(cmBLang.SelectedIndex) {
				case 1: appSetting.strLang = "en";	break;
				case 2: appSetting.strLang = "ja";	break;
				default: appSetting.strLang = "";	break;
				}
				appSetting.Save();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnFont_Click(object sender, EventArgs evntArg) {
			try {
				FontDialog	fontdlgA = new FontDialog();
				fontdlgA.Font = appSetting.fontAll;
				// The dialog is disposed on both the cancel path and the OK path.
				if(DialogResult.OK != fontdlgA.ShowDialog(this)) {
					fontdlgA.Dispose();	return;
				}

				appSetting.fontAll = fontdlgA.Font;
				appSetting.Save();
				setFont(fontdlgA.Font);
				fontdlgA.Dispose();

				// Only the Settings tab is laid out horizontally again here.
				onResizedSet();
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}

		private void btnAbout_Click(object sender, EventArgs evntArg) {
			try {
				FormAbout forma = new FormAbout();
				forma.ShowDialog(this);
			} catch(Exception excpA) {
				misc.Share.errMsgBox(this, excpA);
			}
		}
	}
}
