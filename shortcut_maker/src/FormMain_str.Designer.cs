namespace shortcut_maker {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("shortcut_maker.FormMain-str", typeof(FormMain_str).Assembly);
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

        /// <summary>
        ///   Dir: {0} に似た型はローカライズされた文字列を検索します。
        /// </summary>
        internal static string _DIR {
            get {
                return ResourceManager.GetString("_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   例外が発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string _FILE {
            get {
                return ResourceManager.GetString("_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべてのファイル (*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string _FILTER_ALL {
            get {
                return ResourceManager.GetString("_FILTER_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerToys ショートカットファイル(*.dcmsh)|*.dcmsh に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string _FILTER_DCMSH {
            get {
                return ResourceManager.GetString("_FILTER_DCMSH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラム内部処理エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string _PROG_ERR {
            get {
                return ResourceManager.GetString("_PROG_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   shortcut_maker に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string _SHORTCUTMAKER_NAME {
            get {
                return ResourceManager.GetString("_SHORTCUTMAKER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダが見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnOrgOpen_Click_FolderNotExist {
            get {
                return ResourceManager.GetString("btnOrgOpen_Click_FolderNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ショートカットフルパスが設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnOrgOpen_Click_FolderNotSet {
            get {
                return ResourceManager.GetString("btnOrgOpen_Click_FolderNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ショートカットの元となるファイルが格納されているフォルダ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnOrgRef_Click_FolderDesc {
            get {
                return ResourceManager.GetString("btnOrgRef_Click_FolderDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダが見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnOutOpen_Click_FolderNotExist {
            get {
                return ResourceManager.GetString("btnOutOpen_Click_FolderNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力先が設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnOutOpen_Click_FolderNotSet {
            get {
                return ResourceManager.GetString("btnOutOpen_Click_FolderNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ショートカット群を出力するフォルダ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnOutRef_Click_FolderDesc {
            get {
                return ResourceManager.GetString("btnOutRef_Click_FolderDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_Finished {
            get {
                return ResourceManager.GetString("btnStart_Click_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   いずれのオプションも設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_NothingToBeDone {
            get {
                return ResourceManager.GetString("btnStart_Click_NothingToBeDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ショートカットの元ファイルが配置されているフォルダが見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_OrgDirNotExist {
            get {
                return ResourceManager.GetString("btnStart_Click_OrgDirNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ショートカットの元ファイルが配置されているフォルダが設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_OrgDirNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_OrgDirNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerToys ショートカット用の引数の作成のための C#コードのコンパイルが失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_OutCmdCompileFailed {
            get {
                return ResourceManager.GetString("btnStart_Click_OutCmdCompileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerToys ショートカット用の引数の作成のための C#コードに問題があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_OutCmdNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_OutCmdNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力先フォルダを定義してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnStart_Click_OutDirNotSet {
            get {
                return ResourceManager.GetString("btnStart_Click_OutDirNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UI言語を {0} に設定しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたデータを、ショートカット元ファイル格納フォルダに指定できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormMain_DragDrop_Failed {
            get {
                return ResourceManager.GetString("FormMain_DragDrop_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの格納場所情報がありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string loadSetting_NotSettingFile {
            get {
                return ResourceManager.GetString("loadSetting_NotSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたデータからフォルダを取り出せません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string procStDir_GetDir_Error {
            get {
                return ResourceManager.GetString("procStDir_GetDir_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ショートカット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShortCutDesc {
            get {
                return ResourceManager.GetString("ShortCutDesc", resourceCulture);
            }
        }
    }
}
