namespace dcm_setting {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormWlwwPreset_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormWlwwPreset_str() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_setting.FormWlwwPreset-str", typeof(FormWlwwPreset_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   The values of this preset have been changed and not stored. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ASK_DISCARD_CHANGE {
            get {
                return ResourceManager.GetString("ASK_DISCARD_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the preset to copy. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnCopy_Click_FromInvalid {
            get {
                return ResourceManager.GetString("btnCopy_Click_FromInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the preset to delete. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnDel_Click_Invalid {
            get {
                return ResourceManager.GetString("btnDel_Click_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the preset to store the values in. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnModUpdate_Click_Error {
            get {
                return ResourceManager.GetString("btnModUpdate_Click_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enter a new preset name. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnNew_Click_Invalid {
            get {
                return ResourceManager.GetString("btnNew_Click_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the preset to rename. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string btnRename_Click_FromInvalid {
            get {
                return ResourceManager.GetString("btnRename_Click_FromInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A preset of that name already exists. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string checkAlreadyExists_Msg {
            get {
                return ResourceManager.GetString("checkAlreadyExists_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enter a caption for every WL/WW that is used. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESCRIPTION {
            get {
                return ResourceManager.GetString("DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The preset '{0}' is not found. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string getStrModLst_Error {
            get {
                return ResourceManager.GetString("getStrModLst_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select a preset. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string lstBMod_SelectedIndexChanged_Error {
            get {
                return ResourceManager.GetString("lstBMod_SelectedIndexChanged_Error", resourceCulture);
            }
        }
    }
}
