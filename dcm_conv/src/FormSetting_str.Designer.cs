namespace dcm_conv {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集し、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormSetting_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormSetting_str() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_conv.FormSetting-str", typeof(FormSetting_str).Assembly);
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
        
        internal static string _BTN_SetProtection {
            get {
                return ResourceManager.GetString("_BTN_SetProtection", resourceCulture);
            }
        }
        
        internal static string _BTN_UnsetProtection {
            get {
                return ResourceManager.GetString("_BTN_UnsetProtection", resourceCulture);
            }
        }
        
        internal static string _LBL_Protected {
            get {
                return ResourceManager.GetString("_LBL_Protected", resourceCulture);
            }
        }
        
        internal static string _LBL_UnProtected {
            get {
                return ResourceManager.GetString("_LBL_UnProtected", resourceCulture);
            }
        }
        
        internal static string btnImpPrev_Click_ask {
            get {
                return ResourceManager.GetString("btnImpPrev_Click_ask", resourceCulture);
            }
        }
        
        internal static string btnImpPrev_Click_restart {
            get {
                return ResourceManager.GetString("btnImpPrev_Click_restart", resourceCulture);
            }
        }
        
        internal static string btnIn_Click_desc {
            get {
                return ResourceManager.GetString("btnIn_Click_desc", resourceCulture);
            }
        }
        
        internal static string btnLog_Click_desc {
            get {
                return ResourceManager.GetString("btnLog_Click_desc", resourceCulture);
            }
        }
        
        internal static string btnOpt_Click_desc {
            get {
                return ResourceManager.GetString("btnOpt_Click_desc", resourceCulture);
            }
        }
        
        internal static string btnOut_Click_desc {
            get {
                return ResourceManager.GetString("btnOut_Click_desc", resourceCulture);
            }
        }
        
        internal static string btnPass_Click_wrong {
            get {
                return ResourceManager.GetString("btnPass_Click_wrong", resourceCulture);
            }
        }
        
        internal static string btnPassSet_Click_empty {
            get {
                return ResourceManager.GetString("btnPassSet_Click_empty", resourceCulture);
            }
        }
        
        internal static string enableSetting_Error {
            get {
                return ResourceManager.GetString("enableSetting_Error", resourceCulture);
            }
        }
        
        internal static string FormSetting_FormClosing_discarding {
            get {
                return ResourceManager.GetString("FormSetting_FormClosing_discarding", resourceCulture);
            }
        }
        
        internal static string FormSetting_Load_failed {
            get {
                return ResourceManager.GetString("FormSetting_Load_failed", resourceCulture);
            }
        }
        
        internal static string loadInFromReg_Error {
            get {
                return ResourceManager.GetString("loadInFromReg_Error", resourceCulture);
            }
        }
        
        internal static string loadLogFromReg_Error {
            get {
                return ResourceManager.GetString("loadLogFromReg_Error", resourceCulture);
            }
        }
        
        internal static string loadOptFromReg_Error {
            get {
                return ResourceManager.GetString("loadOptFromReg_Error", resourceCulture);
            }
        }
        
        internal static string loadOutFromReg_Error {
            get {
                return ResourceManager.GetString("loadOutFromReg_Error", resourceCulture);
            }
        }
    }
}
