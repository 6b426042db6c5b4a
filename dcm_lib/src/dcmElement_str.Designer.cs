namespace dcm_lib {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class dcmElement_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal dcmElement_str() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_lib.dcmElement-str", typeof(dcmElement_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索に関する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }
        
        internal static string ADDR {
            get {
                return ResourceManager.GetString("ADDR", resourceCulture);
            }
        }
        
        internal static string calcNest_EndNotFound {
            get {
                return ResourceManager.GetString("calcNest_EndNotFound", resourceCulture);
            }
        }
        
        internal static string calcNest_Invalid {
            get {
                return ResourceManager.GetString("calcNest_Invalid", resourceCulture);
            }
        }
        
        internal static string ctor_calcNestFailed {
            get {
                return ResourceManager.GetString("ctor_calcNestFailed", resourceCulture);
            }
        }
        
        internal static string decrypt_Error {
            get {
                return ResourceManager.GetString("decrypt_Error", resourceCulture);
            }
        }
        
        internal static string ELE_ADDR {
            get {
                return ResourceManager.GetString("ELE_ADDR", resourceCulture);
            }
        }
        
        internal static string encrypt_Error {
            get {
                return ResourceManager.GetString("encrypt_Error", resourceCulture);
            }
        }
        
        internal static string GRP_LEN_TAG {
            get {
                return ResourceManager.GetString("GRP_LEN_TAG", resourceCulture);
            }
        }
        
        internal static string invEndian_DataFailed {
            get {
                return ResourceManager.GetString("invEndian_DataFailed", resourceCulture);
            }
        }
        
        internal static string invEndian_NestDataFailed {
            get {
                return ResourceManager.GetString("invEndian_NestDataFailed", resourceCulture);
            }
        }
        
        internal static string invEndian_NestGrpFailed {
            get {
                return ResourceManager.GetString("invEndian_NestGrpFailed", resourceCulture);
            }
        }
        
        internal static string invEndian_NestLenFailed {
            get {
                return ResourceManager.GetString("invEndian_NestLenFailed", resourceCulture);
            }
        }
        
        internal static string invEndian_NestTagFailed {
            get {
                return ResourceManager.GetString("invEndian_NestTagFailed", resourceCulture);
            }
        }
        
        internal static string LEN {
            get {
                return ResourceManager.GetString("LEN", resourceCulture);
            }
        }
        
        internal static string NAME {
            get {
                return ResourceManager.GetString("NAME", resourceCulture);
            }
        }
        
        internal static string NEST_END {
            get {
                return ResourceManager.GetString("NEST_END", resourceCulture);
            }
        }
        
        internal static string NEST_ITEM_ADDR {
            get {
                return ResourceManager.GetString("NEST_ITEM_ADDR", resourceCulture);
            }
        }
        
        internal static string NEST_START {
            get {
                return ResourceManager.GetString("NEST_START", resourceCulture);
            }
        }
        
        internal static string NEST_TITLE {
            get {
                return ResourceManager.GetString("NEST_TITLE", resourceCulture);
            }
        }
        
        internal static string PRIVATE_TAG {
            get {
                return ResourceManager.GetString("PRIVATE_TAG", resourceCulture);
            }
        }
        
        internal static string swHeader_Error {
            get {
                return ResourceManager.GetString("swHeader_Error", resourceCulture);
            }
        }
        
        internal static string TAG {
            get {
                return ResourceManager.GetString("TAG", resourceCulture);
            }
        }
        
        internal static string TYPE {
            get {
                return ResourceManager.GetString("TYPE", resourceCulture);
            }
        }
        
        internal static string UNDEFINED_TAG {
            get {
                return ResourceManager.GetString("UNDEFINED_TAG", resourceCulture);
            }
        }
        
        internal static string VERY_LONG {
            get {
                return ResourceManager.GetString("VERY_LONG", resourceCulture);
            }
        }
        
        internal static string VM {
            get {
                return ResourceManager.GetString("VM", resourceCulture);
            }
        }
        
        internal static string VR {
            get {
                return ResourceManager.GetString("VR", resourceCulture);
            }
        }
        
        internal static string VRACT {
            get {
                return ResourceManager.GetString("VRACT", resourceCulture);
            }
        }
        
        internal static string VRS {
            get {
                return ResourceManager.GetString("VRS", resourceCulture);
            }
        }
    }
}
