namespace dcm_conv {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集し、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormMain_str {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormMain_str() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dcm_conv.FormMain-str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup の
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
        
        internal static string _CONV_MANUAL {
            get {
                return ResourceManager.GetString("_CONV_MANUAL", resourceCulture);
            }
        }
        
        internal static string _CONV_NAME {
            get {
                return ResourceManager.GetString("_CONV_NAME", resourceCulture);
            }
        }
        
        internal static string _DIR {
            get {
                return ResourceManager.GetString("_DIR", resourceCulture);
            }
        }
        
        internal static string _ERR_BEGIN {
            get {
                return ResourceManager.GetString("_ERR_BEGIN", resourceCulture);
            }
        }
        
        internal static string _ERR_END {
            get {
                return ResourceManager.GetString("_ERR_END", resourceCulture);
            }
        }
        
        internal static string _EX_MSG {
            get {
                return ResourceManager.GetString("_EX_MSG", resourceCulture);
            }
        }
        
        internal static string _FILE {
            get {
                return ResourceManager.GetString("_FILE", resourceCulture);
            }
        }
        
        internal static string _FILE1 {
            get {
                return ResourceManager.GetString("_FILE1", resourceCulture);
            }
        }
        
        internal static string _FILE2 {
            get {
                return ResourceManager.GetString("_FILE2", resourceCulture);
            }
        }
        
        internal static string _FILTER_ALL {
            get {
                return ResourceManager.GetString("_FILTER_ALL", resourceCulture);
            }
        }
        
        internal static string _FILTER_BMP {
            get {
                return ResourceManager.GetString("_FILTER_BMP", resourceCulture);
            }
        }
        
        internal static string _FILTER_DCMCC {
            get {
                return ResourceManager.GetString("_FILTER_DCMCC", resourceCulture);
            }
        }
        
        internal static string _FILTER_DCMCI {
            get {
                return ResourceManager.GetString("_FILTER_DCMCI", resourceCulture);
            }
        }
        
        internal static string _FILTER_DCMCO {
            get {
                return ResourceManager.GetString("_FILTER_DCMCO", resourceCulture);
            }
        }
        
        internal static string _FILTER_EMF {
            get {
                return ResourceManager.GetString("_FILTER_EMF", resourceCulture);
            }
        }
        
        internal static string _FILTER_EXIF {
            get {
                return ResourceManager.GetString("_FILTER_EXIF", resourceCulture);
            }
        }
        
        internal static string _FILTER_GIF {
            get {
                return ResourceManager.GetString("_FILTER_GIF", resourceCulture);
            }
        }
        
        internal static string _FILTER_ICON {
            get {
                return ResourceManager.GetString("_FILTER_ICON", resourceCulture);
            }
        }
        
        internal static string _FILTER_JPEG {
            get {
                return ResourceManager.GetString("_FILTER_JPEG", resourceCulture);
            }
        }
        
        internal static string _FILTER_MBMP {
            get {
                return ResourceManager.GetString("_FILTER_MBMP", resourceCulture);
            }
        }
        
        internal static string _FILTER_PNG {
            get {
                return ResourceManager.GetString("_FILTER_PNG", resourceCulture);
            }
        }
        
        internal static string _FILTER_TIFF {
            get {
                return ResourceManager.GetString("_FILTER_TIFF", resourceCulture);
            }
        }
        
        internal static string _FILTER_WMF {
            get {
                return ResourceManager.GetString("_FILTER_WMF", resourceCulture);
            }
        }
        
        internal static string _IMG_FORMAT {
            get {
                return ResourceManager.GetString("_IMG_FORMAT", resourceCulture);
            }
        }
        
        internal static string _LINE {
            get {
                return ResourceManager.GetString("_LINE", resourceCulture);
            }
        }
        
        internal static string _NotAllowed {
            get {
                return ResourceManager.GetString("_NotAllowed", resourceCulture);
            }
        }
        
        internal static string _PROG_ERR {
            get {
                return ResourceManager.GetString("_PROG_ERR", resourceCulture);
            }
        }
        
        internal static string _TAG_DATA {
            get {
                return ResourceManager.GetString("_TAG_DATA", resourceCulture);
            }
        }
        
        internal static string addFile_AlreadyInTheList {
            get {
                return ResourceManager.GetString("addFile_AlreadyInTheList", resourceCulture);
            }
        }
        
        internal static string addFile_Error {
            get {
                return ResourceManager.GetString("addFile_Error", resourceCulture);
            }
        }
        
        internal static string addFile_NotExist {
            get {
                return ResourceManager.GetString("addFile_NotExist", resourceCulture);
            }
        }
        
        internal static string addFile_OutOfDir {
            get {
                return ResourceManager.GetString("addFile_OutOfDir", resourceCulture);
            }
        }
        
        internal static string addFilesFromDir_Error {
            get {
                return ResourceManager.GetString("addFilesFromDir_Error", resourceCulture);
            }
        }
        
        internal static string btnAddDir_Click_AddFilesAsk {
            get {
                return ResourceManager.GetString("btnAddDir_Click_AddFilesAsk", resourceCulture);
            }
        }
        
        internal static string btnConvAll_Click_Aborted {
            get {
                return ResourceManager.GetString("btnConvAll_Click_Aborted", resourceCulture);
            }
        }
        
        internal static string btnConvAll_Click_ConvFailedAsk {
            get {
                return ResourceManager.GetString("btnConvAll_Click_ConvFailedAsk", resourceCulture);
            }
        }
        
        internal static string btnConvAll_Click_Finished {
            get {
                return ResourceManager.GetString("btnConvAll_Click_Finished", resourceCulture);
            }
        }
        
        internal static string btnConvAll_Click_OpenError {
            get {
                return ResourceManager.GetString("btnConvAll_Click_OpenError", resourceCulture);
            }
        }
        
        internal static string btnDelAll_Click_Ask {
            get {
                return ResourceManager.GetString("btnDelAll_Click_Ask", resourceCulture);
            }
        }
        
        internal static string btnILoad_Click_InvalidFile {
            get {
                return ResourceManager.GetString("btnILoad_Click_InvalidFile", resourceCulture);
            }
        }
        
        internal static string btnInputDir_Click_ClearAsk {
            get {
                return ResourceManager.GetString("btnInputDir_Click_ClearAsk", resourceCulture);
            }
        }
        
        internal static string btnInputDir_Click_Desc {
            get {
                return ResourceManager.GetString("btnInputDir_Click_Desc", resourceCulture);
            }
        }
        
        internal static string btnOutputDir_Click_Desc {
            get {
                return ResourceManager.GetString("btnOutputDir_Click_Desc", resourceCulture);
            }
        }
        
        internal static string btnSave_Click_FileNotLoaded {
            get {
                return ResourceManager.GetString("btnSave_Click_FileNotLoaded", resourceCulture);
            }
        }
        
        internal static string btnSave_Click_Finished {
            get {
                return ResourceManager.GetString("btnSave_Click_Finished", resourceCulture);
            }
        }
        
        internal static string btnSetting_Click_Ask {
            get {
                return ResourceManager.GetString("btnSetting_Click_Ask", resourceCulture);
            }
        }
        
        internal static string btnShowHeader_Click_Failed {
            get {
                return ResourceManager.GetString("btnShowHeader_Click_Failed", resourceCulture);
            }
        }
        
        internal static string changeCurFile_Error {
            get {
                return ResourceManager.GetString("changeCurFile_Error", resourceCulture);
            }
        }
        
        internal static string checkDate_EndStart {
            get {
                return ResourceManager.GetString("checkDate_EndStart", resourceCulture);
            }
        }
        
        internal static string checkDate_InterpretError {
            get {
                return ResourceManager.GetString("checkDate_InterpretError", resourceCulture);
            }
        }
        
        internal static string checkDcmFileForm_DfNull {
            get {
                return ResourceManager.GetString("checkDcmFileForm_DfNull", resourceCulture);
            }
        }
        
        internal static string checkListNotEmpty_Empty {
            get {
                return ResourceManager.GetString("checkListNotEmpty_Empty", resourceCulture);
            }
        }
        
        internal static string checkListSelected_NotSelected {
            get {
                return ResourceManager.GetString("checkListSelected_NotSelected", resourceCulture);
            }
        }
        
        internal static string cmBLang_SelectedIndexChanged_Msg {
            get {
                return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture);
            }
        }
        
        internal static string commander_AddedNoSuchFileOrDir {
            get {
                return ResourceManager.GetString("commander_AddedNoSuchFileOrDir", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_ConfirmOverwrite {
            get {
                return ResourceManager.GetString("convCopyDcm_ConfirmOverwrite", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_ConfirmOverwriteAgain {
            get {
                return ResourceManager.GetString("convCopyDcm_ConfirmOverwriteAgain", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_ConvDcmImgFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_ConvDcmImgFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_ConvImgFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_ConvImgFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_DateError {
            get {
                return ResourceManager.GetString("convCopyDcm_DateError", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_delePrivateFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_delePrivateFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_invEndianFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_invEndianFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_NoDcmCopyError {
            get {
                return ResourceManager.GetString("convCopyDcm_NoDcmCopyError", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_SaveDcmError {
            get {
                return ResourceManager.GetString("convCopyDcm_SaveDcmError", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_SaveDcmFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_SaveDcmFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_ScriptFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_ScriptFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_SrcReadFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_SrcReadFailed", resourceCulture);
            }
        }
        
        internal static string convCopyDcm_writeDataFailed {
            get {
                return ResourceManager.GetString("convCopyDcm_writeDataFailed", resourceCulture);
            }
        }
        
        internal static string emptifyGrp0010_getFailed {
            get {
                return ResourceManager.GetString("emptifyGrp0010_getFailed", resourceCulture);
            }
        }
        
        internal static string emptifyGrp0012_getFailed {
            get {
                return ResourceManager.GetString("emptifyGrp0012_getFailed", resourceCulture);
            }
        }
        
        internal static string FormMain_FileNotRead {
            get {
                return ResourceManager.GetString("FormMain_FileNotRead", resourceCulture);
            }
        }
        
        internal static string FormMdi_DragDrop_Failed {
            get {
                return ResourceManager.GetString("FormMdi_DragDrop_Failed", resourceCulture);
            }
        }
        
        internal static string loadDcm_Empy {
            get {
                return ResourceManager.GetString("loadDcm_Empy", resourceCulture);
            }
        }
        
        internal static string loadDcm_LoadDcmFailed {
            get {
                return ResourceManager.GetString("loadDcm_LoadDcmFailed", resourceCulture);
            }
        }
        
        internal static string loadScript_LoadFailed {
            get {
                return ResourceManager.GetString("loadScript_LoadFailed", resourceCulture);
            }
        }
        
        internal static string overwriteTag_Failed {
            get {
                return ResourceManager.GetString("overwriteTag_Failed", resourceCulture);
            }
        }
        
        internal static string prepairForm_Error {
            get {
                return ResourceManager.GetString("prepairForm_Error", resourceCulture);
            }
        }
        
        internal static string reCalcImg_SrcReadFailed {
            get {
                return ResourceManager.GetString("reCalcImg_SrcReadFailed", resourceCulture);
            }
        }
        
        internal static string updateIDir_Empty {
            get {
                return ResourceManager.GetString("updateIDir_Empty", resourceCulture);
            }
        }
        
        internal static string updateIDir_NotExist {
            get {
                return ResourceManager.GetString("updateIDir_NotExist", resourceCulture);
            }
        }
        
        internal static string updateIDir_NotSameDir {
            get {
                return ResourceManager.GetString("updateIDir_NotSameDir", resourceCulture);
            }
        }
        
        internal static string updateIDir_NotSubDir {
            get {
                return ResourceManager.GetString("updateIDir_NotSubDir", resourceCulture);
            }
        }
        
        internal static string updateLogFile_Empty {
            get {
                return ResourceManager.GetString("updateLogFile_Empty", resourceCulture);
            }
        }
        
        internal static string updateLogFile_IsDir {
            get {
                return ResourceManager.GetString("updateLogFile_IsDir", resourceCulture);
            }
        }
        
        internal static string updateLogFile_NotInSubDir {
            get {
                return ResourceManager.GetString("updateLogFile_NotInSubDir", resourceCulture);
            }
        }
        
        internal static string updateLogFile_NotSameFile {
            get {
                return ResourceManager.GetString("updateLogFile_NotSameFile", resourceCulture);
            }
        }
        
        internal static string updateODir_Empty {
            get {
                return ResourceManager.GetString("updateODir_Empty", resourceCulture);
            }
        }
        
        internal static string updateODir_NotSameDir {
            get {
                return ResourceManager.GetString("updateODir_NotSameDir", resourceCulture);
            }
        }
        
        internal static string updateODir_NotSubDir {
            get {
                return ResourceManager.GetString("updateODir_NotSubDir", resourceCulture);
            }
        }
        
        internal static string updateOptFile_Empty {
            get {
                return ResourceManager.GetString("updateOptFile_Empty", resourceCulture);
            }
        }
        
        internal static string updateOptFile_IsDir {
            get {
                return ResourceManager.GetString("updateOptFile_IsDir", resourceCulture);
            }
        }
        
        internal static string updateOptFile_NotExist {
            get {
                return ResourceManager.GetString("updateOptFile_NotExist", resourceCulture);
            }
        }
        
        internal static string updateOptFile_NotInSubDir {
            get {
                return ResourceManager.GetString("updateOptFile_NotInSubDir", resourceCulture);
            }
        }
        
        internal static string updateOptFile_NotSameFile {
            get {
                return ResourceManager.GetString("updateOptFile_NotSameFile", resourceCulture);
            }
        }
    }
}
