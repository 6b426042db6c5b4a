/*
 * Launches one of three sibling executables (dcm_viewer.exe, pacs_client.exe or dcm_conv.exe),
 * chosen by the first argument, and passes the remaining arguments to it re-quoted as one command
 * line. Main first builds that command line. It then sorts each forwarded argument into per-target
 * level counters, and drops a counter to zero when the process it needs is not running or when the
 * viewer answers "none" to a /WNDSTATE query over IPC. If every counter ends at zero nothing is
 * started; otherwise the chosen executable is started from this assembly's directory. Any
 * exception is shown with its stack trace in a FormMsg dialog.
 */
using FileSysPrinerix;
using System;
using System.Diagnostics;


namespace conveyer
{
    class Program
    {
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        //------------------------------------------------------------------------------------------
        // 関数
        //
        // usage説明
        //------------------------------------------------------------------------------------------
        static void usage()
        {
            // These three lines name the only first arguments the switch in Main accepts; no
            // argument or any other first argument ends up here.
            const string env_mes = "Usage 1: conveyer.exe dcm_viewer arguments\r\n"
                                    + "Usage 2: conveyer.exe pacs_client arguments\r\n"
                                    + "Usage 3: conveyer.exe dcm_conv arguments\r\n";

            FormMsg form = new FormMsg();

            form.strMsg = env_mes;
            // ShowDialog blocks until the form is closed, so Main returns only after the user
            // dismisses the message.
            form.ShowDialog();
        }


        //------------------------------------------------------------------------------------------
        // 関数
        //
        // エントリポイント
        //------------------------------------------------------------------------------------------
        [STAThread]
        static void Main(string[] args)
        {
	        try
	        {
                // 引数の数チェック
                if (args.Length < 1)
                {
                    usage();
                    return;
                }

                // A level of 0 means there is no reason to launch. The matched options only raise
                // a level, while the default branches set a fixed top level that the later running
                // checks never lower.
                int i_viewer_conv_cnts = 0;
                int i_pacs_conv_cnts = 0;
                int i_dcm_conv_cnts = 0;

                // 自分の場所検索
                System.Reflection.Assembly my = System.Reflection.Assembly.GetExecutingAssembly();
                // A separator is appended next so that the switch can concatenate an executable
                // name directly.
                string strPathSelf = FileSysPrinerix.MyPath.strPathDirFromFile(my.Location);
                strPathSelf = strPathSelf + System.IO.Path.DirectorySeparatorChar;

                // パラメータ作成
                string strParam = "";
                // The loop starts at 1 because args[0] is the target selector and is not
                // forwarded.
                for (int i_cnvs = 1; i_cnvs < args.Length; i_cnvs++)
                {
                    // A single space goes between arguments, but none goes before the first.
                    if (1 != i_cnvs)
                    {
                        strParam = strParam + " ";
                    }

                    string str_param_c = args[i_cnvs];
                    // An argument that does not already start with a double quote gets one. An
                    // empty argument also takes this branch, so it is passed as "" and keeps its
                    // position.
                    if ((str_param_c.Length < 1) || ('"' != str_param_c[0]))
                    {
                        strParam = strParam + "\"";
                    }
                    strParam = strParam + str_param_c;
                    if ((str_param_c.Length < 1) || ('"' != str_param_c[str_param_c.Length - 1]))
                    {
                        // Trailing backslashes are doubled before the closing quote so that they
                        // do not escape it. For example, C:\dir\ becomes "C:\dir\\". An argument
                        // that already ends in a quote is appended as it is.
                        strParam = strParam + new string('\\', str_param_c.Length - str_param_c.TrimEnd('\\').Length) + "\"";
                    }
                }

                // 引数チェック
                switch (args[0])
                {
		            case "dcm_viewer":
				        strPathSelf = strPathSelf + "dcm_viewer.exe";

                        // DCMビューア引数チェック
                        for (int i_viewer_cnvs = 1; i_viewer_cnvs < args.Length; i_viewer_cnvs++)
                        {
                            // The argument is trimmed only for matching; strParam above keeps the
                            // untrimmed text.
                            string str_param_c = args[i_viewer_cnvs].Trim();
                            switch (str_param_c)
                            {
                                case "/Maximize":                               // 最大化
                                case "/Normalize":                              // 通常化
                                case "/Minimize":                               // 最小化
                                case "/Overlap":                                // 全部重ねて表示
                                case "/Vertical":                               // 全部縦に並べて表示
                                case "/Horizontal":                             // 全部横に並べて表示
                                case "/CloseAllWnd":                            // 全部クローズ
                                case "/Capture":                                // 選択アクティブウィンドウのキャプチャ
                                case "/CaptureAll":                             // アクティブシリーズ全部のキャプチャ
                                case "/Exit":                                   // 終了（ヘルプ再表示）
                                    {
                                        // Raising the level only to at least 1 keeps a higher
                                        // level set by an earlier /ExitApp or unknown argument.
                                        if (i_viewer_conv_cnts < 1)
                                        {
                                            i_viewer_conv_cnts = 1;
                                        }
                                        break;
                                    }
                                // Level 2 is still checked for a running viewer, but it skips the
                                // IPC window-state query.
                                case "/ExitApp":                                // 終了（ヘルプ非表示）
                                    {
                                        if (i_viewer_conv_cnts < 2)
                                        {
                                            i_viewer_conv_cnts = 2;
                                        }
                                        break;
                                    }
                                // These options leave the level unchanged, so a list made only of
                                // them stays at 0 and nothing is launched.
                                case "/Top":                                    // 常に最前面表示
                                case "/Top_On":
                                case "/Top_Off":
                                case "/Resident":                               // 常駐
                                case "/Resident_On":
                                case "/Resident_Off":
                                    break;
                                default:
                                    {
                                        // Any unrecognised argument forces level 3, which no later
                                        // check lowers, so the viewer starts whatever else was
                                        // passed. For example, /Maximize file.dcm goes 1 then 3.
                                        i_viewer_conv_cnts = 3;
                                        break;
                                    }
                            }
                        }
		                break;
		            case "pacs_client":
				        strPathSelf = strPathSelf + "pacs_client.exe";

                        // DCM PACS Client引数チェック
                        for (int i_pacs_cnvs = 1; i_pacs_cnvs < args.Length; i_pacs_cnvs++)
                        {
                            string str_param_c = args[i_pacs_cnvs].Trim();
                            switch (str_param_c)
                            {
                                case "/VP_Maximize":                            // 最大化
                                case "/VP_Normalize":                           // 通常化
                                case "/VP_Minimize":                            // 最小化
                                case "/VC_Overlap":                             // 全部重ねて表示
                                case "/VC_Vertical":                            // 全部縦に並べて表示
                                case "/VC_Horizontal":                          // 全部横に並べて表示
                                case "/VC_CloseAll":                            // 全部クローズ
                                case "/VP_Exit":                                // 終了
                                    {
                                        // These options raise the viewer counter rather than the
                                        // PACS one, so forwarding them depends on the dcm_viewer
                                        // check further down.
                                        if (i_viewer_conv_cnts < 1)
                                        {
                                            i_viewer_conv_cnts = 1;
                                        }
                                        break;
                                    }
                                case "/Normalize":                              // 通常化
                                case "/Minimize":                               // 最小化
                                case "/Exit":                                   // 終了
                                    {
                                        // PACS level 1 is forwarded only if a pacs_client process
                                        // is found below.
                                        if (i_pacs_conv_cnts < 1)
                                        {
                                            i_pacs_conv_cnts = 1;
                                        }
                                        break;
                                    }
                                // These options leave both counters unchanged. A value passed as
                                // its own separate argument still falls to the default branch.
                                case "/PTID":
                                case "/STDATE":
                                case "/STDATESPAN":
                                case "/ACCN":
                                case "/Search":
                                case "/OpenAll":
                                    break;
                                default:
                                    {
                                        // Level 2 is never lowered, so pacs_client is started
                                        // without any running check.
                                        i_pacs_conv_cnts = 2;
                                        break;
                                    }
                            }
                        }
		                break;
                    case "dcm_conv":
                        {
                            strPathSelf = strPathSelf + "dcm_conv.exe";
                            // dcm_conv arguments are not inspected; this target is always
                            // launched.
                            i_dcm_conv_cnts = 1;
                            break;
                        }
                    default:
                        {
                            usage();
                            return;
                        }
	            }

                // PACSクライアント起動状況チェック
                if (1 == i_pacs_conv_cnts)
                {
                    // A null or empty array from the lookup means pacs_client is not running, so
                    // its window commands are dropped.
                    Process[] ps2 = rem_obj.RemObjProc.aprcByName("pacs_client");
                    if ((null == ps2) || (ps2.Length < 1))
                    {
                        i_pacs_conv_cnts = 0;
                    }
                }

                // DCMビューア起動状況チェック
                if ((1 == i_viewer_conv_cnts) || (2 == i_viewer_conv_cnts))
                {
                    // The same lookup for dcm_viewer drops viewer levels 1 and 2 when no process
                    // is found.
                    Process[] ps2 = rem_obj.RemObjProc.aprcByName("dcm_viewer");
                    if ((null == ps2) || (ps2.Length < 1))
                    {
                        i_viewer_conv_cnts = 0;
                    }
                    else
                    {
                        // Only level 1 asks the viewer for its window state; level 2 is forwarded
                        // as soon as a process exists.
                        if (1 == i_viewer_conv_cnts)
                        {
                            #region DCMビューアステータス取得
                            const string str_wnd_state = "/WNDSTATE";
                            bool bRunning = true;           // 動作状態

                            try
                            {
                                // IPCチャネル登録
                                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(
                                    new System.Runtime.Remoting.Channels.Ipc.IpcChannel(), false);
                                // After this registration, new RemObjViewer() gives a proxy to the
                                // object at that IPC address rather than a local instance.
                                System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownClientType(
                                    typeof(rem_obj.RemObjViewer), "ipc://TELSAVEX_DCM_VIEWER/RemoteObject");

                                // オブジェクトのクリエイト 
                                rem_obj.RemObjViewer obj = new rem_obj.RemObjViewer();

                                // The string returned for /WNDSTATE is compared only against
                                // "none"; any other answer leaves bRunning true.
                                string str_stat = obj.strByStr(str_wnd_state);

                                if ("none" == str_stat)
                                {
                                    //既に終了している場合はパラメータ破棄
                                    bRunning = false;
                                }
                            }
                            catch
                            {
                            }

                            // bRunning starts true and the empty catch swallows IPC failures, so
                            // an unreachable viewer still counts as running and the arguments are
                            // forwarded.
                            if (!bRunning)
                            {
                                i_viewer_conv_cnts = 0;
                            }
                            #endregion
                        }
                    }
                }

                // Exits silently when every target has been judged unnecessary, for example when a
                // viewer command finds no viewer process.
                if ((0 == i_viewer_conv_cnts) && (0 == i_pacs_conv_cnts) && (0 == i_dcm_conv_cnts))
                {
                    return;
                }

                // 起動
                Process.Start(strPathSelf, strParam);
            }
	        catch(Exception e)
	        {
                // The exception message and stack trace are shown in a blocking dialog instead of
                // ending the process with an unhandled exception.
                FormMsg form = new FormMsg();
                form.strMsg = e.Message + "\r\n" + e.StackTrace;
                form.ShowDialog();
	        }
        }
    }
}
