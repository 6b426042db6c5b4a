/*
 * Declares part of the main form class of a DICOM converter: header strings for the target-list
 * and conversion-option files, a UID root string, private fields for the form's controls, and
 * fields holding conversion, filter, view and mouse state. Both the controls and the state are
 * private instance fields, so they are shared by every method of the form. Dispose releases the
 * component container when called with disposing true and always passes the call on to the base
 * Form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using path_scr;
using misc;
using dmy_dx;
using dcm_lib;

using img_prinerix;
using buf_prinerix;

namespace dcm_conv
{
	////////////////////////////////////////////////
	//
	public partial class FormMain : Form
	{
		//------------------------------------------------------
		/// First line of a target file list
		//------------------------------------------------------
		public const string STR_DCMCI_LINE1 = "# DICOM Converter TARGET Files";

		//------------------------------------------------------
		/// First line of a conversion options file
		//------------------------------------------------------
		public const string STR_DCMCC_LINE1 = "# DICOM Converter Conversion Options";
		/// <summary>
		/// Shares the leading "# " of the two header lines above; like them it is public, so its
		/// value is fixed at compile time in any code that references it.
		/// </summary>
		public const string STR_DCMCC_SPLIT = "# splitter";

		/// <summary>
		/// Unlike the other header strings, this one has no leading "#".
		/// </summary>
		public const string STR_DCMCS_LINE1 = "dcm_conv opt";
		/// <summary>
		/// A dotted-numeric string kept as a public constant; being const, its text is copied into
		/// referencing code when that code is compiled.
		/// </summary>
		public const string STR_DCMC_UID = "1.2.826.0.1.3680043.8.582.1";
		//------------------------------------------------------

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// None of these control fields has an initializer, so each is null until it is assigned.
		/// </summary>
		private TextBox txtBIDir;
		private Button btnIDirRef;
		private ListBox listBInputFiles;
		private Label label1;
		private Label label2;
		private Button btnAddFiles;
		private Button btnDelFile;
		private Button btnAddDir;
		private Button btnDelAll;
		private Button btnConvAll;
		private PictureBox pctB1;
		private Button btnShowHeader;
		private Button btnShowImg;
		private CheckBox chkBCpNonDicom;
		private Label label8;
		private Label label10;
		private Button btnRedraw;
		private Label label9;
		private Button btnSetting;
		private Button btnAbout;
		private Label label5;
		private CheckBox chkBPtName;
		private CheckBox chkBPtID;
		private CheckBox chkBPtBirth;
		private CheckBox chkBPtSex;
		private CheckBox chkBPtWeight;
		private CheckBox chkBPtAge;
		private Button btnFont;
		private CheckBox chkBStudy;
		private CheckBox chkBTrial;
		private Button btnSave;
		private Button btnCol;
		private NumericUpDown numMag;
		private Button btnReset;
		private ToolTip toolTipMain;
		private CheckBox chkBCache;
		private CheckBox chkBTip;
		private GroupBox grpBOverlay;
		private Button btnPrev;
		private Button btnNext;
		private Button btnFirst;
		private Button btnLast;
		private Label label11;
		private GroupBox grpBMag;
		private TextBox txtBMsg;
		private Label label19;
		private TabPage tabPgFormat;
		private TabControl tabCtrlConv;
		private TabPage tabPgHeader;
		private TabPage tabPgImg;
		private Label lblImgY;
		private Label label15;
		private Label lblImgHei;
		private Label lblImgWid;
		private Label lblImgX;
		private CheckBox chkBMask;
		private NumericUpDown numImgNo;
		private CheckBox chkBImgEndian;
		private TabPage tabPgOut;
		private CheckBox chkBPath;
		private TextBox txtBPath;
		private Label label20;
		private Label label21;
		private Label lblLinkPath;
		private TabPage tabPgFilter;
		private CheckBox chkBDateOut;
		private CheckBox chkBDate;
		private Label label7;
		private DateTimePicker dtPkEnd;
		private DateTimePicker dtPkStart;
		private CheckBox chkBLoc;
		private Label label22;
		private Label label23;
		private CheckBox chkBLocOut;
		private Label label24;
		private Label label25;
		private ComboBox cmBLang;
		private CheckBox chkBSaveAsImg;
		private ComboBox cmBConvImg;
		private Label label26;
		private CheckBox chkBConvWlww;
		private NumericUpDown numConvWw;
		private NumericUpDown numConvWl;
		private Label label28;
		private Label label27;
		private Button btnIDirOpen;
		private Label label29;
		private Label label30;
		private Label label31;
		private Button btnILoad;
		private Button btnISave;
		private Label label32;
		private Button btnCLoad;
		private Button btnCSave;
		private NumericUpDown numLocStart;
		private NumericUpDown numLocEnd;
		private NumericUpDown numMaskX;
		private NumericUpDown numMaskH;
		private NumericUpDown numMaskY;
		private NumericUpDown numMaskW;
		private NumericUpDown numWl;
		private NumericUpDown numWw;
		private CheckBox chkBOverWrite;
		private Label label18;
		private CheckBox chkBInv;
		private CheckBox chkBMirror;
		private Label label33;
		private ComboBox cmbSpin;
		private CheckBox chkBUnsuppress;
		private TextBox txtBEndianCur;
		private ComboBox cmBFmtDcm;
		private CheckBox chkBConvFmtDcm;
		private Label lblLinkConv;
		private Button btnOptDlg;
		private CheckBox chkBOptDlg;
		private CheckBox chkBOptFile;
		private Button btnOptFile;
		private TextBox txtBOptFile;
		private CheckBox chkBImgAll;
		private Label label34;
		private Button btnLogFileOpen;
		private Label lblLog;
		private TextBox txtBMemo;
		private Label label16;
		private Button btnLogFileRef;
		private TextBox txtBLogFile;
		private Label label6;
		private Button btnODirOpen;
		private Label label17;
		private Button btnODirRef;
		private Label label4;
		private TextBox txtBODir;
		private Label label36;
		private Label label35;
		private Label label12;
		private Label label3;
		private CheckBox chkBExt;
		private CheckBox chkBSaveAsXml;
		private Label label13;
		private CheckBox chkBSaveAsDcm;

		//-----------------------------------------
		/// System Error
		//-----------------------------------------
		static string sm_strError;

		/// <summary>
		/// Starts as an empty string rather than null, so string operations on it do not throw
		/// before a real value is stored.
		/// </summary>
		public string m_str_DCMC_VER = "";
		
		/// <summary>
		/// Static like sm_strError above, so a single value is shared by every FormMain instance
		/// and starts as null.
		/// </summary>
		static string sm_strMsgDir;

		/// <summary>
		/// Starts null, so no watcher exists until one is created and assigned here.
		/// </summary>
		System.IO.FileSystemWatcher m_watcher = null;

		//-----------------------------------------
		/// # of Install 
		//-----------------------------------------
		int m_iNumInstall = 0;
 
		//-----------------------------------------
		/// # of Install of Application
		//-----------------------------------------
		int m_iNumAppIns = 0;

		/// <summary>
		/// Starts at zero, like the two install counts above it.
		/// </summary>
		int m_iNumSerial = 0;

		//-----------------------------------------
		/// Dictionary for new UID by old UID
		//-----------------------------------------
		Dictionary<string, string> m_dicStrNewUidByOldUid = new Dictionary<string, string>();

		private const int m_i_MOUSE_STEP = 4;

		string m_strIDir; 

		string m_strODir; 

		string m_strOptFile;

		string m_strLogFile;

		string m_strOutputFilePath;

		/// <summary>
		/// Starts null rather than as an empty list, so it has to be checked for null before it is
		/// enumerated or added to.
		/// </summary>
		List<PathCmd> m_lstCmd = null;

		int m_iDateStart;

		int m_iDateEnd;

		/// <summary>
		/// With m_dLocEnd, the initial values -10,000,000 and 10,000,000 bound a range wide enough
		/// to hold most ordinary values, for example -250.5 and 1200.0, until the fields are
		/// narrowed.
		/// </summary>
		double m_dLocStart = -1E7;

		double m_dLocEnd =   1E7;

		string m_strCurFile;

		/// <summary>
		/// Null until a dictionary is created; the string keys are compared case-sensitively by
		/// default unless a comparer is given.
		/// </summary>
		Dictionary<string, dcmFile> m_dicDcmFile = null;

		/// <summary>
		/// A zero-width, zero-height rectangle at the origin, so it covers no pixels until its size
		/// is set.
		/// </summary>
		Rectangle m_rectMask  = new Rectangle(0, 0, 0, 0);

		bool m_isImgParamChanged = false;

		/// <summary>
		/// Null until a file is loaded into it.
		/// </summary>
		dcmFile m_dfCur = null;

		bool m_isTobeLoadDefault = false;

		Font m_fontView;
 
		Color m_colView;
 
		string m_strView; 

		Rectangle m_rectView;
 
		Bitmap m_bmpView;

		dx m_dx;

		/// <summary>
		/// Both flags start false.
		/// </summary>
		bool  m_isPossibleOptFile = false;

		private bool m_isDrawing = false;

		/// <summary>
		/// The four mouse coordinates start at zero until a mouse event assigns them.
		/// </summary>
		private int m_iDownMouseX;

		private int m_iDownMouseY;

		private int m_iPrevMouseX;

		private int m_iPrevMouseY;

		/// <summary>
		/// Null until a control is stored in it.
		/// </summary>
		private Control  m_ctrlLast = null;

		KvLineList m_lineList = new KvLineList();

		/// <summary>
		/// Built when the form is constructed, so the option form and the line list exist for the
		/// form's whole lifetime without a null check.
		/// </summary>
		FormOption m_FrmOpt = new FormOption();

		bool m_isVerbose = false;

		bool m_isShown;

		public string strLang;
		
		/// <summary>
		/// Cleanup any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not when the
			// finalizer runs.
			if( disposing )
			{
				// Guards against the container never having been created, which would make the
				// Dispose call throw.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called whatever the value of disposing, so the base Form always releases its own
			// window handle and resources.
			base.Dispose( disposing );
		}
	}

}
