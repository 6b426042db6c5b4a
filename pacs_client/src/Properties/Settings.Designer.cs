namespace pacs_client.Properties {
    
    /// <summary>
    /// pacs_client の利用者設定。dtInstall の既定値は 1900 年より前: 初回起動の目印 (FormMain のコンストラクタ)。
    /// strIdDir / strDateDir は患者ID別・検査日別のアーカイブのフォルダ、iIdPath / iDatePath はその階層
    /// (1: 直下, 2: 一段挟む; FormMain.search を参照)。FormSetting が書き、FormMain.checkSetting が読む。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
        public System.DateTime dtInstall {
            get {
                return ((System.DateTime)(this["dtInstall"]));
            }
            set {
                this["dtInstall"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strLang {
            get {
                return ((string)(this["strLang"]));
            }
            set {
                this["strLang"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strIdDir {
            get {
                return ((string)(this["strIdDir"]));
            }
            set {
                this["strIdDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int iIdPath {
            get {
                return ((int)(this["iIdPath"]));
            }
            set {
                this["iIdPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strDateDir {
            get {
                return ((string)(this["strDateDir"]));
            }
            set {
                this["strDateDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int iDatePath {
            get {
                return ((int)(this["iDatePath"]));
            }
            set {
                this["iDatePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ptFormMain {
            get {
                return ((global::System.Drawing.Point)(this["ptFormMain"]));
            }
            set {
                this["ptFormMain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size szFormMain {
            get {
                return ((global::System.Drawing.Size)(this["szFormMain"]));
            }
            set {
                this["szFormMain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 9pt")]
        public global::System.Drawing.Font fontAll {
            get {
                return ((global::System.Drawing.Font)(this["fontAll"]));
            }
            set {
                this["fontAll"] = value;
            }
        }
    }
}
