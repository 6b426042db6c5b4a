/*
 * Keeps the program to a single instance. A later start forwards its command-line arguments over
 * an IPC remoting channel to the instance already running, then exits. The first instance
 * registers an IPC server channel with a singleton RemObjTableMaker and points the object's static
 * delegate at strCmdByStr before running FormMain. strCmdByStr finds the open FormMain and passes
 * the text to its setCmd. Any reply text comes back to the second instance, which shows it in a
 * message box.
 */
using System;
using System.Collections;
using System.Security.Principal;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Threading;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;

namespace tbl_maker {
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program {
		/// <summary>
		/// Kept in a static field so that the mutex taken by WaitOne stays referenced while the
		/// first instance runs.
		/// </summary>
		static private Mutex m_mutex;
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
            //-------------------------
            //ミューテックスの初期化
            //-------------------------
            m_mutex = new Mutex( false, @"Table Maker | TELSAVEX DICOM Tools" );
            //多重起動が見つかった時
            // Under Mono, where the mutex is not shared between processes, a lock file in the temp
            // folder (beside Mono's IPC socket) tells.
            if ( true == ( false == m_mutex.WaitOne( 0, false ) ) ||
                 false == misc.ProcLock.isFirst( System.IO.Path.GetTempPath(), @"Table Maker | TELSAVEX DICOM Tools" ) ) {
                // Each argument is wrapped in quotes unless it already starts with one, and they
                // are joined by spaces, e.g. a and b give "a" "b".
                string[] args = Environment.GetCommandLineArgs();
                // With no arguments beyond the program path, fdo stays empty and the empty string
                // is still sent.
                string fdo = "";
                if ( 2 <= args.Length ) {
                    for ( int i = 1; i < args.Length; i++ ) {
                        if ( 1 < i )    fdo += " ";
                        if ( args[i].StartsWith( @"""" ) ) { fdo += args[i]; }
                        else { fdo = fdo + @"""" + args[i] + @""""; }
                    }
                }
                // Any failure here, such as no server listening, is swallowed, and the process
                // exits without a message.
                try {
                    //クライアントのチャンネル
                    ChannelServices.RegisterChannel( new IpcChannel(), false );
                    // After this call, constructing RemObjTableMaker gives a proxy to the address
                    // in strIpcUrl rather than a local object.
                    RemotingConfiguration.RegisterWellKnownClientType( typeof( rem_obj.RemObjTableMaker ), rem_obj.RemObjTableMaker.strIpcUrl );
                    rem_obj.RemObjTableMaker rm_sObj = new rem_obj.RemObjTableMaker();
                    string eMsg = rm_sObj.strByStr( fdo );
                    // A null or empty reply means the command was taken, and any other text is
                    // shown to the user.
                    if ( ( null != eMsg ) && ( 0 < eMsg.Length ) ) {
                        MessageBox.Show( eMsg, FormMain_str._APP_NAME );
                    }
                } catch { }
                return;
            }
			//==========================================
			//他アプリへの対応
			//==========================================
			//--------------------
			//ビジュアルスタイルを有効にする
			//--------------------
			Application.EnableVisualStyles();
            //--------------------
            //コンパチブル テキスト
            //レンダリング パラメータ
            //--------------------
            Application.SetCompatibleTextRenderingDefault( false );
			//==========================================
			//    多重起動防止
			//==========================================
            //--------------------
            //Sever側チャンネル登録
            //--------------------
            try {
                IDictionary chProps = new Hashtable();
                chProps["portName"] = "TELSAVEX_DCM_TABLEMAKER";
                // The channel's authorizedGroup is set to the current Windows identity's name.
                chProps["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
                BinaryServerFormatterSinkProvider srvProv = new BinaryServerFormatterSinkProvider();
                // Low limits the types the binary formatter will deserialize from client calls.
                srvProv.TypeFilterLevel = TypeFilterLevel.Low;
                ChannelServices.RegisterChannel( new IpcChannel( chProps, null, srvProv ), false );
                RemotingConfiguration.RegisterWellKnownServiceType( typeof( rem_obj.RemObjTableMaker ), "RemoteObject", WellKnownObjectMode.Singleton );
                // This delegate must be set before client calls are handled. A failure in any step
                // of this block is ignored, so the form still starts without the server.
                rem_obj.RemObjTableMaker.sm_deleStrByStrCmd = new rem_obj.RemObjTableMaker.DeleStrByStr( strCmdByStr );
            } catch { }
            //--------------------
            //メインの起動
            //--------------------
			FormMain frmMain = new FormMain();
			Application.Idle += new EventHandler( frmMain.onIdle );
			Application.Run( frmMain );
		}
        /// <summary>
        /// MDIのインスタンスを返す
        /// </summary>
        /// <returns>MDIのFormMainインスタンス（無ければnullを返す）</returns>
        static private FormMain getFormMainInstance() {
            // OpenForms holds only forms currently shown, so this returns null before Run shows
            // FormMain or after it closes.
            foreach ( Form frm in Application.OpenForms ) {
                if ( frm is FormMain ) {
                    return ( frm as FormMain );
                }
            }
            return null;
        }

        /// <summary>
        /// コマンドラインで実行します。
        /// </summary>
        /// <param name="strArg">実行文字列</param>
        static private string strCmdByStr( string strArg ) {
            try {
                // Errors are returned as text starting with "ERROR:" rather than thrown, so that
                // the caller across the channel can display them.
                if ( null == strArg ) { return "ERROR:strCmdByStr():strArg is NULL."; }
                //--------------------
                //FormMainのインスタンスを取得
                //--------------------
                FormMain frmMdi = getFormMainInstance();
                if ( null == frmMdi ) { return "ERROR:strCmdByStr():frmMdi not found."; }
                return frmMdi.setCmd( strArg );
            } catch ( Exception e ) {
                return "ERROR:strCmdByStr():" + e.Message + "\n" + e.StackTrace;
            }
        }



	}
}
