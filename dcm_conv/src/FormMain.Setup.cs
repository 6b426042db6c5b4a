/*
 * Prepares the main window of the converter and checks what the user enters in it. The static
 * constructor makes a per-user message folder. The instance constructor reads the application
 * settings, counts launches, picks the UI language and builds helper objects, and prepairForm then
 * copies the saved settings into the controls. The update and check methods validate the folders,
 * files, dates and path patterns: each returns true to reject and false to accept, and shows a
 * message box only when isGuiArg is true. addFile, addFilesFromDir and loadIFile fill the input
 * list with paths relative to the input folder, and loadCFile restores control values and then
 * hands the rest of its stream to the option form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace dcm_conv
{
public partial class FormMain : Form
{
/// <summary>
/// Runs once, before FormMain is first used, and makes sure that
/// LocalApplicationData\ProductName\Msg exists. Any exception is caught and its text is kept in
/// sm_strError instead of escaping, because an exception leaving a static constructor would make
/// the whole type unusable through TypeInitializationException.
/// </summary>
static FormMain()
{
    try
    {
        String strAppFolder
            = System.IO.Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ),
                                      Application.ProductName );

        // The path is stored before the directory is checked or created, so strMsgDir still
        // returns it even when the creation below fails.
        sm_strMsgDir = System.IO.Path.Combine( strAppFolder, "Msg" );

        if ( ! Directory.Exists( sm_strMsgDir ) )
        {
            // Directory.CreateDirectory also creates the missing parent product folder, so one
            // call is enough on a first run.
            Directory.CreateDirectory( sm_strMsgDir );
        }
    }
    catch ( Exception ex )
    {
        sm_strError = ex.Message + "\n" + ex.StackTrace;
    }
}

/// <summary>
/// Shared Settings.Default instance. The constructor and prepairForm read and write settings
/// through it, so they all see the same in-memory values.
/// </summary>
private dcm_conv.Properties.Settings appSetting = dcm_conv.Properties.Settings.Default;

/// <summary>
/// コンストラクタを表します
/// </summary>
public FormMain()
{
    // 初回起動チェック
    DateTime dtInst     = appSetting.dtInstall;
    // A stored install time earlier than 1900-01-01, such as the default DateTime.MinValue, means
    // this version's settings were never set. Upgrade then tries to copy values from a previous
    // version's settings store.
    DateTime dtInstOrg  = new DateTime( 1900, 1, 1 ); // settings.defaultで初期化する前の値
    if ( dtInst < dtInstOrg )
    {
        // 前バージョンデータの読み込みの試み
        appSetting.Upgrade();

        // If the upgrade brought no earlier install time either, the current time is recorded as
        // the install time.
        if ( appSetting.dtInstall < dtInstOrg )
        {
            appSetting.dtInstall = DateTime.Now;
        }
    }

    // バージョン番号
    Version    ver    = Assembly.GetExecutingAssembly().GetName().Version;
    m_str_DCMC_VER    = "YAKAMIC" + ver.Major.ToString("00")
                                  + ver.Minor.ToString("00")
                                  + ver.Build.ToString("00")
                                  + ver.Revision.ToString("00");

    // 起動回数を記録
    m_iNumInstall = appSetting.iNumInstall;

    // Zero means no install number has been stored yet. A random non-negative value from
    // Random.Next is stored once and reused on later starts, and if the draw itself is zero the
    // next start draws again.
    if ( m_iNumInstall == 0 )
    {
        Random rndm   = new Random();
        m_iNumInstall = rndm.Next();

        appSetting.iNumInstall = m_iNumInstall;
    }

    // Launch counter: a stored 5 becomes 6 and is written back, so each construction of the form
    // adds one.
    m_iNumAppIns = appSetting.iNumAppIns + 1;

    appSetting.iNumAppIns = m_iNumAppIns;
    m_iNumSerial          = 0;

    m_isVerbose = true;

    // メイン画面が表示されたかどうか
    m_isShown = false;

    // デフォルトの言語
    switch ( appSetting.iLang )
    {
    case ( int )LANG_OPT.EN :
        strLang = "en";
        break;

    case ( int )LANG_OPT.JA :
        strLang = "ja";
        break;

    default :
        break;
    }

    if ( strLang != null && 0 < strLang.Length )
    {
        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( strLang );
    }

    // The path fields start as empty strings rather than null. The update methods throw
    // ArgumentNullException on null but treat an empty string as a normal rejected value.
    m_strIDir       = "";
    m_strCurFile    = "";
    m_strODir       = "";
    m_strOptFile    = "";
    // The display helper is created here but not initialized. initializeDirectX sets its
    // properties and calls initialize later.
    m_dx            = new dmy_dx.dx();
    m_isPossibleOptFile = false;
    m_isDrawing     = false;

    // スクリプトファイル
    m_lineList    = new misc.KvLineList();
    // The option form is created before the controls exist so that loadCFile can pass the
    // remaining stream to it later.
    m_FrmOpt      = new FormOption();
    // As an owned form, the option window is minimized and closed together with the main form and
    // stays above it.
    this.AddOwnedForm( m_FrmOpt );

    this.InitializeComponent();

    // 初期化 ///////////////
    m_isImgParamChanged   = false;

    // DirectX表示初期化
    m_fontView      = new Font( "Times New Roman", 12, FontStyle.Bold, GraphicsUnit.Pixel );
    // The initial view shows the localized "file not read" text in gray with no bitmap.
    // initializeDirectX copies these m_*View values into m_dx.
    m_colView       = Color.Gray;
    m_strView       = dcm_conv.FormMain_str.FormMain_FileNotRead;
    m_bmpView       = null;
    // The rectangle reads pctB1's size, so it has to come after InitializeComponent has created
    // the picture box.
    m_rectView      = new Rectangle( 0, 0, pctB1.Width, pctB1.Height );
}

/// <summary>
/// メッセージ出力用ディレクトリを返す
/// </summary>
public static String strMsgDir
{
    // Returns what the static constructor stored, which can be null if the exception happened
    // before the path was built.
    get { return sm_strMsgDir; }
}

/// <summary>
/// Formエラー表示シンプルMessageBox
/// </summary>
public static void errMsgBox( System.Windows.Forms.Form frmArg, System.Exception exArg )
{
    // Builds a message from the generic program-error text, the formatted exception message and
    // the stack trace, and shows it modally with frmArg as owner.
    System.Windows.Forms.MessageBox.Show( frmArg,
                                          dcm_conv.FormMain_str._PROG_ERR + "\n" +
                                          String.Format( dcm_conv.FormMain_str._EX_MSG, exArg.Message ) +
                                          "\n" + exArg.StackTrace, dcm_conv.FormMain_str._CONV_NAME );
}

/******************************************************************************/

/// <summary>
/// メイン画面初期化
/// </summary>
private bool prepairForm()
{
    // Returns false when every control was filled and true after an exception. An exception stops
    // the restore at the failing control, so later controls keep their designer values.
    try
    {
        // 入力フォルダ
        switch ( appSetting.iInputSetting )
        {
        // PREV restores the last used folder; INSIDESPC and PARENTSPC show the configured folder
        // and keep browsing enabled; FIXEDSPC shows it and disables the browse button; an unknown
        // mode clears the box.
        case ( int )IDIR_SETTING.PREV :
            txtBIDir.Text    = appSetting.strInputDirPrev;
            btnIDirRef.Enabled  = true;
            break;

        case ( int )IDIR_SETTING.INSIDESPC :
        case ( int )IDIR_SETTING.PARENTSPC :
            txtBIDir.Text    = appSetting.strInputDirSetting;
            btnIDirRef.Enabled  = true;
            break;

        case ( int )IDIR_SETTING.FIXEDSPC  :
            txtBIDir.Text    = appSetting.strInputDirSetting;
            btnIDirRef.Enabled  = false;
            break;

        default :
            txtBIDir.Text    = "";
            btnIDirRef.Enabled  = true;
            break;
        }
        // The field is taken from the text box, so it holds the same value whichever mode was
        // chosen above.
        m_strIDir           = txtBIDir.Text;
        // The input list always starts empty; only the folder is restored, not the files that were
        // listed in it.
        listBInputFiles.Items.Clear();
        chkBCpNonDicom.Checked      = appSetting.isCopyNonDicomPrev;

        // 出力DCM
        chkBSaveAsDcm.Checked       = appSetting.isSaveDcm;
        chkBConvFmtDcm.Checked      = appSetting.isConvFmtDcm;
        // An index that does not fit the combo box is ignored, keeping the designer selection. For
        // example, iFmtDcm 3 with three items fails 3 < Count. Assigning it would throw
        // ArgumentOutOfRangeException and end the whole restore in the catch block.
        if ( appSetting.iFmtDcm < 0 || cmBFmtDcm.Items.Count <= appSetting.iFmtDcm )     // Combo Box との整合確認
        {}
        else
        {
            cmBFmtDcm.SelectedIndex = appSetting.iFmtDcm;
        }

        // 出力DCM&JPEG
        chkBUnsuppress.Checked      = appSetting.isPreambleAssure;

        // 出力IMG
        chkBSaveAsImg.Checked       = appSetting.isSaveImg;
        if ( appSetting.iFmtImg < 0 || cmBConvImg.Items.Count <= appSetting.iFmtImg )     // Combo Box との整合確認
        {}
        else
        {
            cmBConvImg.SelectedIndex   = appSetting.iFmtImg;
        }
        chkBConvWlww.Checked        = appSetting.isWlwwSpecify;
        // Values outside the control's Minimum..Maximum are skipped, because assigning them to
        // NumericUpDown.Value throws. withinMaxMin takes the value, then the maximum, then the
        // minimum.
        if ( appSetting.decWl < numConvWl.Minimum || appSetting.decWl > numConvWl.Maximum )
        {}
        else
        {
            numConvWl.Value         = misc.Share.withinMaxMin( appSetting.decWl, numConvWl.Maximum, numConvWl.Minimum );
        }
        if ( appSetting.decWw < numConvWw.Minimum || appSetting.decWw > numConvWw.Maximum )
        {}
        else
        {
            numConvWw.Value         = misc.Share.withinMaxMin( appSetting.decWw, numConvWw.Maximum, numConvWw.Minimum );
        }

        // 出力XML
        chkBSaveAsXml.Checked       = appSetting.isSaveXml;

        // スクリプトファイル
        switch ( appSetting.iOptSetting )
        {
        // m_isPossibleOptFile is false only in FIXEDSPC mode, where the script file cannot be
        // changed; every other mode leaves it true.
        case ( int )OPTFILE_SETTING.PREV :
            txtBOptFile.Text        = appSetting.strOptFilePrev;
            m_isPossibleOptFile     = true;
            break;

        case ( int )OPTFILE_SETTING.INSIDESPC :
        case ( int )OPTFILE_SETTING.PARENTSPC :
            txtBOptFile.Text        = appSetting.strOptFileSetting;
            m_isPossibleOptFile     = true;
            break;

        case ( int )OPTFILE_SETTING.FIXEDSPC :
            txtBOptFile.Text        = appSetting.strOptFileSetting;
            m_isPossibleOptFile     = false;
            break;

        default :
            txtBOptFile.Text        = "";
            m_isPossibleOptFile     = true;
            break;
        }

        m_strOptFile                = txtBOptFile.Text;
        chkBOptFile.Checked         = appSetting.isOptFilePrev;
        // Setting Checked raises CheckedChanged only when the value actually changes, so the
        // handler is called directly to make it run once even when the restored value equals the
        // designer default.
        this.chkBOptFile_CheckedChanged( null, System.EventArgs.Empty );

        // 対話による確認
        chkBOptDlg.Checked          = appSetting.isOptDlgPrev;
        this.chkBOptDlg_CheckedChanged( null, System.EventArgs.Empty );

        // Image Endian逆転
        chkBImgEndian.Checked       = appSetting.isInvEndianPrev;

        // 出力パス
        m_strOutputFilePath         = appSetting.strOutputPathPrev;
        // A missing or empty saved pattern falls back to the default template, which checkPathCmd
        // later parses into commands.
        if ( m_strOutputFilePath == null || m_strOutputFilePath.Length < 1 )
        {
            m_strOutputFilePath     = "{ODIR}\\{RDIR}\\{FILE}";
        }

        bool isOutputPathPrev       = appSetting.isOutputPathPrev;

        // 出力フォルダ
        switch ( appSetting.iOutputSetting )
        {
        // PREV and PARENTSPC allow browsing and the path option. INSIDESPC allows browsing but
        // disables chkBPath while keeping its saved check state. FIXEDSPC disables both and forces
        // it unchecked, and an unknown mode clears the folder and unchecks it.
        case ( int )ODIR_SETTING.PREV :
            txtBODir.Text           = appSetting.strOutputDirPrev;
            btnODirRef.Enabled      = true;
            chkBPath.Enabled        = true;
            chkBPath.Checked        = isOutputPathPrev;
            txtBPath.Text           = m_strOutputFilePath;
            break;

        case ( int )ODIR_SETTING.PARENTSPC :
            txtBODir.Text           = appSetting.strOutputDirSetting;
            btnODirRef.Enabled      = true;
            chkBPath.Enabled        = true;
            chkBPath.Checked        = isOutputPathPrev;
            txtBPath.Text           = m_strOutputFilePath;
            break;

        case ( int )ODIR_SETTING.INSIDESPC :
            txtBODir.Text           = appSetting.strOutputDirSetting;
            btnODirRef.Enabled      = true;
            chkBPath.Enabled        = false;
            chkBPath.Checked        = isOutputPathPrev;
            txtBPath.Text           = m_strOutputFilePath;
            break;

        case ( int )ODIR_SETTING.FIXEDSPC :
            txtBODir.Text           = appSetting.strOutputDirSetting;
            btnODirRef.Enabled      = false;
            chkBPath.Enabled        = false;
            chkBPath.Checked        = false;
            txtBPath.Text           = m_strOutputFilePath;
            break;

        default :
            txtBODir.Text           = "";
            btnODirRef.Enabled      = true;
            chkBPath.Enabled        = true;
            chkBPath.Checked        = false;
            txtBPath.Text           = m_strOutputFilePath;
            break;
        }

        m_strODir           = txtBODir.Text;
        chkBFileName_CheckedChanged( null, System.EventArgs.Empty );

        // 出力ファイル
        chkBExt.Checked     = appSetting.isExtPrev;
        chkBOverWrite.Checked   = appSetting.isOutputOverPrev;

        // ログファイル
        switch ( appSetting.iLogSetting )
        {
        // Log-file modes follow the same pattern as the input folder: only FIXEDSPC disables the
        // browse button, and an unknown mode clears the box.
        case ( int )LOGFILE_SETTING.PREV :
            txtBLogFile.Text    = appSetting.strLogFilePrev;
            btnLogFileRef.Enabled  = true;
            break;

        case ( int )LOGFILE_SETTING.INSIDESPC :
        case ( int )LOGFILE_SETTING.PARENTSPC :
            txtBLogFile.Text    = appSetting.strLogFileSetting;
            btnLogFileRef.Enabled  = true;
            break;

        case ( int )LOGFILE_SETTING.FIXEDSPC :
            txtBLogFile.Text    = appSetting.strLogFileSetting;
            btnLogFileRef.Enabled  = false;
            break;

        default :
            txtBLogFile.Text    = "";
            btnLogFileRef.Enabled  = true;
            break;
        }

        m_strLogFile            = txtBLogFile.Text;
        // These check boxes restore which study and patient details were chosen last time.
        chkBStudy.Checked       = appSetting.isStudyPrev;
        chkBPtName.Checked      = appSetting.isPtNamePrev;
        chkBPtID.Checked        = appSetting.isPtIdPrev;
        chkBPtBirth.Checked     = appSetting.isPtBirthPrev;
        chkBPtSex.Checked       = appSetting.isPtSexPrev;
        chkBPtAge.Checked       = appSetting.isPtAgePrev;
        chkBPtWeight.Checked    = appSetting.isPtWeightPrev;
    }
    catch ( Exception ex )
    {
        System.Windows.Forms.MessageBox.Show( this,
                                              FormMain_str.prepairForm_Error + "\n" +
                                              String.Format(FormMain_str._EX_MSG, ex.Message) +
                                              "\n" + ex.StackTrace, FormMain_str._CONV_NAME );
        // True tells the caller that setup failed; the message box has already been shown.
        return true;
    }
    return false;
}

/// <summary>
/// DirectX初期化
/// </summary>
private bool initializeDirectX()
{
    // 表示設定
    m_dx.isArea1Px      = false;
    // With isArea1Px false this width is not taken as a pixel count.
    m_dx.iArea1Wid      = 100;                      // 正方形
    // The display helper gets the form's current m_*View values, so a restart shows the same font,
    // colour, text, area and bitmap as before.
    m_dx.fontTopLeft    = m_fontView;
    m_dx.colTopLeft     = m_colView;
    m_dx.strTextTopLeft = m_strView;
    m_dx.rectImg        = m_rectView;
    m_dx.bmpImg         = m_bmpView;

    // The result of initialize is passed on unchanged. restartDirectX treats true as failure and
    // then skips clearError and redraw.
    return m_dx.initialize( this, pctB1 );
}

/// <summary>
/// Directx破棄
/// </summary>
public void disposeDirectX()
{
    m_dx.Dispose();
}

/// <summary>
/// Directx再生成
/// </summary>
public void restartDirectX()
{
    // バックコピー
    if ( m_dx.bmpImg != null )
    {
        Bitmap bmp = ( Bitmap )m_dx.bmpImg.Clone();
    }

    if ( m_dx.fontTopLeft != null )
    {
        Font font = ( Font )m_dx.fontTopLeft.Clone();
    }

    if ( m_dx.fontTopRight != null )
    {
        Font font   = ( Font )m_dx.fontTopRight.Clone();
    }

    // 破棄
    this.disposeDirectX();

    // 初期化
    if ( this.initializeDirectX() )
    {
        // If initialization fails, the helper stays disposed and nothing is redrawn.
        return;
    }

    // Reached only after initialization reported success; the picture is then redrawn with the
    // restored settings.
    m_dx.clearError();

    // 再描画
    this.redraw();
}

/// <summary>
/// InputDir更新
/// </summary>
private bool updateIDir( String strArg, bool isGuiArg )
{
    // Null is a programming error and throws. An empty string is user input and is rejected with a
    // message.
    if ( strArg == null )
    {
        throw new ArgumentNullException( "strArg" );
    }

    if ( strArg.Length == 0 )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.updateIDir_Empty, FormMain_str._CONV_NAME );
        }
        return true;
    }

    // The argument and the configured folder both go through formatPath, so the comparisons below
    // compare strings in the same form.
    strArg                  = FileSysPrinerix.MyPath.formatPath( strArg );

    // ローカル変数へのアクセスのため調べる
    int         iInputSetting   = appSetting.iInputSetting;
    String      strInputDirSetting
                                = FileSysPrinerix.MyPath.formatPath( appSetting.strInputDirSetting );

    switch ( iInputSetting )
    {
    // INSIDESPC accepts a folder whose path starts with the configured folder, so configured C:\in
    // accepts C:\in\sub. An empty configured folder turns the check off.
    case ( int )IDIR_SETTING.INSIDESPC :
        if ( strInputDirSetting != null && strInputDirSetting.Length != 0 )
        {
            if ( ! strArg.StartsWith( strInputDirSetting ) )
            {
                if ( isGuiArg )
                {
                    MessageBox.Show( this, FormMain_str.updateIDir_NotSubDir + "\n" +
                        String.Format( FormMain_str._DIR, strInputDirSetting ), FormMain_str._CONV_NAME );
                }

                return true;
            }
        }
        break;

    // FIXEDSPC requires the normalized path to equal the configured folder exactly; an empty
    // configured folder again turns the check off.
    case ( int )IDIR_SETTING.FIXEDSPC :
        if ( strInputDirSetting != null &&strInputDirSetting.Length != 0 )
        {
            if ( strArg != strInputDirSetting )
            {
                if ( isGuiArg )
                {
                    MessageBox.Show( this, FormMain_str.updateIDir_NotSameDir + "\n" +
                        String.Format( FormMain_str._DIR, strInputDirSetting ), FormMain_str._CONV_NAME );
                }

                return true;
            }
        }
        break;

    default :
        break;
    }

    // The folder must exist in every mode. This check runs after the mode rules, so a path outside
    // the allowed area reports that error first.
    if ( ! Directory.Exists( strArg ) )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.updateIDir_NotExist, FormMain_str._CONV_NAME );
        }

        return true;
    }

    // The field and the text box change only when every check passes; a rejected value leaves both
    // as they were.
    m_strIDir       = strArg;
    txtBIDir.Text   = m_strIDir;

    return false;
}

/// <summary>
/// InputFileList非空チェック
/// </summary>
private bool checkListNotEmpty( bool isGuiArg )
{
    // Checks the current folder again, because it may have been deleted or the mode changed since
    // it was chosen, before looking at the list.
    if ( updateIDir( m_strIDir, isGuiArg ) )
    {
        return true;
    }

    if ( listBInputFiles.Items.Count == 0 )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.checkListNotEmpty_Empty, FormMain_str._CONV_NAME );
        }

        // Focus goes to the add button whether or not a message was shown, so the user can fill
        // the empty list at once.
        btnAddFiles.Select();

        return true;
    }

    return false;
}

/// <summary>
/// InputFileList選択チェック
/// </summary>
private bool checkListSelected( bool isGuiArg )
{
    // Listが空ではない
    if ( this.checkListNotEmpty( isGuiArg ) )
    {
        return true;
    }

    // SelectedIndex is -1 when no entry is selected.
    if ( listBInputFiles.SelectedIndex < 0 )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.checkListSelected_NotSelected, FormMain_str._CONV_NAME );
        }

        listBInputFiles.Focus();

        return true;
    }

    return false;
}

/// <summary>
/// 日付チェック
/// </summary>
private bool checkDate( bool isGuiArg )
{
    // With the date filter off, any dates pass and m_iDateStart and m_iDateEnd are left unchanged.
    if ( ! chkBDate.Checked )
    {
        return false;
    }

    DateTime    dtStart = this.dtPkStart.Value;
    // Each date becomes a four-digit year followed by a two-digit month and a two-digit day, so
    // comparing the numbers gives calendar order. The time of day is dropped, so a start and an
    // end on the same day pass.
    String      strS    = dtStart.Year.ToString("0000") + dtStart.Month.ToString("00") + dtStart.Day.ToString("00");
    DateTime    dtEnd   = this.dtPkEnd.Value;
    String      strE    = dtEnd.Year.ToString("0000") + dtEnd.Month.ToString("00") + dtEnd.Day.ToString("00");

    try
    {
        m_iDateStart    = Convert.ToInt32( strS );
        m_iDateEnd      = Convert.ToInt32( strE );
    }
    catch ( Exception ex )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.checkDate_InterpretError + "\n" +
                String.Format( FormMain_str._EX_MSG, ex.Message ) +
                "\n" + ex.StackTrace, FormMain_str._CONV_NAME );
        }
        return true;
    }

    // Only a start after the end is rejected; equal days pass.
    if ( m_iDateStart > m_iDateEnd )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.checkDate_EndStart, FormMain_str._CONV_NAME );
        }

        dtPkStart.Select();

        return true;
    }

    return false;
}

/// <summary>
/// スライスロケーション不等チェック
/// </summary>
private bool checkLoc( bool isGuiArg )
{
    // Always returns false. When the filter is on, it only copies the two bounds as doubles, with
    // no order check.
    if ( ! chkBLoc.Checked )
    {
        return false;
    }

    m_dLocStart     = ( Double )this.numLocStart.Value;
    m_dLocEnd       = ( Double )this.numLocEnd.Value;

    return false;
}

/// <summary>
/// スクリプトファイル更新
/// </summary>
private bool updateOptFile( String strArg, bool isGuiArg )
{
    if ( strArg == null )
    {
        throw new ArgumentNullException( "strArg" );
    }

    // With the script option off, any non-null argument passes and m_strOptFile is left unchanged.
    if ( ! chkBOptFile.Checked )
    {
        return false;
    }

    // ローカル変数へのアクセスのため調べる
    int         iOptSetting     = appSetting.iOptSetting;
    String      strOptFileSetting
                                = FileSysPrinerix.MyPath.formatPath( appSetting.strOptFileSetting );

    if ( strArg.Length == 0 )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.updateOptFile_Empty, FormMain_str._CONV_NAME );
        }

        return true;
    }

    strArg                  = FileSysPrinerix.MyPath.formatPath( strArg );

    switch ( iOptSetting )
    {
    // In INSIDESPC mode the file path must begin with the configured path. In FIXEDSPC mode it
    // must equal that path exactly.
    case ( int )OPTFILE_SETTING.INSIDESPC :
        if ( ! strArg.StartsWith( strOptFileSetting ) )
        {
            if ( isGuiArg )
            {
                MessageBox.Show( this, FormMain_str.updateOptFile_NotInSubDir + "\n" +
                    String.Format( FormMain_str._DIR, strOptFileSetting ), FormMain_str._CONV_NAME );
            }

            return true;
        }
        break;

    case ( int )OPTFILE_SETTING.FIXEDSPC :
        if ( strArg != strOptFileSetting )
        {
            if ( isGuiArg )
            {
                MessageBox.Show( this, FormMain_str.updateOptFile_NotSameFile + "\n" +
                    String.Format( FormMain_str._FILE, strOptFileSetting ), FormMain_str._CONV_NAME );
            }

            return true;
        }
        break;

    default :
        break;
    }

    // A directory is rejected before the file check, so the user sees "is a folder" instead of
    // "does not exist".
    if ( Directory.Exists( strArg ) )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.updateOptFile_IsDir, FormMain_str._CONV_NAME );
        }

        return true;
    }

    if ( ! File.Exists( strArg ) )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.updateOptFile_NotExist, FormMain_str._CONV_NAME );
        }

        return true;
    }

    // Like updateIDir, the field and the text box change only after every check has passed.
    m_strOptFile       = strArg;
    this.txtBOptFile.Text   = m_strOptFile;

    return false;
}

/// <summary>
/// スクリプトファイル読み込み
/// </summary>
private bool loadScript( bool isGuiArg )
{
    if ( ! chkBOptFile.Checked )
    {
        return false;
    }

    // The expected first line is set before loading, so loadFile can check the script's header
    // against it.
    m_lineList.strFirst     = STR_DCMCS_LINE1;
    // loadFile uses the same convention as this file: true means failure, and the reason is in
    // strError.
    if ( m_lineList.loadFile( m_strOptFile ) )
    {
        if ( isGuiArg )
        {
            System.Windows.Forms.MessageBox.Show( this,
                                                  FormMain_str.loadScript_LoadFailed + "\n" +
                                                  String.Format( FormMain_str._FILE, m_strOptFile ) + "\n" +
                                                  m_lineList.strError, FormMain_str._CONV_NAME );
        }
        return true;
    }

    return false;
}

/// <summary>
/// マスク領域参照更新
/// </summary>
private bool updateMask( bool isGuiArg )
{
    if ( this.chkBMask.Checked )
    {
        // The NumericUpDown decimals are cast to int, which drops any fraction.
        int     iX          = ( int )this.numMaskX.Value;
        int     iY          = ( int )this.numMaskY.Value;
        int     iWid        = ( int )this.numMaskW.Value;
        int     iHei        = ( int )this.numMaskH.Value;

        m_rectMask          = new Rectangle( iX, iY, iWid, iHei );
    }
    else
    {
        // With the mask off, the rectangle is Rectangle.Empty. updateMask always returns false, so
        // it never blocks a caller.
        m_rectMask          = Rectangle.Empty;
    }

    return false;
}

/// <summary>
/// 変換先パス指定チェック
/// </summary>
private bool checkPathCmd( bool isGuiArg )
{
    if ( ! chkBPath.Checked )
    {
        return false;
    }

    // A new list is made on each call so that commands from an earlier pattern are not kept.
    // analizePathCmd fills it and returns null on success or an error text otherwise.
    m_lstCmd            = new System.Collections.Generic.List<path_scr.PathCmd>();
    String strErr       = path_scr.PathCmd.analizePathCmd( m_lstCmd, txtBPath.Text );

    if ( strErr != null )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, strErr, FormMain_str._CONV_NAME );
        }
        // Focus moves to the pattern box even without a message, so a non-GUI call still leaves
        // the bad pattern selected.
        this.txtBPath.Focus();
        return true;
    }

    return false;
}

/// <summary>
/// 出力参照サブパス更新
/// </summary>
private bool updateODir( String strArg, bool isGuiArg )
{
    if ( strArg == null )
    {
        throw new ArgumentNullException( "strArg" );
    }

    if ( strArg.Length == 0 )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormMain_str.updateODir_Empty, FormMain_str._CONV_NAME );
        }

        return true;
    }

    // Same rules as updateIDir, except there is no check that the folder exists, so an output
    // folder that has not been created yet is accepted.
    strArg              = FileSysPrinerix.MyPath.formatPath( strArg );

    // ローカル変数へのアクセスのため調べる
    int     iOutputSetting  = appSetting.iOutputSetting;
    String  strOutputDirSetting
                            = FileSysPrinerix.MyPath.formatPath( appSetting.strOutputDirSetting );

    switch ( iOutputSetting )
    {
    case ( int )ODIR_SETTING.INSIDESPC :
        if ( ! strArg.StartsWith( strOutputDirSetting ) )
        {
            if ( isGuiArg )
            {
                MessageBox.Show( this, FormMain_str.updateODir_NotSubDir + "\n" +
                    String.Format( FormMain_str._DIR, strOutputDirSetting ), FormMain_str._CONV_NAME );
            }

            return true;
        }
        break;

    case ( int )ODIR_SETTING.FIXEDSPC :
        if ( strArg != strOutputDirSetting )
        {
            if ( isGuiArg )
            {
                MessageBox.Show( this, FormMain_str.updateODir_NotSameDir + "\n" +
                    String.Format( FormMain_str._DIR, strOutputDirSetting ), FormMain_str._CONV_NAME );
            }

            return true;
        }
        break;

    default :
        break;
    }

    m_strODir           = strArg;
    this.txtBODir.Text  = m_strODir;

    return false;
}

/// <summary>
/// ログファイル保存場所更新
/// </summary>
private bool updateLogFile( String strArg, bool isGuiArg )
{
    if ( strArg == null )
    {
        throw new ArgumentNullException( "strArg" );
    }

    // isReqLog only controls whether messages appear; every rejection still returns true.
    bool isReq  = appSetting.isReqLog;

    if ( strArg.Length == 0 )
    {
        if ( isGuiArg )
        {
            if ( isReq )
            {
                MessageBox.Show( this, FormMain_str.updateLogFile_Empty, FormMain_str._CONV_NAME );
            }
        }

        // The log box is selected on rejection whether or not a message was shown.
        this.txtBLogFile.Select();

        return true;
    }

    strArg              = FileSysPrinerix.MyPath.formatPath( strArg );

    // ローカル変数へのアクセスのため調べる
    int         iLogSetting     = appSetting.iLogSetting;
    String      strLogFileSetting
                                = FileSysPrinerix.MyPath.formatPath( appSetting.strLogFileSetting );

    switch ( iLogSetting )
    {
    case ( int )LOGFILE_SETTING.INSIDESPC :
        if ( ! strArg.StartsWith( strLogFileSetting ) )
        {
            if ( isGuiArg )
            {
                if ( isReq )
                {
                    MessageBox.Show( this, FormMain_str.updateLogFile_NotInSubDir + "\n" +
                        String.Format( FormMain_str._DIR, strLogFileSetting ), FormMain_str._CONV_NAME );
                }
            }

            return true;
        }
        break;

    case ( int )LOGFILE_SETTING.FIXEDSPC :
        if ( strArg != strLogFileSetting )
        {
            if ( isGuiArg )
            {
                if ( isReq )
                {
                    MessageBox.Show( this, FormMain_str.updateLogFile_NotSameFile + "\n" +
                        String.Format( FormMain_str._FILE, strLogFileSetting ), FormMain_str._CONV_NAME );
                }
            }

            return true;
        }
        break;

    default :
        break;
    }

    // Only a path that names an existing folder is rejected; a log file that does not exist yet is
    // accepted.
    if ( Directory.Exists( strArg ) )
    {
        if ( isGuiArg )
        {
            if ( isReq )
            {
                MessageBox.Show( this, FormMain_str.updateLogFile_IsDir, FormMain_str._CONV_NAME );
            }
        }

        this.txtBLogFile.Select();

        return true;
    }

    m_strLogFile        = strArg;
    this.txtBLogFile.Text= m_strLogFile;

    return false;
}

/// <summary>
/// DcmFile生成チェック
/// </summary>
private bool checkDcmFileForm()
{
    // Listが選択されている
    if ( this.checkListSelected( true ) )
    {
        // Always runs in GUI mode, so the list checks show their messages.
        return true;
    }

    // DcmFile作成成功
    if ( m_dfCur == null )
    {
        // A null m_dfCur means no current DICOM file object is available for the selected entry.
        MessageBox.Show( this, FormMain_str.checkDcmFileForm_DfNull, FormMain_str._CONV_NAME );
        return true;
    }

    return false;
}

/// <summary>
/// Dcmパラメータ設定
/// </summary>
private bool setDcmParams( dcm_lib.dcmFile dfArg )
{
    // Only the endian flag is copied from the form, and the method always returns false.
    if ( dfArg == null )
    {
        throw new ArgumentNullException( "dfArg" );
    }

    // Image Endian逆転
    dfArg.isInvImgEndian        = this.chkBImgEndian.Checked;

    return false;
}

/// <summary>
/// ファイル追加
/// </summary>
/// <param name="strFileArg"></param>
/// <param name="isGuiArg"></param>
private bool addFile(String strFileArg, bool isGuiArg )
{
    if ( strFileArg == null )
    {
        throw new ArgumentNullException( "strFileArg" );
    }

    // フォルダパスチェック
    String  strIDir     = FileSysPrinerix.MyPath.formatPath( this.txtBIDir.Text );

    try
    {
        // A file is accepted only if its path is longer than the folder path and begins with it.
        // The stored item is the remainder after the folder and one separator, so folder C:\in and
        // file C:\in\a\b.dcm give "a\b.dcm".
        if ( strIDir.Length < strFileArg.Length && strIDir == strFileArg.Substring( 0, strIDir.Length ) )
        {
            if ( File.Exists( strFileArg ) )
            {
                String      strFileItem     = strFileArg.Substring( strIDir.Length + 1, strFileArg.Length - strIDir.Length - 1 );

                // すでに追加されていないか確認
                if ( this.listBInputFiles.Items.Contains( strFileItem ) )
                {
                    if ( ! isGuiArg )
                    {
                        return true;
                    }

                    if ( System.Windows.Forms.DialogResult.Yes
                        != System.Windows.Forms.MessageBox.Show( this,
                                                                 FormMain_str.addFile_AlreadyInTheList + "\n" +
                                                                 String.Format( FormMain_str._FILE, strFileArg ),
                                                                 FormMain_str._CONV_NAME,
                                                                 System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                 System.Windows.Forms.MessageBoxIcon.Warning ) )
                    {
                        return true;
                    }
                }
                else
                {
                    this.listBInputFiles.Items.Add( strFileItem );
                }
            }
            else
            {
                // A missing file is not added. Yes lets the caller go on with the next file.
                if ( ! isGuiArg )
                {
                    return true;
                }

                if ( System.Windows.Forms.DialogResult.Yes
                    != System.Windows.Forms.MessageBox.Show( this,
                                                             FormMain_str.addFile_NotExist + "\n" +
                                                             String.Format( FormMain_str._FILE, strFileArg ),
                                                             FormMain_str._CONV_NAME,
                                                             System.Windows.Forms.MessageBoxButtons.YesNo,
                                                             System.Windows.Forms.MessageBoxIcon.Warning ) )
                {
                    return true;
                }
            }
        }
        else
        {
            // This branch asks the user only when isGuiArg is true. A file outside the input
            // folder is never added, whatever the answer.
            if ( ! isGuiArg )
            {
                return true;
            }

            if ( System.Windows.Forms.DialogResult.Yes
                != System.Windows.Forms.MessageBox.Show( this,
                                                         FormMain_str.addFile_OutOfDir + "\n" +
                                                         String.Format( FormMain_str._FILE, strFileArg ),
                                                         FormMain_str._CONV_NAME,
                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                         System.Windows.Forms.MessageBoxIcon.Warning ) )
            {
                return true;
            }
        }
    }
    catch ( Exception ex )
    {
        // Any exception follows the same rule: a non-GUI call stops, and in GUI mode Yes lets the
        // caller carry on.
        if ( ! isGuiArg )
        {
            return true;
        }

        if ( System.Windows.Forms.DialogResult.Yes !=
                System.Windows.Forms.MessageBox.Show( this,
                                                      FormMain_str.addFile_Error + "\n" +
                                                      String.Format( FormMain_str._FILE, strFileArg ) + "\n" +
                                                      String.Format( FormMain_str._EX_MSG, ex.Message ) +
                                                      "\n" + ex.StackTrace, FormMain_str._CONV_NAME,
                                                      System.Windows.Forms.MessageBoxButtons.YesNo,
                                                      System.Windows.Forms.MessageBoxIcon.Warning )
            )
        {
            return true;
        }
    }

    return false;
}

/// <summary>
/// フォルダ内ファイル選択
/// </summary>
/// <param name="strPathArg"></param>
/// <param name="isGuiArg"></param>
private bool addFilesFromDir( String strPathArg, bool isGuiArg )
{
    if ( strPathArg == null )
    {
        throw new ArgumentNullException( "strPathArg" );
    }

    try
    {
        // Files are handled before subfolders, and each subfolder is walked recursively. A true
        // from any file or subfolder is passed straight up, so it ends the whole walk.
        String[]    strFiles    = Directory.GetFiles( strPathArg );
        foreach ( String strFile in strFiles )
        {
            if ( this.addFile( strFile, isGuiArg ) )
            {
                return true;
            }
        }

        String[]    strDirs     = Directory.GetDirectories( strPathArg );
        foreach ( String strDir in strDirs )
        {
            if ( this.addFilesFromDir( strDir, isGuiArg ) )
            {
                return true;
            }
        }
    }
    catch ( Exception ex )
    {
        // An exception here, such as a denied folder listing, skips the rest of this folder only.
        // Yes returns false, so the parent folder's walk carries on.
        if ( ! isGuiArg )
        {
            return true;
        }

        if ( System.Windows.Forms.DialogResult.Yes !=
                System.Windows.Forms.MessageBox.Show( this,
                                                      FormMain_str.addFilesFromDir_Error + "\n" +
                                                      String.Format( FormMain_str._FILE, strPathArg ) + "\n" +
                                                      String.Format( FormMain_str._EX_MSG, ex.Message ) +
                                                      "\n" + ex.StackTrace, FormMain_str._CONV_NAME,
                                                      System.Windows.Forms.MessageBoxButtons.YesNo,
                                                      System.Windows.Forms.MessageBoxIcon.Warning ) )
        {
            return true;
        }
    }

    return false;
}

/// <summary>
/// 入力ファイルを読み込み
/// </summary>
private bool loadIFile( String strFileArg, bool isGuiArg )
{
    // The using block closes the reader on every return and on an exception. A missing file or a
    // null path throws out of the method unchanged.
    using ( StreamReader   sr = new StreamReader( strFileArg ) )
    {

    String         strLine1 = sr.ReadLine();
    if ( null == strLine1 || ! strLine1.StartsWith( STR_DCMCI_LINE1 ) )
    {
        if ( isGuiArg )
        {
            System.Windows.Forms.MessageBox.Show( this,
                                                  FormMain_str.btnILoad_Click_InvalidFile, FormMain_str._CONV_NAME );
        }

        return true;

    }

    String  strLine2    = sr.ReadLine();
    if ( null == strLine2 )
    {
        if ( isGuiArg )
        {
            System.Windows.Forms.MessageBox.Show( this,
                                                  FormMain_str.btnILoad_Click_InvalidFile, FormMain_str._CONV_NAME );
        }

        return true;
    }

    strLine2        = FileSysPrinerix.MyPath.formatPath( strLine2 );

    // A rejected folder ends the load before any entry is added.
    if ( updateIDir( strLine2, isGuiArg ) )
    {
        return true;
    }

    String strLine;
    while ( null != ( strLine = sr.ReadLine() ) )
    {
        if ( ! strLine.StartsWith( "#" ) )
        {
            // The comparison uses the text box, which the successful updateIDir has just set to
            // the loaded folder. Entries outside that folder are skipped without a message.
            if ( strLine.StartsWith( this.txtBIDir.Text ) )
            {
                // Entries are added to the items already in the list, without the duplicate check
                // that addFile makes.
                this.listBInputFiles.Items.Add( strLine.Substring( this.txtBIDir.Text.Length + 1 ) );
            }
        }
    }
    return false;
    }
}

/// <summary>
/// コントロールファイル読み込み
/// </summary>
/// <param name="strCFileArg"></param>
/// <param name="isGuiArg"></param>
private bool loadCFile( String strCFileArg, bool isGuiArg )
{
    if ( strCFileArg == null )
    {
        throw new ArgumentNullException( "strCFileArg" );
    }

    StreamReader    sr      = new StreamReader( strCFileArg );

    String          strLine = sr.ReadLine();
    // The header must start with the control-file marker; otherwise the reader is closed and the
    // file is rejected.
    if ( strLine == null || ! strLine.StartsWith( STR_DCMCC_LINE1 ) )
    {
        if ( isGuiArg )
        {
            MessageBox.Show( this, FormOption_str.btnOptLoad_Click_nonOpt, FormMain_str._CONV_NAME );
        }

        sr.Close();
        return true;
    }

    String      strBefErr   = null;

    // Split is given a limit of 2, so a value that itself contains '=' stays whole: "a=b=c" gives
    // name "a" and value "b=c".
    char[]      chrSeps     = { '=' };
    while ( ( strLine = sr.ReadLine() ) != null )
    {
        // The split marker ends the control section. The lines after it stay unread in sr for
        // m_FrmOpt.loadOpt, so the loop must stop here.
        if ( strLine.StartsWith( STR_DCMCC_SPLIT ) )
        {
            break;
        }

        // Empty lines and lines with no '=' are skipped, so the split always gives a name and a
        // value.
        if ( strLine.IndexOf( '=' ) >= 0 && strLine [ 0 ] != '#' )
        {
            String[]    arrItem     = strLine.Split( chrSeps, 2 );
            String      name        = arrItem[ 0 ];
            String      val         = arrItem[ 1 ];

            // loadCtrlFromStr receives the form, the name and the value and returns null or an
            // error text. The error texts are joined with no separator.
            String      strErr      = misc.EncDec.loadCtrlFromStr( this, name, val );
            if ( strErr != null )
            {
                if ( strBefErr == null )
                {
                    strBefErr       = strErr;
                }
                else
                {
                    strBefErr       += strErr;
                }
            }
        }
    }

    // 読み込んだパスを設定
    m_strODir           = txtBODir.Text;
    m_strLogFile        = txtBLogFile.Text;
    m_strOptFile        = txtBOptFile.Text;

    // エラーがあったら表示
    if ( strBefErr != null )
    {
        if ( isGuiArg )
        {
            System.Windows.Forms.MessageBox.Show( this, strBefErr );
        }
    }

    // オプションファイル読み込み
    String      strErrOpt   = m_FrmOpt.loadOpt( sr );

    if ( strErrOpt != null )
    {
        if ( isGuiArg )
        {
            System.Windows.Forms.MessageBox.Show( this, strErrOpt );
        }
    }

    // 読み込んだ値を設定
    m_FrmOpt.saveValFromForm();

    sr.Close();
    // Returns false even when loading reported errors; those errors only appear as messages, and
    // only in GUI mode.
    return false;
}
}
}
