namespace dcm_lib {
    using System.Globalization;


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
    internal class dcmSlice_str {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal dcmSlice_str() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_lib.dcmSlice-str", typeof(dcmSlice_str).Assembly);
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
        ///   {0} に類似した文字列を検索します。
        /// </summary>
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }

        /// <summary>
        ///   cacheFiltInFile 関数においてキャッシュパスが不正。
        ///  に類似した文字列を検索します。
        /// </summary>
        internal static string cacheFiltInFile_CachePath_Invalid {
            get {
                return ResourceManager.GetString("cacheFiltInFile_CachePath_Invalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Failed to cacheFiltInFile.
        ///  に類似した文字列を検索します。
        /// </summary>
        internal static string cacheFiltInFile_Error {
            get {
                return ResourceManager.GetString("cacheFiltInFile_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Failed to restoreFiltFromFile.
        ///  に類似した文字列を検索します。
        /// </summary>
        internal static string restoreFiltFromFile_Error {
            get {
                return ResourceManager.GetString("restoreFiltFromFile_Error", resourceCulture);
            }
        }
    }
}
