/*
 * Walks an input folder tree down a chosen number of levels and, for each folder at that depth
 * that holds a file dcmFile can load, writes a shell link and/or a small ".dcmvf" text file naming
 * that folder, under an output path built from a path template and the loaded file. The button
 * handlers check the form's inputs, compile the template into m_lstCmdSLink, store the output
 * folder in m_strODir, and then start the recursive walk in procStDir. Form values persist in
 * Properties.Settings and can also be saved to or loaded from a text settings file. If such a file
 * is passed on the command line, the whole run happens without message boxes and the form then
 * closes.
 */
using dcm_lib;
using FileSysPrinerix;
using misc;
using path_scr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using ui_prinerix;

namespace shortcut_maker
{
  public partial class FormMain : Form
  {
    //-------------------------------------------------------------------
    // メンバー定数
    //-------------------------------------------------------------------

    // 設定ファイルの1行目の文字列
    private const string STR_DCMSH_LINE1 = "# Shortcut Maker Setting Files" ;

    //-------------------------------------------------------------------
    // メンバー変数
    //-------------------------------------------------------------------

    private Properties.Settings appSetting = Properties.Settings.Default;
    /// <summary>
    /// Stays false until myShown has run once. It makes the command-line run happen only once,
    /// although both Activated and Shown call myShown. It also keeps the language-change notice
    /// from appearing while FormMain_Load sets the combo box.
    /// </summary>
    private bool m_isLoaded ;

    // module export path string operator
    private string m_strODir ;
    /// <summary>
    /// Compiled path template, filled by PathCmd.analizePathCmd in btnStart_Click. Together with
    /// m_strODir, it is read by procStDir for every output folder, so both must be set before
    /// procStDir runs.
    /// </summary>
    private List<PathCmd> m_lstCmdSLink ;

    // 使用言語（nullの場合は、OSに従う）
    public string strLang ;

    //-------------------------------------------------------------------
    // メンバー関数
    //-------------------------------------------------------------------
    public FormMain()
    {
      //------------------------------------------
      // Properties.Settings.Default.Upgrade() が必要か調べる
      //------------------------------------------
      DateTime dtNull = new DateTime( 1900, 1, 1 );
      // A stored install date earlier than 1900 is treated as never set. Upgrade then copies
      // settings over from a previous version's store. If the date is still unset after that, this
      // is a fresh install, and the current time is recorded.
      if( appSetting.dtInstall < dtNull )
      {
        // 以前のバージョンの設定を引き継ぐ
        appSetting.Upgrade();

        // 新規インストールの場合は、インストール日時を設定する
        if( appSetting.dtInstall < dtNull )
        {
          // This is only recorded here. The settings are written to disk later, by a Save call in
          // a handler.
          appSetting.dtInstall = System.DateTime.Now ;
        }
      }

      // インスタンス変数を初期化する
      iniVals();

      // Must stay after iniVals. ApplyResources in InitializeComponent reads localized resources
      // for the thread's CurrentUICulture, so the language must already be set when the controls
      // are built.
      InitializeComponent();
    }

    //============================================================
    // 文字列 strLang を指定する。
    // 処理；
    // ・C# シェルの言語の指定
    //============================================================
    private void iniVals()
    {
      // 文字列 strLang を指定する。
      strLang = null ;
      // Saved combo index 1 selects English and 2 selects Japanese. Index 0, or any other value,
      // leaves strLang null, so the OS UI culture stays in effect.
      switch( appSetting.iLang )
      {
        case 1:
          strLang = "en" ; // アメリカ
          break;
        case 2:
          strLang = "ja" ; // 日本
          break;
        default:
          break;
      }
      // Changes the language only for this thread, which is the UI thread that builds the form.
      // Because this runs once in the constructor, a new choice takes effect only on the next
      // start.
      if( ( strLang != null ) && ( 0 < strLang.Length ) )
      {
        // Form に UI カルチャの指定
        Thread.CurrentThread.CurrentUICulture = new CultureInfo( strLang ) ;
      }

      // Resets the run-once guard before any Activated or Shown event can fire.
      m_isLoaded = false ;
    }

    //============================================================
    // エラーメッセージ出力
    //============================================================
    public static void errMsgBox( Form frmArg, Exception exArg )
    {
      // Shared error dialog used by every handler's catch block. It shows the exception message
      // and the stack trace, owned by the given form.
      Form    fActive = frmArg ;
      MessageBox.Show(
          fActive,
          FormMain_str._PROG_ERR
        + "\n"
        + string.Format( FormMain_str._EX_MSG, exArg.Message )
        + "\n"
        + exArg.StackTrace
        , FormMain_str._SHORTCUTMAKER_NAME
      );
    }

    //============================================================
    // ディレクトリ単位処理
    //============================================================
    private bool procStDir(  string strDirArg, int iLevelArg )
    {
      ///// 下位ディレクトリの処理

      // もし、目標階層（ DICOM ファイルを目指す階層 ）より下層階層だったら
      if( 0 < iLevelArg )
      {
        // GetDirectoriesでディレクトリを取得
        try
        {
          // 下級のディレクトリ集合を取得し、ディレクトリに対して再帰
          foreach ( string strSubDir in Directory.GetDirectories( strDirArg ) )
          {
            // Recurses one level down. A true result from any subfolder stops the whole walk at
            // once, and no finished message is shown.
            if( procStDir( strSubDir, iLevelArg - 1 ) == true )
              return true;
          }
        }
        catch (Exception exArg)
        {
          // A folder that cannot be listed ends the whole run after this message, because the
          // method returns true.
          MessageBox.Show(
              this,
              FormMain_str.procStDir_GetDir_Error
            + "\n"
            + string.Format( FormMain_str._DIR, strDirArg )
            + "\n"
            + string.Format( FormMain_str._EX_MSG, exArg.Message )
            + "\n"
            + exArg.StackTrace
            , FormMain_str._SHORTCUTMAKER_NAME
          );
          // True here means "abort everything", not "found".
          return true;
        }
        // Every subfolder was handled without error. The walk continues with the parent's next
        // sibling.
        return false;
      }

      ///// ディレクトリ以下を探索し、 DICOM ファイルがあれば、 loadFile した結果を取得する。
      //      DICOM ファイルがなければ、これ以上探索しないで、 false を返す。
      dcmFile frmPacsFile = findOneDcmFile( strDirArg ) ;
      // Example with numLevel 2: the walk reaches root\a\b with level 0. The search then looks at
      // b and everything below it. If no loadable file is found anywhere, nothing is written for
      // b.
      if( frmPacsFile == null )
      {
        // This is not an error, so the walk simply continues.
        return false; // まだ見つからないので返る
      }

      ///// DICOM ファイルが見つかった

      string strFile = PathCmd.calcPath( m_lstCmdSLink, m_strODir, "", "", "", frmPacsFile ) ;

      //      シェルリンクを処理する

      try
      {
        // フォルダ生成
        string strMakeDir = Path.GetDirectoryName( strFile ) ;
        // The template may contain subfolders, so the parent folder of the output is created
        // first. This is a no-op if it already exists; a result without a folder has none.
        if( !string.IsNullOrEmpty( strMakeDir ) )
        Directory.CreateDirectory( strMakeDir ) ;

        // シェルリンク
        if( chkBLnk.Checked == true )
        {
          // The link targets the folder that was found, not the file that was loaded. Its path is
          // the template result plus ".lnk".
          ShellLink slnk = new ShellLink();
          slnk.Description = FormMain_str.ShortCutDesc ;
          slnk.TargetPath = strDirArg ;
          slnk.DisplayMode = ShellLink.ShellLinkDisplayMode.efcNormalWindow ;
          slnk.Save( strFile + ".lnk" ) ;
        }

        // DICOM ファイルリストファイル
        if( chkBDcmvf.Checked == true )
        {
          // A two-line text file: a fixed header line, then the folder path.
          StreamWriter strmwrt = new StreamWriter( strFile + ".dcmvf" ) ;
          strmwrt.WriteLine( "# DICOM file/folder list file" ) ;
          strmwrt.WriteLine( strDirArg ) ;
          strmwrt.Close();
        }
      }
      catch (Exception exArg)
      {
        // A write failure aborts the remaining walk by returning true.
        errMsgBox( this, exArg ) ;
        return true;
      }

      //処理完了
      return false;
    }

    //============================================================
    // 指定ディレクトリ以下を探索し、
    // 最初の DICOM ファイルを返す。（見つからなければ、 null を返す）
    //============================================================
    private dcmFile findOneDcmFile( string strDirArg )
    {
      // ファイル
      foreach ( string strEnt in Directory.GetFiles( strDirArg ) )
      {
        // A new instance is created for each file. Here loadFile returning true means the file was
        // not loaded, so the loop moves on to the next file.
        dcmFile frmPacsFile = new dcmFile() ;
        if( frmPacsFile.loadFile( strEnt ) == true )
          continue ;
        // Files in this folder are checked before any subfolder. The first file that loads ends
        // the search.
        return frmPacsFile ;
      }

      // 子ディレクトリ
      foreach ( string subdir in Directory.GetDirectories( strDirArg ) )
      {
        // Depth-first search: the first subfolder in GetDirectories order that yields a file wins.
        dcmFile frmPacsFile = findOneDcmFile( subdir ) ;
        if( frmPacsFile == null )
          continue ;
        return frmPacsFile ;
      }
      // Also reached for an empty folder. Errors from listing a folder are not caught here; they
      // reach the caller's catch.
      return null ; // 見つからない
    }

    //============================================================
    // 設定ファイル読み込み
    // 引数； strSFileArg : 設定ファイルパス（シェルリンクファイルパスも可能）
    //       isGuiArg     : GUIの表示に反映する
    // 戻り値；読み込めなかったらtrue
    //============================================================
    private bool loadSetting( string strSFileArg, bool isGuiArg )
    {
      // A null path is a caller error and throws. An empty or missing file instead fails in
      // StreamReader and surfaces in the caller's catch.
      if( strSFileArg == null )
        throw new ArgumentNullException("strSFileArg");

      // 設定ファイルのパスを調べる（シェルリンクを処理した場合、パスは変更される）
      string strFile = strSFileArg.Trim();
      //      シェルリンクを処理する
      if( ( strFile.ToLower().EndsWith( ".lnk" ) == true )
      &&  ( File.Exists( strFile ) == true ) )
      {
        // A .lnk file that exists is replaced by its target, so a shortcut to a settings file can
        // be dropped or passed on the command line. A name ending in .lnk that does not exist is
        // opened as it is.
        ShellLink slnk = new ShellLink( strFile );
        strFile = slnk.TargetPath ;
      }

      // 設定ファイルを読み込む
      StreamReader sr = new StreamReader( strFile );

      // 設定ファイルの1行目をチェックする
      string line = sr.ReadLine();
      // The header line must start with STR_DCMSH_LINE1, which btnSave_Click writes first. An
      // empty file gives null here and is rejected the same way.
      if( line == null || !line.StartsWith( STR_DCMSH_LINE1 ) )
      {
        // The reader is closed on this early return. The return value true tells callers that
        // nothing was applied.
        sr.Close();

        // GUIの表示に反映する
        if( isGuiArg )
        {
          MessageBox.Show
          (
            this,
            FormMain_str.loadSetting_NotSettingFile,
            FormMain_str._SHORTCUTMAKER_NAME
          );
        }
        // myShown relies on this true result to skip the automatic run for a file that is not a
        // settings file.
        return true;
      }

      // 設定ファイルを読み込む
      char[] sep = {'='};
      while( ( line = sr.ReadLine() ) != null )
      {
        // Empty lines and lines starting with '#' are skipped. Lines after the header may
        // therefore carry comments.
        if( line.Length < 1 || line[0] == '#' ) // 空行・ファイルコメント
        {
          // Intentionally empty branch.
          ;
        }
        else
        {
          // A limit of 2 splits only at the first '='. For example, "name=a=b" gives "name" and
          // "a=b", so values may contain '='.
          string[] val = line.Split( sep, 2 );
          // A line without '=' is ignored without notice.
          if( 2 <= val.Length )
          {
            // コントロールに値を設定する
            string result = EncDec.loadCtrlFromStr( this, val[0], val[1] );
            // A non-null result is an error text for that one line. Later lines are still applied,
            // and the method still returns false.
            if( result != null )
            {
              // GUIの表示に反映する
              if( isGuiArg )
              {
                MessageBox.Show
                (
                  this,
                  result
                );
              }
            }
          }
        }
      }

      sr.Close();
      // False means the header was valid. Individual lines may still have failed.
      return false;
    }

    //============================================================
    // Form Load event
    //============================================================
    private void FormMain_Load(object sender, EventArgs e)
    {
      try
      {
        // Restores the window position that FormMain_FormClosing saved.
        Wnd.setWithinScreen( this, appSetting.ptFormMain ); // Form座標の再設定

        // Lang
        int iDefaultCmb = appSetting.iLang ;
        // An out-of-range saved index falls back to 0. For example, with 3 items and a stored 5,
        // the index becomes 0.
        if( ( iDefaultCmb < 0 )
        ||  ( cmBLang.Items.Count <= iDefaultCmb ) )
        {
          iDefaultCmb = 0 ;
        }
        // This raises cmBLang_SelectedIndexChanged, which saves iLang again. No notice appears,
        // because m_isLoaded is still false.
        cmBLang.SelectedIndex = iDefaultCmb ;

        // 入力 Directory
        txtBOrgBase.Text    = appSetting.strIDir;

        // 出力 Directory
        txtBOutDir.Text     = appSetting.strODir;

        // 下位階層数
        numLevel.Value = Share.withinMaxMin<decimal>( appSetting.iLevel, numLevel.Maximum, numLevel.Minimum );

        //  パスコマンドの書式
        txtBPathCmd.Text = appSetting.strPathCmdSLink;

        //  パスコマンドの書式のコンボボックス
        cmBPathCmd.SelectedIndex = 0 ;

        //  フラグ
        chkBLnk.Checked    = appSetting.isLnk;
        // Other values come straight from settings. The level is clamped first, because assigning
        // a NumericUpDown Value outside Minimum..Maximum throws.
        chkBDcmvf.Checked = appSetting.isDcmvf;

      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }
    /// <summary>
    /// Runs once after the form is visible. It handles a command-line settings file, and a
    /// successful load runs the batch without dialogs and closes the form.
    /// </summary>
    private void myShown()
    {
      // 一度だけ通常の処理
      if( m_isLoaded == true ) return ;
      // Set before the work starts, so an Activated event raised during the run does not start it
      // again.
      m_isLoaded = true ;

      // 引数の取得
      string[] args = Environment.GetCommandLineArgs();
      // 引数無し
      if( args == null || args.Length < 2 ) return ;

      // 設定ファイル読み込み
      //       成功（ dcmsh ）
      if( loadSetting( args[1], false ) == false )
      {
        // read from inifile
        btnStart_Click( false );
        // 処理終了
        Close();
      }
      // 失敗（（拡張子の異なる）別の設定ファイル）
    }
    //============================================================
    // Form Activated event （Form表示後の処理が行なえる）
    // Formに引き渡された引数で、処理を行う。
    // 起動直後はiniファイル（appSetting.~）を編集し、終了する。
    //============================================================
    private void FormMain_Activated(object sender, EventArgs e)
    {
      // Activated can fire many times. Only the first call does work, because of m_isLoaded.
      try
      {
        // args[0] is the executable path, so a settings path is expected at index 1.
        myShown();
      }
      catch (Exception exArg)
      {
        // Errors from a command-line run are reported here, and then the form stays open.
        errMsgBox( this, exArg ) ;
      }
    }
    //============================================================
    // Form Shown event （Form表示後の処理が行なえる）
    // Formに引き渡された引数で、処理を行う。
    // 起動直後はiniファイル（appSetting.~）を編集し、終了する。
    //============================================================
    private void FormMain_Shown(object sender, EventArgs e)
    {
      // Shares myShown with Activated. Whichever event comes first does the work.
      try
      {
        // A loaded file that fails validation in btnStart_Click returns silently, and Close still
        // runs.
        myShown();
      }
      catch (Exception exArg)
      {
        // Same error path as Activated.
        errMsgBox( this, exArg ) ;
      }
    }

    //============================================================
    // FormMain Closing event
    //============================================================
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only the location is stored on close. Other fields are saved by btnStart_Click and the
      // language handler.
      try
      {
        // 最後の Form の座標を保存する
        appSetting.ptFormMain = this.Location ;
        // Persists the settings, including any changes made earlier that had not been saved.
        appSetting.Save();

      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Lets the user pick the input folder. The dialog opens at a folder derived from the current
    /// text by MyPath.strPathDirExistUp.
    /// </summary>
    private void btnOrgRef_Click( object sender, EventArgs e)
    {
      // A cancelled dialog leaves the text box unchanged.
      try
      {
        // The dialog is not disposed here.
        FolderBrowserDialog fb = new FolderBrowserDialog();
        fb.Description = FormMain_str.btnOrgRef_Click_FolderDesc;
        fb.SelectedPath = MyPath.strPathDirExistUp( txtBOrgBase.Text, false );

        // OKでなければ、処理を行わない
        if ( DialogResult.OK != fb.ShowDialog(this) ) return ;

        txtBOrgBase.Text = fb.SelectedPath ;

      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Opens the input folder in the shell after checking that it is set and exists.
    /// </summary>
    private void btnOrgOpen_Click(object sender, EventArgs e)
    {
      try
      {
        // Checks an empty path first, so the "does not exist" message never shows a blank folder
        // name.
        if(
            ( txtBOrgBase == null )
        ||  ( txtBOrgBase.Text == null )
        ||  ( txtBOrgBase.Text.Length < 1 )
        ) {
          MessageBox.Show(
            this,
            FormMain_str.btnOrgOpen_Click_FolderNotSet,
            FormMain_str._SHORTCUTMAKER_NAME
          ) ;
          return ;
        }

        string strDir = txtBOrgBase.Text ;

        if( Directory.Exists( strDir ) == false )
        {
          MessageBox.Show(
            this,
            FormMain_str.btnOrgOpen_Click_FolderNotExist + "\n"
          + string.Format( FormMain_str._DIR, strDir ),
            FormMain_str._SHORTCUTMAKER_NAME
          ) ;
          return ;
        }
        // Reached only for an existing folder.
        Share.openShell( strDir );
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Same as btnOrgRef_Click, but for the output folder.
    /// </summary>
    private void btnOutRef_Click( object sender, EventArgs e)
    {
      try
      {
        FolderBrowserDialog fb = new FolderBrowserDialog();
        fb.Description = FormMain_str.btnOutRef_Click_FolderDesc ;
        fb.SelectedPath = MyPath.strPathDirExistUp( txtBOutDir.Text, false ) ;

        // OKでなければ、処理を行わない
        if ( DialogResult.OK != fb.ShowDialog(this) ) return ;

        txtBOutDir.Text = fb.SelectedPath ;

      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Same checks as btnOrgOpen_Click, applied to the output folder.
    /// </summary>
    private void btnOutOpen_Click(object sender, EventArgs e)
    {
      try
      {
        if(
            ( txtBOutDir == null )
        ||  ( txtBOutDir.Text == null )
        ||  ( txtBOutDir.Text.Length < 1 )
        ) {
          MessageBox.Show(
            this,
            FormMain_str.btnOutOpen_Click_FolderNotSet,
            FormMain_str._SHORTCUTMAKER_NAME
          ) ;
          return ;
        }

        string strDir = txtBOutDir.Text ;

        // btnStart_Click creates a missing output folder, but this button only reports it.
        if( Directory.Exists( strDir ) == false )
        {
          MessageBox.Show(
            this,
            FormMain_str.btnOutOpen_Click_FolderNotExist + "\n"
          + string.Format( FormMain_str._DIR, strDir ),
            FormMain_str._SHORTCUTMAKER_NAME
          ) ;
          return ;
        }
        Share.openShell( strDir );
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Copies the chosen preset template into the editable text box.
    /// </summary>
    private void cmBPath_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // パスコマンド
        if( cmBPathCmd.SelectedIndex < 1 ) return ;

        // Index 0, or -1 when nothing is selected, leaves the text unchanged. FormMain_Load sets
        // index 0, so the saved template is not overwritten at startup.
        txtBPathCmd.Text = cmBPathCmd.Items[ cmBPathCmd.SelectedIndex ].ToString();
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Wired in the designer with an empty body. The flag is read directly in procStDir and
    /// btnStart_Click.
    /// </summary>
    private void chkBLnk_CheckedChanged(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Wired in the designer with an empty body, like the handler above.
    /// </summary>
    private void chkBDcmvf_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// A button click runs with message boxes enabled.
    /// </summary>
    private void btnStart_Click(object sender, EventArgs e)
    {
      btnStart_Click( true );
    }
    /// <summary>
    /// Validates the inputs in order: input folder, output folder, template, then flags. Each value
    /// is stored in appSetting only after its own check passes. With isGuiArg false, a failure only
    /// moves focus and returns.
    /// </summary>
    private void btnStart_Click( bool isGuiArg )
    {
      try
      {
        ///////// 入力 Directory
        string strOrgBase = txtBOrgBase.Text ;
        // The input folder must be set and must already exist. It is never created.
        if( ( strOrgBase == null ) || ( strOrgBase.Length < 1 ) )
        {
          if( isGuiArg )
          {
            MessageBox.Show(this, FormMain_str.btnStart_Click_OrgDirNotSet,
              FormMain_str._SHORTCUTMAKER_NAME );
          }
          txtBOrgBase.Focus();
          return ;
        }

        //  入力 Directory が存在するか
        if( Directory.Exists( strOrgBase ) == false )
        {
          if( isGuiArg )
          {
            MessageBox.Show(this, FormMain_str.btnStart_Click_OrgDirNotExist,
              FormMain_str._SHORTCUTMAKER_NAME );
          }
          txtBOrgBase.Focus();
          return ;
        }

        // Saved only after both checks pass.
        appSetting.strIDir = strOrgBase;

        //////////////////////////// 下位階層数
        appSetting.iLevel = (int)numLevel.Value;

        //////////////////////////// 出力 Directory
        string strODir      = txtBOutDir.Text ;
        // An empty output folder stops the run. A missing one is created instead.
        if( ( strODir == null ) || ( strODir.Length < 1 ) )
        {
          if( isGuiArg )
          {
            MessageBox.Show(this, FormMain_str.btnStart_Click_OutDirNotSet,
              FormMain_str._SHORTCUTMAKER_NAME );
          }
          txtBOutDir.Focus();
          return ;
        }
        if( Directory.Exists( strODir ) == false )
        {
          // Creates every missing parent folder as well.
          Directory.CreateDirectory( strODir ) ;
        }
        // Must be set before procStDir runs, because PathCmd.calcPath builds every output path
        // from it.
        m_strODir = txtBOutDir.Text ;
        appSetting.strODir = m_strODir;

        ///// パスコマンド

        string strPathCmd      = txtBPathCmd.Text ;
        // An empty template cannot be compiled, so it is rejected before analizePathCmd runs.
        if( ( strPathCmd == null ) || ( strPathCmd.Length < 1 ) )
        {
          if( isGuiArg )
          {
            MessageBox.Show(this, FormMain_str.btnStart_Click_OutCmdNotSet,
              FormMain_str._SHORTCUTMAKER_NAME );
          }
          txtBPathCmd.Focus();
          return ;
        }
        // A new list on each run, so templates from earlier runs do not add up.
        m_lstCmdSLink = new List<PathCmd>() ;
        // Returns null on success, or an error text that is shown to the user.
        string strCmdResult = PathCmd.analizePathCmd( m_lstCmdSLink, strPathCmd ) ;
        // A template that does not compile is neither saved nor used.
        if( strCmdResult != null )
        {
          if( isGuiArg )
          {
            MessageBox.Show(this, FormMain_str.btnStart_Click_OutCmdCompileFailed + "\n" + strCmdResult,
              FormMain_str._SHORTCUTMAKER_NAME );
          }
          txtBPathCmd.Focus();
          return ;
        }
        // Only a template that compiles is stored.
        appSetting.strPathCmdSLink = strPathCmd;

        //////////////////////////// フラグについて

        if( ( chkBLnk.Checked == false ) && ( chkBDcmvf.Checked == false ) )
        {
          // At least one output kind must be checked. Otherwise the walk would create folders but
          // write nothing.
          if( isGuiArg )
          {
            MessageBox.Show(this, FormMain_str.btnStart_Click_NothingToBeDone + "\n" + strCmdResult,
              FormMain_str._SHORTCUTMAKER_NAME );
          }
          chkBLnk.Focus();
          return;
        }

        // Flags are stored only after at least one is known to be set.
        appSetting.isLnk = chkBLnk.Checked ;
        appSetting.isDcmvf = chkBDcmvf.Checked ;

        // プログラム設定
        appSetting.Save() ;

        /////////////// 全処理開始
        if( procStDir( txtBOrgBase.Text, (int)numLevel.Value ) == true ) return ;

        // GUIの表示に反映する
        if( isGuiArg )
        {
          // Shown only when procStDir returned false, so an aborted walk never reports that it
          // finished.
          MessageBox.Show(this, FormMain_str.btnStart_Click_Finished,
            FormMain_str._SHORTCUTMAKER_NAME );
        }
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }

    }

    /// <summary>
    /// Stores the chosen index for iniVals on the next start. The running form keeps its current
    /// language.
    /// </summary>
    private void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // Saved immediately, not on close.
        appSetting.iLang = cmBLang.SelectedIndex ;
        appSetting.Save();

        // 起動処理の後だけ通知する
        if( m_isLoaded == true )
          MessageBox.Show
          (
            this,
            FormMain_str.cmBLang_SelectedIndexChanged_Msg,
            FormMain_str._SHORTCUTMAKER_NAME
          );

      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Shows the about box as a modal dialog owned by this form.
    /// </summary>
    private void btnAbout_Click(object sender, EventArgs e)
    {
      try
      {
        AboutBoxShortcutMaker abform = new AboutBoxShortcutMaker();
        abform.ShowDialog(this) ;
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Opens the manual file named by PathCmd.strManual, taken from the application's startup
    /// folder.
    /// </summary>
    private void lblPathLink_Click(object sender, EventArgs e)
    {
      try
      {
        Share.openShell( Application.StartupPath + "\\" + PathCmd.strManual ) ;
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Loads a settings file chosen by the user. Problems are reported with message boxes.
    /// </summary>
    private void btnLoad_Click(object sender, EventArgs e)
    {
      try
      {
        // ShowDialog is called without an owner, unlike the folder dialogs.
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.DefaultExt = "dcmsh";
        dlg.Filter = FormMain_str._FILTER_DCMSH + FormMain_str._FILTER_ALL ;
        dlg.FilterIndex = 0 ;

        // ダイアログを表示して、 OK でなければ、処理しない
        if( DialogResult.OK != dlg.ShowDialog() )
        {
          // The dialog is disposed on both paths before any file I/O starts.
          dlg.Dispose();
          return ;
        }

        // ダイアログから「dicom file open」
        string strFile = dlg.FileName ;
        // The path is copied out before Dispose, so the dialog is not needed afterwards.
        dlg.Dispose();

        /////

        if( loadSetting( strFile, true ) == false ) return ;

      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    /// <summary>
    /// Writes the header line, then one entry for each control through EncDec.saveCtrlToFs.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      try
      {
        // CheckFileExists false allows a new file name. An existing file is overwritten by
        // StreamWriter.
        SaveFileDialog dlg = new SaveFileDialog();
        dlg.DefaultExt = "dcmsh";
        dlg.Filter = FormMain_str._FILTER_DCMSH + FormMain_str._FILTER_ALL ;
        dlg.FilterIndex = 0 ;
        dlg.CheckFileExists = false ;

        if( DialogResult.OK != dlg.ShowDialog() )
        {
          dlg.Dispose();
          return ;
        }

        // The dialog is disposed right after the file name is read.
        StreamWriter sw = new StreamWriter( dlg.FileName ) ;
        dlg.Dispose();

        // This line must come first. loadSetting rejects any file that does not start with it.
        sw.WriteLine( STR_DCMSH_LINE1 );

        // 入力 Directory
        EncDec.saveCtrlToFs( txtBOrgBase, sw );

        // 下位階層数
        EncDec.saveCtrlToFs( numLevel, sw );

        // 出力 Directory
        EncDec.saveCtrlToFs( txtBOutDir, sw );

        //  パスコマンドの書式
        EncDec.saveCtrlToFs( txtBPathCmd, sw );

        //  フラグ
        EncDec.saveCtrlToFs( chkBLnk, sw );
        // The language combo box is not written, so loading a file never changes the language.
        EncDec.saveCtrlToFs( chkBDcmvf, sw );

        // Close also flushes, so calling both is harmless.
        sw.Flush();
        sw.Close();
      }
      catch (Exception exArg)
      {
        errMsgBox( this, exArg ) ;
      }
    }

    //============================================================
    // マウスのカーソルがドラッグ中に FORM エリアに入った時
    //============================================================
    private void FormMain_DragEnter(object sender, DragEventArgs e)
    {
      // Setting the effect to Copy for file drops is what allows DragDrop to fire. Any other data
      // is refused.
      try
      {
        // 指定の座標にドラッグされているものがデータ形式 FileDrop か調べる
        if(e.Data.GetDataPresent(DataFormats.FileDrop))
        {
          // FileDropならばドロップを許可する
          e.Effect = DragDropEffects.Copy;
        }
        else
        {
          // FileDrop以外は受け取らない
          e.Effect = DragDropEffects.None;
        }
      }
      catch (Exception exArg)
      {
        // Reports any error from the drag check.
        errMsgBox( this, exArg ) ;
      }
    }

    //============================================================
    // FormにFileDrag&Drop
    //============================================================
    private void FormMain_DragDrop(object sender, DragEventArgs e)
    {
      // Loads the settings file that was dropped on the form.
      try
      {
        // ドロップしたすべてのファイル名を取得
        string[] strDataNameP;
        try
        {
          // The inner try separates a failure to read the drop data from later loading errors,
          // which are shown through errMsgBox.
          strDataNameP = (string[])e.Data.GetData( DataFormats.FileDrop, false );
        }
        catch (Exception exArg)
        {
          MessageBox.Show(
              this,
              FormMain_str.FormMain_DragDrop_Failed
            + "\n"
            + string.Format( FormMain_str._EX_MSG, exArg.Message )
            + "\n"
            + exArg.StackTrace
            , FormMain_str._SHORTCUTMAKER_NAME
          );
          // Returns without activating the window.
          return ;
        }

        ///// 引き数あり
        if( ( strDataNameP != null ) && ( 0 < strDataNameP.Length ) )
        {
          // Read setting
          loadSetting( strDataNameP[0], true );
        }

        // アクティブ化
        Activate();
      }
      catch (Exception exArg)
      {
        // This also catches a missing or unreadable dropped file, because loadSetting does not
        // catch its own I/O errors.
        errMsgBox( this, exArg ) ;
      }
    }

  }
}
