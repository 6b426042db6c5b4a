namespace idx_maker.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public System.DateTime dtInstall {
            get {
                return ((System.DateTime)(this["dtInstall"]));
            }
            set {
                this["dtInstall"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strDirRoot {
            get {
                return ((string)(this["strDirRoot"]));
            }
            set {
                this["strDirRoot"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isSub {
            get {
                return ((bool)(this["isSub"]));
            }
            set {
                this["isSub"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isIgnorePrev {
            get {
                return ((bool)(this["isIgnorePrev"]));
            }
            set {
                this["isIgnorePrev"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iLang {
            get {
                return ((int)(this["iLang"]));
            }
            set {
                this["iLang"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strCurDir {
            get {
                return ((string)(this["strCurDir"]));
            }
            set {
                this["strCurDir"] = value;
            }
        }
    }
}
