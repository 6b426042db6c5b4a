namespace dcm_setting {
    using System;
    
    
    /// <summary>
    ///   指定された言語カルチャなどを使用して文字列を検索する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder 
    // という、ResGen または Visual Studio のようなツールから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に 
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormOverlayPreset_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormOverlayPreset_str() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_setting.FormOverlayPreset-str", typeof(FormOverlayPreset_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの 
        ///   CurrentUICulture プロパティをオーバーライドします。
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
        ///   型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ASK_DISCARD_CHANGE {
            get {
                return ResourceManager.GetString("ASK_DISCARD_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string checkModAlready_Dup {
            get {
                return ResourceManager.GetString("checkModAlready_Dup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string checkOverlaySelected_NotSelected {
            get {
                return ResourceManager.GetString("checkOverlaySelected_NotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;変更しない&gt; (String) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FIRST_LINE_OF_LIST {
            get {
                return ResourceManager.GetString("FIRST_LINE_OF_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string getStrModNew_NotInputed {
            get {
                return ResourceManager.GetString("getStrModNew_NotInputed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string getStrModSelected_Error {
            get {
                return ResourceManager.GetString("getStrModSelected_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string getStrModSelected_NotSelected {
            get {
                return ResourceManager.GetString("getStrModSelected_NotSelected", resourceCulture);
            }
        }
    }
}
