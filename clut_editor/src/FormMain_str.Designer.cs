namespace clut_editor {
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
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("clut_editor.FormMain_str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup の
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
        
        internal static string _CLUT_NAME {
            get {
                return ResourceManager.GetString("_CLUT_NAME", resourceCulture);
            }
        }
        
        internal static string ClutLoadSuccess {
            get {
                return ResourceManager.GetString("ClutLoadSuccess", resourceCulture);
            }
        }
        
        internal static string _COL_Val {
            get {
                return ResourceManager.GetString("_COL_Val", resourceCulture);
            }
        }
        
        internal static string _COL_Color {
            get {
                return ResourceManager.GetString("_COL_Color", resourceCulture);
            }
        }
        
        internal static string _COL_Red {
            get {
                return ResourceManager.GetString("_COL_Red", resourceCulture);
            }
        }
        
        internal static string _COL_Green {
            get {
                return ResourceManager.GetString("_COL_Green", resourceCulture);
            }
        }
        
        internal static string _COL_Blue {
            get {
                return ResourceManager.GetString("_COL_Blue", resourceCulture);
            }
        }
        
        internal static string _COL_Opac {
            get {
                return ResourceManager.GetString("_COL_Opac", resourceCulture);
            }
        }
        
        internal static string _Fmt_Null {
            get {
                return ResourceManager.GetString("_Fmt_Null", resourceCulture);
            }
        }
        
        internal static string _Fmt_Simple {
            get {
                return ResourceManager.GetString("_Fmt_Simple", resourceCulture);
            }
        }
        
        internal static string _Fmt_Siemens {
            get {
                return ResourceManager.GetString("_Fmt_Siemens", resourceCulture);
            }
        }
        
        internal static string _Fmt_Struct {
            get {
                return ResourceManager.GetString("_Fmt_Struct", resourceCulture);
            }
        }
        
        internal static string _Fmt_Tab {
            get {
                return ResourceManager.GetString("_Fmt_Tab", resourceCulture);
            }
        }
        
        internal static string _Fmt_Spc {
            get {
                return ResourceManager.GetString("_Fmt_Spc", resourceCulture);
            }
        }
        
        internal static string _Fmt_Csv {
            get {
                return ResourceManager.GetString("_Fmt_Csv", resourceCulture);
            }
        }
        
        internal static string _Fmt_Hex {
            get {
                return ResourceManager.GetString("_Fmt_Hex", resourceCulture);
            }
        }
        
        internal static string _Exp_Null {
            get {
                return ResourceManager.GetString("_Exp_Null", resourceCulture);
            }
        }
        
        internal static string _Exp_Simple {
            get {
                return ResourceManager.GetString("_Exp_Simple", resourceCulture);
            }
        }
        
        internal static string _Exp_Siemens {
            get {
                return ResourceManager.GetString("_Exp_Siemens", resourceCulture);
            }
        }
        
        internal static string _Exp_Struct {
            get {
                return ResourceManager.GetString("_Exp_Struct", resourceCulture);
            }
        }
        
        internal static string _Exp_Tab {
            get {
                return ResourceManager.GetString("_Exp_Tab", resourceCulture);
            }
        }
        
        internal static string _Exp_Spc {
            get {
                return ResourceManager.GetString("_Exp_Spc", resourceCulture);
            }
        }
        
        internal static string _Exp_Csv {
            get {
                return ResourceManager.GetString("_Exp_Csv", resourceCulture);
            }
        }
        
        internal static string _Exp_Hex {
            get {
                return ResourceManager.GetString("_Exp_Hex", resourceCulture);
            }
        }
        
        internal static string _Filter_lut {
            get {
                return ResourceManager.GetString("_Filter_lut", resourceCulture);
            }
        }
        
        internal static string _Filter_clut {
            get {
                return ResourceManager.GetString("_Filter_clut", resourceCulture);
            }
        }
        
        internal static string _Filter_txt {
            get {
                return ResourceManager.GetString("_Filter_txt", resourceCulture);
            }
        }
        
        internal static string _Filter_csv {
            get {
                return ResourceManager.GetString("_Filter_csv", resourceCulture);
            }
        }
        
        internal static string _Filter_All {
            get {
                return ResourceManager.GetString("_Filter_All", resourceCulture);
            }
        }
        
        internal static string _Filter_CLUT_All {
            get {
                return ResourceManager.GetString("_Filter_CLUT_All", resourceCulture);
            }
        }
        
        internal static string _Filter_bmp {
            get {
                return ResourceManager.GetString("_Filter_bmp", resourceCulture);
            }
        }
        
        internal static string _Filter_ico {
            get {
                return ResourceManager.GetString("_Filter_ico", resourceCulture);
            }
        }
        
        internal static string _Filter_jpg {
            get {
                return ResourceManager.GetString("_Filter_jpg", resourceCulture);
            }
        }
        
        internal static string btnClutLoad_Click_FileNotFound {
            get {
                return ResourceManager.GetString("btnClutLoad_Click_FileNotFound", resourceCulture);
            }
        }
        
        internal static string btnClutLoad_Click_LoadFailed {
            get {
                return ResourceManager.GetString("btnClutLoad_Click_LoadFailed", resourceCulture);
            }
        }
        
        internal static string btnClutLoad_Click_InterpretFailed {
            get {
                return ResourceManager.GetString("btnClutLoad_Click_InterpretFailed", resourceCulture);
            }
        }
        
        internal static string iBit_set_OutOfScope {
            get {
                return ResourceManager.GetString("iBit_set_OutOfScope", resourceCulture);
            }
        }
        
        internal static string pasteCells_NotSelected {
            get {
                return ResourceManager.GetString("pasteCells_NotSelected", resourceCulture);
            }
        }
        
        internal static string pasteCells_PasteFailed {
            get {
                return ResourceManager.GetString("pasteCells_PasteFailed", resourceCulture);
            }
        }
        
        internal static string saveClut_ErrRetry {
            get {
                return ResourceManager.GetString("saveClut_ErrRetry", resourceCulture);
            }
        }
        
        internal static string saveClut_PathNotSpecified {
            get {
                return ResourceManager.GetString("saveClut_PathNotSpecified", resourceCulture);
            }
        }
        
        internal static string updateAcol_acolArgNull {
            get {
                return ResourceManager.GetString("updateAcol_acolArgNull", resourceCulture);
            }
        }
        
        internal static string updateAcol_acolLenNot2Pow {
            get {
                return ResourceManager.GetString("updateAcol_acolLenNot2Pow", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
    }
}
