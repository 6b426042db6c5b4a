namespace dcm_counter {
    /// <summary>
    ///   メッセージ、及び画面上のラベルなどに用いられる文字列のテーブルへのローカライズされた参照など。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_counter.FormMain-str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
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
        
        internal static string _COUNTER_NAME {
            get {
                return ResourceManager.GetString("_COUNTER_NAME", resourceCulture);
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
        
        internal static string _FILE1 {
            get {
                return ResourceManager.GetString("_FILE1", resourceCulture);
            }
        }
        
        internal static string _FILE2 {
            get {
                return ResourceManager.GetString("_FILE2", resourceCulture);
            }
        }
        
        internal static string _PROG_ERR {
            get {
                return ResourceManager.GetString("_PROG_ERR", resourceCulture);
            }
        }
        
        internal static string addFiles_NotExist {
            get {
                return ResourceManager.GetString("addFiles_NotExist", resourceCulture);
            }
        }
        
        internal static string btnOpenDir_Click_notExist {
            get {
                return ResourceManager.GetString("btnOpenDir_Click_notExist", resourceCulture);
            }
        }
        
        internal static string btnOpenDir_Click_notSet {
            get {
                return ResourceManager.GetString("btnOpenDir_Click_notSet", resourceCulture);
            }
        }
        
        internal static string btnRefDir_Click_description {
            get {
                return ResourceManager.GetString("btnRefDir_Click_description", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        internal static string findOneFile_error {
            get {
                return ResourceManager.GetString("findOneFile_error", resourceCulture);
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
        
        internal static string processFile_noInsUid {
            get {
                return ResourceManager.GetString("processFile_noInsUid", resourceCulture);
            }
        }
        
        internal static string processFile_noStudyUid {
            get {
                return ResourceManager.GetString("processFile_noStudyUid", resourceCulture);
            }
        }
        
        internal static string processFile_processing {
            get {
                return ResourceManager.GetString("processFile_processing", resourceCulture);
            }
        }
        
        internal static string processFile_sameUid {
            get {
                return ResourceManager.GetString("processFile_sameUid", resourceCulture);
            }
        }
        
        internal static string timerMain_Tick_askRetryAbortCancel {
            get {
                return ResourceManager.GetString("timerMain_Tick_askRetryAbortCancel", resourceCulture);
            }
        }
        
        internal static string updateFont_bold {
            get {
                return ResourceManager.GetString("updateFont_bold", resourceCulture);
            }
        }
        
        internal static string updateFont_italic {
            get {
                return ResourceManager.GetString("updateFont_italic", resourceCulture);
            }
        }
        
        internal static string updateFont_pt {
            get {
                return ResourceManager.GetString("updateFont_pt", resourceCulture);
            }
        }
        
        internal static string updateFont_strikeout {
            get {
                return ResourceManager.GetString("updateFont_strikeout", resourceCulture);
            }
        }
        
        internal static string updateFont_underline {
            get {
                return ResourceManager.GetString("updateFont_underline", resourceCulture);
            }
        }
        
        internal static string updateList_colMod {
            get {
                return ResourceManager.GetString("updateList_colMod", resourceCulture);
            }
        }
        
        internal static string updateList_colPatId {
            get {
                return ResourceManager.GetString("updateList_colPatId", resourceCulture);
            }
        }
        
        internal static string updateList_colPatName {
            get {
                return ResourceManager.GetString("updateList_colPatName", resourceCulture);
            }
        }
        
        internal static string updateList_colSlice {
            get {
                return ResourceManager.GetString("updateList_colSlice", resourceCulture);
            }
        }
        
        internal static string updateList_colStDate {
            get {
                return ResourceManager.GetString("updateList_colStDate", resourceCulture);
            }
        }
        
        internal static string updateList_colStTime {
            get {
                return ResourceManager.GetString("updateList_colStTime", resourceCulture);
            }
        }
        
        internal static string updateList_empty {
            get {
                return ResourceManager.GetString("updateList_empty", resourceCulture);
            }
        }
        
        internal static string updateList_modalityNotFound {
            get {
                return ResourceManager.GetString("updateList_modalityNotFound", resourceCulture);
            }
        }
        
        internal static string updateList_patIdNotFound {
            get {
                return ResourceManager.GetString("updateList_patIdNotFound", resourceCulture);
            }
        }
        
        internal static string updateList_patNameNotFound {
            get {
                return ResourceManager.GetString("updateList_patNameNotFound", resourceCulture);
            }
        }
        
        internal static string updateList_prepairing {
            get {
                return ResourceManager.GetString("updateList_prepairing", resourceCulture);
            }
        }
        
        internal static string updateList_updated {
            get {
                return ResourceManager.GetString("updateList_updated", resourceCulture);
            }
        }
    }
}
