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
    internal class FileType_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FileType_str() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("reg_configurator.FileType_str", typeof(FileType_str).Assembly);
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
        
        internal static string _OPEN_WITH {
            get {
                return ResourceManager.GetString("_OPEN_WITH", resourceCulture);
            }
        }
        
        internal static string dicom {
            get {
                return ResourceManager.GetString("dicom", resourceCulture);
            }
        }
        
        internal static string mhd {
            get {
                return ResourceManager.GetString("mhd", resourceCulture);
            }
        }
        
        internal static string raw {
            get {
                return ResourceManager.GetString("raw", resourceCulture);
            }
        }
        
        internal static string nifti {
            get {
                return ResourceManager.GetString("nifti", resourceCulture);
            }
        }
        
        internal static string hdr {
            get {
                return ResourceManager.GetString("hdr", resourceCulture);
            }
        }
        
        internal static string img {
            get {
                return ResourceManager.GetString("img", resourceCulture);
            }
        }
        
        internal static string less {
            get {
                return ResourceManager.GetString("less", resourceCulture);
            }
        }
        
        internal static string ls {
            get {
                return ResourceManager.GetString("ls", resourceCulture);
            }
        }
        
        internal static string jp2k {
            get {
                return ResourceManager.GetString("jp2k", resourceCulture);
            }
        }
        
        internal static string jpeg {
            get {
                return ResourceManager.GetString("jpeg", resourceCulture);
            }
        }
        
        internal static string bimap {
            get {
                return ResourceManager.GetString("bimap", resourceCulture);
            }
        }
        
        internal static string gif {
            get {
                return ResourceManager.GetString("gif", resourceCulture);
            }
        }
        
        internal static string png {
            get {
                return ResourceManager.GetString("png", resourceCulture);
            }
        }
        
        internal static string tiff {
            get {
                return ResourceManager.GetString("tiff", resourceCulture);
            }
        }
        
        internal static string dcmvf {
            get {
                return ResourceManager.GetString("dcmvf", resourceCulture);
            }
        }
        
        internal static string dcmvl {
            get {
                return ResourceManager.GetString("dcmvl", resourceCulture);
            }
        }
        
        internal static string dcmva {
            get {
                return ResourceManager.GetString("dcmva", resourceCulture);
            }
        }
        
        internal static string dcmvc {
            get {
                return ResourceManager.GetString("dcmvc", resourceCulture);
            }
        }
        
        internal static string wlww {
            get {
                return ResourceManager.GetString("wlww", resourceCulture);
            }
        }
        
        internal static string gamma {
            get {
                return ResourceManager.GetString("gamma", resourceCulture);
            }
        }
        
        internal static string clut {
            get {
                return ResourceManager.GetString("clut", resourceCulture);
            }
        }
        
        internal static string combi {
            get {
                return ResourceManager.GetString("combi", resourceCulture);
            }
        }
        
        internal static string dcmci {
            get {
                return ResourceManager.GetString("dcmci", resourceCulture);
            }
        }
        
        internal static string dcmcc {
            get {
                return ResourceManager.GetString("dcmcc", resourceCulture);
            }
        }
        
        internal static string dcmcs {
            get {
                return ResourceManager.GetString("dcmcs", resourceCulture);
            }
        }
        
        internal static string tbmfl {
            get {
                return ResourceManager.GetString("tbmfl", resourceCulture);
            }
        }
        
        internal static string tbmtl {
            get {
                return ResourceManager.GetString("tbmtl", resourceCulture);
            }
        }
        
        internal static string dcmmm {
            get {
                return ResourceManager.GetString("dcmmm", resourceCulture);
            }
        }
        
        internal static string dcmsh {
            get {
                return ResourceManager.GetString("dcmsh", resourceCulture);
            }
        }
    }
}
