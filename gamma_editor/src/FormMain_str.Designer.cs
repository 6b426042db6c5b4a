namespace gamma_editor {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("gamma_editor.FormMain_str", typeof(FormMain_str).Assembly);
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
        
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static string _CELL {
            get {
                return ResourceManager.GetString("_CELL", resourceCulture);
            }
        }
        
        internal static string _DATA {
            get {
                return ResourceManager.GetString("_DATA", resourceCulture);
            }
        }
        
        internal static string _REASON {
            get {
                return ResourceManager.GetString("_REASON", resourceCulture);
            }
        }
        
        internal static string _Filter_Gamma {
            get {
                return ResourceManager.GetString("_Filter_Gamma", resourceCulture);
            }
        }
        
        internal static string _Filter_All {
            get {
                return ResourceManager.GetString("_Filter_All", resourceCulture);
            }
        }
        
        internal static string btnSpPtAdd_Click_Already {
            get {
                return ResourceManager.GetString("btnSpPtAdd_Click_Already", resourceCulture);
            }
        }
        
        internal static string cellsPaste_Failed {
            get {
                return ResourceManager.GetString("cellsPaste_Failed", resourceCulture);
            }
        }
        
        internal static string cellsPaste_NotSel {
            get {
                return ResourceManager.GetString("cellsPaste_NotSel", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
    }
}
