namespace path_scr {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PathCmd_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PathCmd_str() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("path_scr.PathCmd-str", typeof(PathCmd_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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

        /// <summary>
        ///   _EX_MSG=Exception:
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   _LOCATION=Location: %1$s
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string _LOCATION {
            get {
                return ResourceManager.GetString("_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   analizePathCmd_cmdCompileFailed=Compile failed at path-command
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string analizePathCmd_cmdCompileFailed {
            get {
                return ResourceManager.GetString("analizePathCmd_cmdCompileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   analizePathCmd_nesting=nesting occurred in {}. @pos=%1$d
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string analizePathCmd_nesting {
            get {
                return ResourceManager.GetString("analizePathCmd_nesting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   analizePathCmd_splitFailed=command split failed
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string analizePathCmd_splitFailed {
            get {
                return ResourceManager.GetString("analizePathCmd_splitFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   analizePathCmd_unclosed={} is unclosed at EOL
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string analizePathCmd_unclosed {
            get {
                return ResourceManager.GetString("analizePathCmd_unclosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   analizePathCmd_uncoupled={} uncoupled. @pos=%1$d
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string analizePathCmd_uncoupled {
            get {
                return ResourceManager.GetString("analizePathCmd_uncoupled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   readString_splitError=split failed
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string readString_splitError {
            get {
                return ResourceManager.GetString("readString_splitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   strArg_argNotSet=arg-%1$d not set
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string strArg_argNotSet {
            get {
                return ResourceManager.GetString("strArg_argNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   strManual=The command to change sequentially in a name for the folder and the file at the time
        ///of the export is recorded. 
        ///
        ///----- command ([ExtendedPath]):
        ///Commands are recorded in. (,)
        ///Join a string a tab character if you want you want to use more than one argument
        ///in one command. 
        ///
        ///TAIL: It is made as a string by the argument 2. When an argument does not exist,
        ///      it is an empty character string.
        ///BEGIN: Save the one up to immediately before it. 
        ///END: The string before characterized in BEGIN again is start of the name again and
        ///     is done to for the state of the saved [ExtendedPath].
        /// の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string strManual {
            get {
                return ResourceManager.GetString("strManual", resourceCulture);
            }
        }
    }
}
