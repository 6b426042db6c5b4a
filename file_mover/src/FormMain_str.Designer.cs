namespace file_mover {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class FormMain_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormMain_str() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("file_mover.FormMain-str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _BTN_PAUSE {
            get {
                return ResourceManager.GetString("_BTN_PAUSE", resourceCulture);
            }
        }
        
        internal static string _BTN_RESUME {
            get {
                return ResourceManager.GetString("_BTN_RESUME", resourceCulture);
            }
        }
        
        internal static string _BTN_START {
            get {
                return ResourceManager.GetString("_BTN_START", resourceCulture);
            }
        }
        
        internal static string _BTN_STOP {
            get {
                return ResourceManager.GetString("_BTN_STOP", resourceCulture);
            }
        }
        
        internal static string _COPY_FROM {
            get {
                return ResourceManager.GetString("_COPY_FROM", resourceCulture);
            }
        }
        
        internal static string _COPY_TO {
            get {
                return ResourceManager.GetString("_COPY_TO", resourceCulture);
            }
        }
        
        internal static string _DIR {
            get {
                return ResourceManager.GetString("_DIR", resourceCulture);
            }
        }
        
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }
        
        internal static string _FILE {
            get {
                return ResourceManager.GetString("_FILE", resourceCulture);
            }
        }
        
        internal static string _FILTER_ALL {
            get {
                return ResourceManager.GetString("_FILTER_ALL", resourceCulture);
            }
        }
        
        internal static string _FILTER_DCMM {
            get {
                return ResourceManager.GetString("_FILTER_DCMM", resourceCulture);
            }
        }
        
        internal static string _MOVER_NAME {
            get {
                return ResourceManager.GetString("_MOVER_NAME", resourceCulture);
            }
        }
        
        internal static string _PROG_ERR {
            get {
                return ResourceManager.GetString("_PROG_ERR", resourceCulture);
            }
        }
        
        internal static string _STRING {
            get {
                return ResourceManager.GetString("_STRING", resourceCulture);
            }
        }
        
        internal static string btnOrgOpen_Click_DirNotExist {
            get {
                return ResourceManager.GetString("btnOrgOpen_Click_DirNotExist", resourceCulture);
            }
        }
        
        internal static string btnOrgOpen_Click_DirNotSet {
            get {
                return ResourceManager.GetString("btnOrgOpen_Click_DirNotSet", resourceCulture);
            }
        }
        
        internal static string btnOutOpen_Click_DirNotExist {
            get {
                return ResourceManager.GetString("btnOutOpen_Click_DirNotExist", resourceCulture);
            }
        }
        
        internal static string btnOutOpen_Click_DirNotSet {
            get {
                return ResourceManager.GetString("btnOutOpen_Click_DirNotSet", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_CmdCompileFailed {
            get {
                return ResourceManager.GetString("btnStart_Click_CmdCompileFailed", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_CmdNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_CmdNotSet", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_ConvDateError {
            get {
                return ResourceManager.GetString("btnStart_Click_ConvDateError", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_DateInv {
            get {
                return ResourceManager.GetString("btnStart_Click_DateInv", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_ExtNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_ExtNotSet", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_FilenameNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_FilenameNotSet", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_OrgDirNotExist {
            get {
                return ResourceManager.GetString("btnStart_Click_OrgDirNotExist", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_OrgDirNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_OrgDirNotSet", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_OutputDirNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_OutputDirNotSet", resourceCulture);
            }
        }
        
        internal static string btnStart_Click_ProcNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_ProcNotSet", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_ConfirmAsk {
            get {
                return ResourceManager.GetString("copyDeleFile_ConfirmAsk", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_ConvError {
            get {
                return ResourceManager.GetString("copyDeleFile_ConvError", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_CopyAsk {
            get {
                return ResourceManager.GetString("copyDeleFile_CopyAsk", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_CopyError {
            get {
                return ResourceManager.GetString("copyDeleFile_CopyError", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_DelAsk {
            get {
                return ResourceManager.GetString("copyDeleFile_DelAsk", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_DelError {
            get {
                return ResourceManager.GetString("copyDeleFile_DelError", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_OutDirCreateError {
            get {
                return ResourceManager.GetString("copyDeleFile_OutDirCreateError", resourceCulture);
            }
        }
        
        internal static string copyDeleFile_Processing {
            get {
                return ResourceManager.GetString("copyDeleFile_Processing", resourceCulture);
            }
        }
        
        internal static string findOneFile_failed {
            get {
                return ResourceManager.GetString("findOneFile_failed", resourceCulture);
            }
        }
        
        internal static string findOneFile_finished {
            get {
                return ResourceManager.GetString("findOneFile_finished", resourceCulture);
            }
        }
        
        internal static string FormMain_DragDrop_Failed {
            get {
                return ResourceManager.GetString("FormMain_DragDrop_Failed", resourceCulture);
            }
        }
        
        internal static string loadSetting_NotSettingFile {
            get {
                return ResourceManager.GetString("loadSetting_NotSettingFile", resourceCulture);
            }
        }
        
        internal static string myShown_ResumeFailed {
            get {
                return ResourceManager.GetString("myShown_ResumeFailed", resourceCulture);
            }
        }
        
        internal static string processOneFile_df_null {
            get {
                return ResourceManager.GetString("processOneFile_df_null", resourceCulture);
            }
        }
        
        internal static string timerMain_Tick_Error {
            get {
                return ResourceManager.GetString("timerMain_Tick_Error", resourceCulture);
            }
        }
        
        internal static string timerMain_Tick_ErrorRetryAsk {
            get {
                return ResourceManager.GetString("timerMain_Tick_ErrorRetryAsk", resourceCulture);
            }
        }
        
        internal static string timerMain_Tick_MsgAborted {
            get {
                return ResourceManager.GetString("timerMain_Tick_MsgAborted", resourceCulture);
            }
        }
        
        internal static string timerMain_Tick_MsgCompleted {
            get {
                return ResourceManager.GetString("timerMain_Tick_MsgCompleted", resourceCulture);
            }
        }
    }
}
