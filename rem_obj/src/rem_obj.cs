using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace rem_obj
{									// ネームスペース
  public class RoGazeAbyTelsavex : System.MarshalByRefObject
  {									// 視点バイト列リモートオブジェクトのクラス
    public  const    string strIpcPort = "TELSAVEX_DCM_VIEWER";	// IPCポート番号
    public  const    string strIpcObj  = "GazeAby";              // IPCオブジェクト
    public  static   string strIpcUrl  { 			// IPC呼び出しのためのURL
      get{ return "ipc://"+strIpcPort+"/"+strIpcObj; }		// URL返却
    }
    public  delegate string DeleStrByAby( byte[] abyGazeArg );	// ストリング・バイト列取得のデリゲート
    /// <summary>
    /// Static, so every remoting instance of this class in the process shares one callback; the
    /// hosting program must set it before clients call.
    /// </summary>
    public  static   DeleStrByAby sm_deleStrByAby;		// 各言語でのコールバック用デリゲート

    public string strByAby( byte[] abyGazeArg )	{		// 視点バイト列を引数としてストリング値を取得用メソッド
      // Returning an error string instead of throwing keeps a remote caller from faulting when the
      // serving process has not registered its callback yet.
      if( sm_deleStrByAby == null ){ return "ERROR:strByAby():Delegate not set."; }
      return sm_deleStrByAby(abyGazeArg);			// コールバック関数を呼出し、処理結果の返却
    }
  } // class RoGazeAbyTelsavex
				
  public class RemObjViewer : System.MarshalByRefObject         // 視点分析ビューワプロセスのリモートオブジェクトクラス
  {								// 引数はストリング
    /// <summary>
    /// Shares the port name with RoGazeAbyTelsavex, so both objects are served on one IPC channel
    /// and told apart only by object name.
    /// </summary>
    public  const    string strIpcPort = "TELSAVEX_DCM_VIEWER";	// IPCポート番号
    public  const    string strIpcObj  = "RemoteObject";        // IPCオブジェクト
    public  static   string strIpcUrl  { 			// IPC呼び出しのためのURL
      get{ return "ipc://"+strIpcPort+"/"+strIpcObj; }		// URL返却
    }
    public  delegate string DeleStrByStr( string strArg );	// ストリング・ストリング型のデリゲート
    public  static   DeleStrByStr sm_deleStrByStrCmd;		// 各言語でのコールバック用デリゲート

    public string strByStr( string strArg){			// 実行結果をストリングで返却用メソッド
      if( sm_deleStrByStrCmd == null ){ return "ERROR:strByStr():Delegate not set."; }
      return sm_deleStrByStrCmd(strArg);			// コールバック関数を呼出し、処理結果の返却
    }
  } // class RemObjViewer
  
  public class RemObjTableMaker : System.MarshalByRefObject	// 画面デザイン作成プロセスのリモートオブジェクトクラス
  {								// 引数はストリング
    public  const    string strIpcPort = "TELSAVEX_DCM_TABLEMAKER";	// IPCポート番号
    public  const    string strIpcObj  = "RemoteObject";        // IPCオブジェクト
    public  static   string strIpcUrl  { 			// IPC呼び出しのためのURL
      get{ return "ipc://"+strIpcPort+"/"+strIpcObj; }		// URL返却
    }
    public  delegate string DeleStrByStr( string strArg );	// ストリング・ストリング型のデリゲート
    public  static   DeleStrByStr sm_deleStrByStrCmd;		// 各言語でのコールバック用デリゲート

    public string strByStr( string strArg){			// 実行結果をストリングで返却用メソッド
      if( sm_deleStrByStrCmd == null ){ return "ERROR:strByStr():Delegate not set."; }
      return sm_deleStrByStrCmd(strArg);			// コールバック関数を呼出し、処理結果の返却
    }
  } // class RemObjTableMaker

  /// <summary>
  /// Process.GetProcessesByName for the programs that talk over these ports. Under Mono every managed
  /// program runs as the runtime's process ("mono-sgen"), so there the name is looked for as the
  /// program file (name.exe) on each process's command line instead.
  /// </summary>
  public static class RemObjProc
  {
    public static Process[] aprcByName( string strNameArg )
    {
      if( Type.GetType("Mono.Runtime") == null ){ return Process.GetProcessesByName(strNameArg); }
      System.Collections.Generic.List<Process> lstRet = new System.Collections.Generic.List<Process>();
      foreach( Process prc in Process.GetProcesses() ){
        try{
          if( !prc.ProcessName.StartsWith("mono") ){ continue; }
          foreach( string strArg in System.IO.File.ReadAllText("/proc/"+prc.Id+"/cmdline").Split('\0') ){
            if( !strArg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ){ continue; }
            if( string.Equals(System.IO.Path.GetFileNameWithoutExtension(strArg.Replace('\\','/')), strNameArg, StringComparison.OrdinalIgnoreCase) ){ lstRet.Add(prc); }
            break;
          }
        }catch{ }
      }
      return lstRet.ToArray();
    }
  } // class RemObjProc

  /// <summary>
  /// Sequential layout with twelve floats and four ints gives 64 bytes in field order; reordering
  /// or adding fields changes the byte format both processes must agree on.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]	// ファイル内時系列視点データ構造体
  public struct StruGaze
  {
    public float x_camerapos_lefteye;				// 左目の注視点x座標（カメラ座標系）
    public float x_camerapos_righteye;				// 右目の注視点x座標（カメラ座標系）
    public float y_camerapos_lefteye;				// 左目の注視点y座標（カメラ座標系）	
    public float y_camerapos_righteye;				// 右目の注視点y座標（カメラ座標系）
    public float x_gazepos_lefteye;				// 左目の注視点x座標（グラフィックス座標系）
    public float x_gazepos_righteye;				// 右目の注視点x座標（グラフィックス座標系）
    public float y_gazepos_lefteye;				// 左目の注視点y座標（グラフィックス座標系）
    public float y_gazepos_righteye;				// 右目の注視点y座標（グラフィックス座標系）
    public float diameter_pupil_lefteye;			// 左目の瞳孔径（mm）
    public float diameter_pupil_righteye;			// 右目の瞳孔径（mm）
    public float distance_lefteye;				// 左目からディスプレイまでの距離（mm）
    public float distance_righteye;				// 右目からディスプレイまでの距離（mm）
    public int validity_lefteye;				// 左目のデータ有効性（1：有効 0：無効）
    public int validity_righteye;				// 右目のデータ有効性（1：有効 0：無効）
    public int timestamp_microsec;				// タイムスタンプ（μsec 使用しない場合は0）
    public int timestamp_sec;					// タイムスタンプ（sec 使用しない場合は0）

    public byte[] aby { get{ return ToAby(this); } }		// バイト列（プロパティ）
    public static byte[] ToAby( StruGaze gazeArg )		// 視点データ構造体gazeをバイト列に変換
    {
      int    intCntByte = Marshal.SizeOf(typeof(StruGaze));	// 視点データ構造体gazeのバイト数
      // If StructureToPtr or Copy throws, FreeHGlobal is skipped and this unmanaged block leaks.
      IntPtr ptr        = Marshal.AllocHGlobal(intCntByte);	// 非管理メモリの確保
      Marshal.StructureToPtr(gazeArg, ptr, false);		// 視点データ構造体gazeの内容をptrが指すメモリにコピー
      byte[] abyRet = new byte[intCntByte];			// 返却するバイト配列
      Marshal.Copy(ptr, abyRet, 0, intCntByte);			// ptrが指すデータをabyRetにコピー
      Marshal.FreeHGlobal(ptr);					// 非管理メモリの解放
      return abyRet;						// バイト列abyRetを返却
    }
    public static StruGaze ToStruGaze( byte[] abyArg ){		// バイト配列を視点データ構造体に変換する
      // Any null input or a length other than the struct size yields an all-zero sample rather
      // than an exception, so callers cannot tell a rejected buffer from a real zero reading.
      if( abyArg == null || abyArg.Length != Marshal.SizeOf(typeof(StruGaze)) ){ return new StruGaze(); }
      // The array is pinned so the garbage collector cannot move it while PtrToStructure reads
      // through its raw address; the handle must be freed or the array stays pinned.
      GCHandle  gcHdl = GCHandle.Alloc(abyArg,GCHandleType.Pinned);
      StruGaze  gaze  = (StruGaze)Marshal.PtrToStructure(gcHdl.AddrOfPinnedObject(), typeof(StruGaze));
      gcHdl.Free();
      return gaze;
    }
  } // struct StruGaze
} // namespace rem_obj
