namespace idx_maker {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormMain_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormMain_str() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("idx_maker.FormMain_str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _APP_TITLE {
            get {
                return ResourceManager.GetString("_APP_TITLE", resourceCulture);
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
        
        internal static string _DIR {
            get {
                return ResourceManager.GetString("_DIR", resourceCulture);
            }
        }
        
        internal static string _DIR_NotExist {
            get {
                return ResourceManager.GetString("_DIR_NotExist", resourceCulture);
            }
        }
        
        internal static string _DIR_NotSpecified {
            get {
                return ResourceManager.GetString("_DIR_NotSpecified", resourceCulture);
            }
        }
        
        internal static string _ERR {
            get {
                return ResourceManager.GetString("_ERR", resourceCulture);
            }
        }
        
        internal static string _ERR_TITLE {
            get {
                return ResourceManager.GetString("_ERR_TITLE", resourceCulture);
            }
        }
        
        internal static string btnExit_Click_Processing {
            get {
                return ResourceManager.GetString("btnExit_Click_Processing", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        internal static string findNextDir_RemovedMsg {
            get {
                return ResourceManager.GetString("findNextDir_RemovedMsg", resourceCulture);
            }
        }
        
        internal static string findNextDir_RemovedStatus {
            get {
                return ResourceManager.GetString("findNextDir_RemovedStatus", resourceCulture);
            }
        }
        
        internal static string findNextDir_FinishedMsg {
            get {
                return ResourceManager.GetString("findNextDir_FinishedMsg", resourceCulture);
            }
        }
        
        internal static string findNextDir_FinishedStatus {
            get {
                return ResourceManager.GetString("findNextDir_FinishedStatus", resourceCulture);
            }
        }
        
        internal static string findNextDir_FinishedAllMsg {
            get {
                return ResourceManager.GetString("findNextDir_FinishedAllMsg", resourceCulture);
            }
        }
        
        internal static string findNextDir_FinishedAllStatus {
            get {
                return ResourceManager.GetString("findNextDir_FinishedAllStatus", resourceCulture);
            }
        }
        
        internal static string FormMain_Shown_Resume1 {
            get {
                return ResourceManager.GetString("FormMain_Shown_Resume1", resourceCulture);
            }
        }
        
        internal static string FormMain_Shown_Resume2 {
            get {
                return ResourceManager.GetString("FormMain_Shown_Resume2", resourceCulture);
            }
        }
        
        internal static string FormMain_Shown_ResumeFailed {
            get {
                return ResourceManager.GetString("FormMain_Shown_ResumeFailed", resourceCulture);
            }
        }
        
        internal static string processOneDir_ErrMsg {
            get {
                return ResourceManager.GetString("processOneDir_ErrMsg", resourceCulture);
            }
        }
        
        internal static string processOneDir_ProcessingDirStatus {
            get {
                return ResourceManager.GetString("processOneDir_ProcessingDirStatus", resourceCulture);
            }
        }
    }
}
