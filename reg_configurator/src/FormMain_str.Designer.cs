namespace reg_configurator {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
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
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("reg_configurator.FormMain_str", typeof(FormMain_str).Assembly);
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
        
        internal static string btnAllDele_Click_Confirm {
            get {
                return ResourceManager.GetString("btnAllDele_Click_Confirm", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        internal static string findAssoWithStrExt_CommandNotFound {
            get {
                return ResourceManager.GetString("findAssoWithStrExt_CommandNotFound", resourceCulture);
            }
        }
        
        internal static string findAssoWithStrExt_FileTypeNotFound {
            get {
                return ResourceManager.GetString("findAssoWithStrExt_FileTypeNotFound", resourceCulture);
            }
        }
        
        internal static string updateWithExt_Asso {
            get {
                return ResourceManager.GetString("updateWithExt_Asso", resourceCulture);
            }
        }
        
        internal static string updateWithExt_Context {
            get {
                return ResourceManager.GetString("updateWithExt_Context", resourceCulture);
            }
        }
        
        internal static string updateWithExt_NotAsso {
            get {
                return ResourceManager.GetString("updateWithExt_NotAsso", resourceCulture);
            }
        }
        
        internal static string updateWithExt_Other {
            get {
                return ResourceManager.GetString("updateWithExt_Other", resourceCulture);
            }
        }
    }
}
