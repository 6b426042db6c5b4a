namespace folder_renamer
{
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("folder_renamer.FormMain-str", typeof(FormMain_str).Assembly);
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
        
        internal static string _PATH_NEW {
            get {
                return ResourceManager.GetString("_PATH_NEW", resourceCulture);
            }
        }
        
        internal static string _PATH_ORG {
            get {
                return ResourceManager.GetString("_PATH_ORG", resourceCulture);
            }
        }
        
        internal static string _PROG_ERR {
            get {
                return ResourceManager.GetString("_PROG_ERR", resourceCulture);
            }
        }
        
        internal static string _RENAMER_NAME {
            get {
                return ResourceManager.GetString("_RENAMER_NAME", resourceCulture);
            }
        }
        
        internal static string _STRING {
            get {
                return ResourceManager.GetString("_STRING", resourceCulture);
            }
        }
        
        internal static string btnFolder_Click_DirDesc {
            get {
                return ResourceManager.GetString("btnFolder_Click_DirDesc", resourceCulture);
            }
        }
        
        internal static string btnFolderOpen_Click_FolderNotExist {
            get {
                return ResourceManager.GetString("btnFolderOpen_Click_FolderNotExist", resourceCulture);
            }
        }
        
        internal static string btnFolderOpen_Click_FolderNotSet {
            get {
                return ResourceManager.GetString("btnFolderOpen_Click_FolderNotSet", resourceCulture);
            }
        }
        
        internal static string btnRename_Click_Aborted {
            get {
                return ResourceManager.GetString("btnRename_Click_Aborted", resourceCulture);
            }
        }
        
        internal static string btnRename_Click_AcCompileFailed {
            get {
                return ResourceManager.GetString("btnRename_Click_AcCompileFailed", resourceCulture);
            }
        }
        
        internal static string btnRename_Click_Finished {
            get {
                return ResourceManager.GetString("btnRename_Click_Finished", resourceCulture);
            }
        }
        
        internal static string btnRename_Click_FolderNotExist {
            get {
                return ResourceManager.GetString("btnRename_Click_FolderNotExist", resourceCulture);
            }
        }
        
        internal static string btnRename_Click_FolderNotSet {
            get {
                return ResourceManager.GetString("btnRename_Click_FolderNotSet", resourceCulture);
            }
        }
        
        internal static string btnRename_Click_StCompileFailed {
            get {
                return ResourceManager.GetString("btnRename_Click_StCompileFailed", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        internal static string procAcDir_Error {
            get {
                return ResourceManager.GetString("procAcDir_Error", resourceCulture);
            }
        }
        
        internal static string procSeriesInfo_Error {
            get {
                return ResourceManager.GetString("procSeriesInfo_Error", resourceCulture);
            }
        }
        
        internal static string procSeriesInfo_ReadError {
            get {
                return ResourceManager.GetString("procSeriesInfo_ReadError", resourceCulture);
            }
        }
        
        internal static string procSeriesInfo_RenameFailed {
            get {
                return ResourceManager.GetString("procSeriesInfo_RenameFailed", resourceCulture);
            }
        }
        
        internal static string procStDir_Error {
            get {
                return ResourceManager.GetString("procStDir_Error", resourceCulture);
            }
        }
        
        internal static string procStDir_GetDir_Error {
            get {
                return ResourceManager.GetString("procStDir_GetDir_Error", resourceCulture);
            }
        }
        
        internal static string procStDir_NoDcm {
            get {
                return ResourceManager.GetString("procStDir_NoDcm", resourceCulture);
            }
        }
        
        internal static string renameFolder_Confirm {
            get {
                return ResourceManager.GetString("renameFolder_Confirm", resourceCulture);
            }
        }
        
        internal static string renameFolder_ConfirmContinue {
            get {
                return ResourceManager.GetString("renameFolder_ConfirmContinue", resourceCulture);
            }
        }
        
        internal static string renameFolder_Error {
            get {
                return ResourceManager.GetString("renameFolder_Error", resourceCulture);
            }
        }
        
        internal static string unlockReadonly_Error {
            get {
                return ResourceManager.GetString("unlockReadonly_Error", resourceCulture);
            }
        }
        
        internal static string unlockReadonly_Try {
            get {
                return ResourceManager.GetString("unlockReadonly_Try", resourceCulture);
            }
        }
        
        internal static string updateTimeStamp_ConvError {
            get {
                return ResourceManager.GetString("updateTimeStamp_ConvError", resourceCulture);
            }
        }
        
        internal static string updateTimeStamp_Error {
            get {
                return ResourceManager.GetString("updateTimeStamp_Error", resourceCulture);
            }
        }
    }
}
