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
    internal class WlwwSetting_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WlwwSetting_str() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_setting.WlwwSetting-str", typeof(WlwwSetting_str).Assembly);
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
        ///   空気 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_Air {
            get {
                return ResourceManager.GetString("Wlww_Air", resourceCulture);
            }
        }
        
        /// <summary>
        ///   骨（狭） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_BoneNarrow {
            get {
                return ResourceManager.GetString("Wlww_BoneNarrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   骨（広） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_BoneWide {
            get {
                return ResourceManager.GetString("Wlww_BoneWide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   脳（狭） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_BrainNarrow {
            get {
                return ResourceManager.GetString("Wlww_BrainNarrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   脳（広） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_BrainWide {
            get {
                return ResourceManager.GetString("Wlww_BrainWide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   肺（狭） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_LungNarrow {
            get {
                return ResourceManager.GetString("Wlww_LungNarrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   肺（広） に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_LungWide {
            get {
                return ResourceManager.GetString("Wlww_LungWide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   軟部 (狭) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_SoftNarrow {
            get {
                return ResourceManager.GetString("Wlww_SoftNarrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   軟部 (広) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wlww_SoftWide {
            get {
                return ResourceManager.GetString("Wlww_SoftWide", resourceCulture);
            }
        }
    }
}
