/*
 * Stores per-user options on top of ApplicationSettingsBase. Every property reads and writes the
 * base indexer under its own name, and the base class turns each DefaultSettingValue string into
 * the property's type when the user has no saved value. All callers share one synchronized
 * instance through Default. The values form groups: first-run data and counters, language and
 * window or preview appearance, four path groups each made of a mode number plus two strings,
 * output format choices, and a long run of flags. Assigned values stay in memory only until Save
 * is called on the instance.
 */
namespace dcm_conv.Properties {
    
    /// <summary>
    /// dcm_conv の利用者設定 (FormMain と FormSetting が読み書きする値)。
    /// dtInstall の既定値は 1900 年より前: 初回起動の目印 (FormMain のコンストラクタ)。
    /// i*Setting は FileSysPrinerix.RegSetInputDirEnum の番号 (FormSetting が保存)。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized. The
        /// wrapper is created once, when the class is first used, and Default always hands out that
        /// same object, so a value set from one form is seen by another.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope lets the value be changed at run time and saved per Windows user;
        /// application-scoped settings are read-only at run time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1753-01-01")]
        public System.DateTime dtInstall {
            get {
                // The indexer returns object. With no saved value it yields the default text
                // already parsed into a DateTime, so this unboxing cast never sees the raw string.
                return ((System.DateTime)(this["dtInstall"]));
            }
            set {
                // Setting through the indexer raises SettingChanging, which a handler can cancel,
                // and then PropertyChanged. Nothing is written to disk at this point.
                this["dtInstall"] = value;
            }
        }
        
        /// <summary>
        /// Starts at 0 on a new profile. No member of this class changes it, so it changes only
        /// where other code assigns it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iNumInstall {
            get {
                return ((int)(this["iNumInstall"]));
            }
            set {
                this["iNumInstall"] = value;
            }
        }
        
        /// <summary>
        /// Another counter that defaults to 0, and like iNumInstall it is changed only by outside
        /// assignment.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iNumAppIns {
            get {
                return ((int)(this["iNumAppIns"]));
            }
            set {
                this["iNumAppIns"] = value;
            }
        }
        
        /// <summary>
        /// Holds a LANG_OPT number, and the default 0 is LANG_OPT.DEFAULT. The int cast accepts any
        /// stored integer, so a value beyond JA (2) is not rejected here.
        /// </summary>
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
        
        /// <summary>
        /// The Point type converter parses "0, 0" into X 0 and Y 0, the origin of screen
        /// coordinates.
        /// </summary>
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
        
        /// <summary>
        /// The Font type converter parses this text as family Arial, size 12 in pixel units, bold
        /// style.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 12px, style=Bold")]
        public global::System.Drawing.Font fontPrev {
            get {
                return ((global::System.Drawing.Font)(this["fontPrev"]));
            }
            set {
                this["fontPrev"] = value;
            }
        }
        
        /// <summary>
        /// The colour is parsed by name into the known colour Yellow. Color is a value type, so
        /// each read gives the caller its own copy.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color colPrev {
            get {
                return ((global::System.Drawing.Color)(this["colPrev"]));
            }
            set {
                this["colPrev"] = value;
            }
        }
        
        /// <summary>
        /// Opens the input-folder group: this mode number, strInputDirSetting and strInputDirPrev.
        /// Cast it to IDIR_SETTING to compare. The default 0 means whichever member
        /// RegSetInputDirEnum gives the value 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iInputSetting {
            get {
                return ((int)(this["iInputSetting"]));
            }
            set {
                this["iInputSetting"] = value;
            }
        }
        
        /// <summary>
        /// An empty DefaultSettingValue yields an empty string rather than null when nothing is
        /// saved, and the same holds for every string setting in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strInputDirSetting {
            get {
                return ((string)(this["strInputDirSetting"]));
            }
            set {
                this["strInputDirSetting"] = value;
            }
        }
        
        /// <summary>
        /// This is the third input-folder value, kept as a separate setting so that writing it
        /// leaves strInputDirSetting unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strInputDirPrev {
            get {
                return ((string)(this["strInputDirPrev"]));
            }
            set {
                this["strInputDirPrev"] = value;
            }
        }
        
        /// <summary>
        /// The output-folder group uses the same three-part layout as the input group and is read
        /// as ODIR_SETTING. Both enums copy RegSetInputDirEnum, so one number means the same mode
        /// for input and output.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iOutputSetting {
            get {
                return ((int)(this["iOutputSetting"]));
            }
            set {
                this["iOutputSetting"] = value;
            }
        }
        
        /// <summary>
        /// The folder text for the output group; it pairs with iOutputSetting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOutputDirSetting {
            get {
                return ((string)(this["strOutputDirSetting"]));
            }
            set {
                this["strOutputDirSetting"] = value;
            }
        }
        
        /// <summary>
        /// The second output-folder string, stored independently of strOutputDirSetting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOutputDirPrev {
            get {
                return ((string)(this["strOutputDirPrev"]));
            }
            set {
                this["strOutputDirPrev"] = value;
            }
        }
        
        /// <summary>
        /// The script-file group mode, read as OPTFILE_SETTING. The two strings after it are file
        /// paths rather than folder paths.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iOptSetting {
            get {
                return ((int)(this["iOptSetting"]));
            }
            set {
                this["iOptSetting"] = value;
            }
        }
        
        /// <summary>
        /// The script file path text for the mode in iOptSetting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOptFileSetting {
            get {
                return ((string)(this["strOptFileSetting"]));
            }
            set {
                this["strOptFileSetting"] = value;
            }
        }
        
        /// <summary>
        /// The second script-file string, stored independently of strOptFileSetting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOptFilePrev {
            get {
                return ((string)(this["strOptFilePrev"]));
            }
            set {
                this["strOptFilePrev"] = value;
            }
        }
        
        /// <summary>
        /// The log-file group mode, read as LOGFILE_SETTING, with the same codes as the other three
        /// path groups.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iLogSetting {
            get {
                return ((int)(this["iLogSetting"]));
            }
            set {
                this["iLogSetting"] = value;
            }
        }
        
        /// <summary>
        /// The log file path text for the mode in iLogSetting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strLogFileSetting {
            get {
                return ((string)(this["strLogFileSetting"]));
            }
            set {
                this["strLogFileSetting"] = value;
            }
        }
        
        /// <summary>
        /// The second log-file string, stored independently of strLogFileSetting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strLogFilePrev {
            get {
                return ((string)(this["strLogFilePrev"]));
            }
            set {
                this["strLogFilePrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False. Boolean parsing of the default text ignores case, so "False" and
        /// "false" give the same result.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isReqLog {
            get {
                return ((bool)(this["isReqLog"]));
            }
            set {
                this["isReqLog"] = value;
            }
        }
        
        /// <summary>
        /// The property name is also the key the saved value is stored under. Renaming the
        /// property, even to fix its spelling, would leave existing saved values unread and return
        /// the default instead.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strHassedPwd {
            get {
                return ((string)(this["strHassedPwd"]));
            }
            set {
                this["strHassedPwd"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False, so a fresh profile starts with this option off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isCopyNonDicomPrev {
            get {
                return ((bool)(this["isCopyNonDicomPrev"]));
            }
            set {
                this["isCopyNonDicomPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True, unlike isConvFmtDcm, isSaveImg and isSaveXml below, which all start as
        /// False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isSaveDcm {
            get {
                return ((bool)(this["isSaveDcm"]));
            }
            set {
                this["isSaveDcm"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False; its setting is kept apart from iFmtDcm, which holds a value even
        /// while this flag is off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isConvFmtDcm {
            get {
                return ((bool)(this["isConvFmtDcm"]));
            }
            set {
                this["isConvFmtDcm"] = value;
            }
        }
        
        /// <summary>
        /// A plain int with default 0, and nothing in this class limits its range.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iFmtDcm {
            get {
                return ((int)(this["iFmtDcm"]));
            }
            set {
                this["iFmtDcm"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False; it is a separate Boolean that no other setting here depends on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isPreambleAssure {
            get {
                return ((bool)(this["isPreambleAssure"]));
            }
            set {
                this["isPreambleAssure"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False, while iFmtImg below keeps its own value either way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isSaveImg {
            get {
                return ((bool)(this["isSaveImg"]));
            }
            set {
                this["isSaveImg"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to 2 rather than 0, unlike the other int settings here, and its range is not
        /// checked in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int iFmtImg {
            get {
                return ((int)(this["iFmtImg"]));
            }
            set {
                this["iFmtImg"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False. decWl and decWw below are separate settings and keep their values
        /// whatever this flag holds.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isWlwwSpecify {
            get {
                return ((bool)(this["isWlwwSpecify"]));
            }
            set {
                this["isWlwwSpecify"] = value;
            }
        }
        
        /// <summary>
        /// Stored as decimal, so the text "128" parses exactly with no floating-point rounding.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public decimal decWl {
            get {
                // The base class has already converted the default text to decimal, so this
                // exact-type unboxing succeeds.
                return ((decimal)(this["decWl"]));
            }
            set {
                this["decWl"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to 256, twice the default of decWl, but this class enforces no relation between
        /// the two.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("256")]
        public decimal decWw {
            get {
                return ((decimal)(this["decWw"]));
            }
            set {
                this["decWw"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False; like the other output flags it changes only when assigned and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isSaveXml {
            get {
                return ((bool)(this["isSaveXml"]));
            }
            set {
                this["isSaveXml"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isOptFilePrev {
            get {
                return ((bool)(this["isOptFilePrev"]));
            }
            set {
                this["isOptFilePrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False, independent of isOptFilePrev above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isOptDlgPrev {
            get {
                return ((bool)(this["isOptDlgPrev"]));
            }
            set {
                this["isOptDlgPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isInvEndianPrev {
            get {
                return ((bool)(this["isInvEndianPrev"]));
            }
            set {
                this["isInvEndianPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False; it is read together with strOutputPathPrev, which holds a path
        /// string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isOutputPathPrev {
            get {
                return ((bool)(this["isOutputPathPrev"]));
            }
            set {
                this["isOutputPathPrev"] = value;
            }
        }
        
        /// <summary>
        /// Empty by default until a path is assigned and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strOutputPathPrev {
            get {
                return ((string)(this["strOutputPathPrev"]));
            }
            set {
                this["strOutputPathPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True, the first in a run of five flags that start as True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isExtPrev {
            get {
                return ((bool)(this["isExtPrev"]));
            }
            set {
                this["isExtPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isOutputOverPrev {
            get {
                return ((bool)(this["isOutputOverPrev"]));
            }
            set {
                this["isOutputOverPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isStudyPrev {
            get {
                return ((bool)(this["isStudyPrev"]));
            }
            set {
                this["isStudyPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isPtNamePrev {
            get {
                return ((bool)(this["isPtNamePrev"]));
            }
            set {
                this["isPtNamePrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True, the last of the run; the patient flags after it start as False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool isPtIdPrev {
            get {
                return ((bool)(this["isPtIdPrev"]));
            }
            set {
                this["isPtIdPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isPtBirthPrev {
            get {
                return ((bool)(this["isPtBirthPrev"]));
            }
            set {
                this["isPtBirthPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isPtSexPrev {
            get {
                return ((bool)(this["isPtSexPrev"]));
            }
            set {
                this["isPtSexPrev"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isPtAgePrev {
            get {
                return ((bool)(this["isPtAgePrev"]));
            }
            set {
                this["isPtAgePrev"] = value;
            }
        }
        
        /// <summary>
        /// The last flag, defaulting to False. As with every setting here, the default applies only
        /// until a value is assigned and saved for the user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isPtWeightPrev {
            get {
                return ((bool)(this["isPtWeightPrev"]));
            }
            set {
                this["isPtWeightPrev"] = value;
            }
        }
    }
}
