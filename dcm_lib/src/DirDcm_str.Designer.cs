namespace dcm_lib {
    /// <summary>
    ///   検索、参照文字列などを強く型付けするためのリソース クラスです。
    /// </summary>
    // これは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DirDcm_str {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DirDcm_str() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_lib.DirDcm-str", typeof(DirDcm_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   DIRECTORY_RECORD に類似した文字列を検索します。
        /// </summary>
        internal static string _DIR {
            get {
                return ResourceManager.GetString("_DIR", resourceCulture);
            }
        }

        /// <summary>
        ///   {0} に類似した文字列を検索します。
        /// </summary>
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }

        /// <summary>
        ///   a 。に類似した文字列を検索します。
        /// </summary>
        internal static string _OVER_ALL {
            get {
                return ResourceManager.GetString("_OVER_ALL", resourceCulture);
            }
        }

        /// <summary>
        ///   o に類似した文字列を検索します。
        /// </summary>
        internal static string _OVER_OR {
            get {
                return ResourceManager.GetString("_OVER_OR", resourceCulture);
            }
        }

        /// <summary>
        ///   e に類似した文字列を検索します。
        /// </summary>
        internal static string _OVER_SE {
            get {
                return ResourceManager.GetString("_OVER_SE", resourceCulture);
            }
        }

        /// <summary>
        ///   t に類似した文字列を検索します。
        /// </summary>
        internal static string _OVER_ST {
            get {
                return ResourceManager.GetString("_OVER_ST", resourceCulture);
            }
        }

        /// <summary>
        ///   &apos;Cache Dir.&apos; delete failed. に類似した文字列を検索します。
        /// </summary>
        internal static string close_CacheDirDelFailed {
            get {
                return ResourceManager.GetString("close_CacheDirDelFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Failed to Save overlay to image binary on close().
        ///  に類似した文字列を検索します。
        /// </summary>
        internal static string close_OverlaySaveFailed {
            get {
                return ResourceManager.GetString("close_OverlaySaveFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Can&apos;t encap to read directry dcm.. に類似した文字列を検索します。
        /// </summary>
        internal static string loadDir_Encap {
            get {
                return ResourceManager.GetString("loadDir_Encap", resourceCulture);
            }
        }

        /// <summary>
        ///   Can&apos;t encap to read directry mpeg.. に類似した文字列を検索します。
        /// </summary>
        internal static string loadDir_Mpeg {
            get {
                return ResourceManager.GetString("loadDir_Mpeg", resourceCulture);
            }
        }

        /// <summary>
        ///   Can&apos;t encap to read directry dcm only.. に類似した文字列を検索します。
        /// </summary>
        internal static string loadDir_NoDicom {
            get {
                return ResourceManager.GetString("loadDir_NoDicom", resourceCulture);
            }
        }

        /// <summary>
        ///   Failed to readOverlay. に類似した文字列を検索します。
        /// </summary>
        internal static string readOverlay_Error {
            get {
                return ResourceManager.GetString("readOverlay_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Failed to Create or Read cache dir.. に類似した文字列を検索します。
        /// </summary>
        internal static string strCacheDir_CreateFailed {
            get {
                return ResourceManager.GetString("strCacheDir_CreateFailed", resourceCulture);
            }
        }
    }
}
