namespace tbl_maker {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("tbl_maker.FormMain_str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        ///   Looks up a localized string similar to バージョン情報.
        /// </summary>
        internal static string _ABOUT {
            get {
                return ResourceManager.GetString("_ABOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Maker [DICOM Tools].
        /// </summary>
        internal static string _APP_NAME {
            get {
                return ResourceManager.GetString("_APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ファイル.
        /// </summary>
        internal static string _FILE {
            get {
                return ResourceManager.GetString("_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to すべて|*.*.
        /// </summary>
        internal static string _FILTER_FLIST_ALL {
            get {
                return ResourceManager.GetString("_FILTER_FLIST_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ＤＩＣＯＭ Table Maker File List|*.tbmfl.
        /// </summary>
        internal static string _FILTER_FLIST_TBMFL {
            get {
                return ResourceManager.GetString("_FILTER_FLIST_TBMFL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to テキスト file|*.txt.
        /// </summary>
        internal static string _FILTER_FLIST_TEXT {
            get {
                return ResourceManager.GetString("_FILTER_FLIST_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to コンマ区切りファイル(.csv)|*.csv.
        /// </summary>
        internal static string _FILTER_TABLE_CSV {
            get {
                return ResourceManager.GetString("_FILTER_TABLE_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to テキスト(.txt)|*.txt.
        /// </summary>
        internal static string _FILTER_TABLE_TXT {
            get {
                return ResourceManager.GetString("_FILTER_TABLE_TXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to すべて|*.*.
        /// </summary>
        internal static string _FILTER_TLIST_ALL {
            get {
                return ResourceManager.GetString("_FILTER_TLIST_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DICOM Table Maker ＴＯＯＬ List|*.tbmtl.
        /// </summary>
        internal static string _FILTER_TLIST_TBMTL {
            get {
                return ResourceManager.GetString("_FILTER_TLIST_TBMTL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to テキスト　files|*.txt.
        /// </summary>
        internal static string _FILTER_TLIST_TXT {
            get {
                return ResourceManager.GetString("_FILTER_TLIST_TXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ??????.
        /// </summary>
        internal static string _INPUT_TXTB_16 {
            get {
                return ResourceManager.GetString("_INPUT_TXTB_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (クリックでテーブルすべて選択)(Shiftで全選択解除).
        /// </summary>
        internal static string _SEL_LINE {
            get {
                return ResourceManager.GetString("_SEL_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the version text.
        /// </summary>
        internal static string _VER {
            get {
                return ResourceManager.GetString("_VER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ファイル一覧の選択したファイルを削除するか、すべてを削除してもよろしいですか？\n
        ///\n
        ///[はい]：選択ファイルを削除する\n
        ///[いいえ]：ファイル一覧をすべて削除する.
        /// </summary>
        internal static string btnAllFDel_Click_Ask {
            get {
                return ResourceManager.GetString("btnAllFDel_Click_Ask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to タグ一覧の選択したタグを削除するか、すべてを削除してもよろしいですか？\n
        ///\n
        ///[はい]：選択タグを削除する\n
        ///[いいえ]：タグ一覧をすべて削除する.
        /// </summary>
        internal static string btnAllTDel_Click_Ask {
            get {
                return ResourceManager.GetString("btnAllTDel_Click_Ask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        ///情報を表示できませんでした。.
        /// </summary>
        internal static string btnShowHeader_Click_Failed {
            get {
                return ResourceManager.GetString("btnShowHeader_Click_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        ///ファイルの情報を表示できません。.
        /// </summary>
        internal static string btnShowHeader_Click_NonDicom {
            get {
                return ResourceManager.GetString("btnShowHeader_Click_NonDicom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 存在しないファイルです。.
        /// </summary>
        internal static string btnShowHeader_Click_NotExist {
            get {
                return ResourceManager.GetString("btnShowHeader_Click_NotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 情報を表示したいファイルをリストから選択してください。.
        /// </summary>
        internal static string btnShowHeader_Click_SelFile {
            get {
                return ResourceManager.GetString("btnShowHeader_Click_SelFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to タグがないとき、先頭16進数文字列(例:0009)で入力！.
        /// </summary>
        internal static string btnTagAdd_Click_Input16 {
            get {
                return ResourceManager.GetString("btnTagAdd_Click_Input16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to グループを選択してください！.
        /// </summary>
        internal static string btnTagAdd_Click_SelGrp {
            get {
                return ResourceManager.GetString("btnTagAdd_Click_SelGrp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to タグを選択してください！.
        /// </summary>
        internal static string btnTagAdd_Click_SelTag {
            get {
                return ResourceManager.GetString("btnTagAdd_Click_SelTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to リストの項目を削除後に変更されます.
        /// </summary>
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
    }
}
