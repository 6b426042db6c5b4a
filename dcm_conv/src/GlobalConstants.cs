/*
 * Defines the numeric codes that the saved settings use. LANG_OPT covers the language choice, and
 * five enums copy every member value from RegSetInputDirEnum. Because all five share the same
 * numbers, a value from any one of them converts to another by a cast through int, with no
 * remapping table. The four per-path enums cover the input folder, output folder, script file and
 * log file, so each matching int in Settings can be read back as its own enum type.
 */
using FileSysPrinerix;

namespace dcm_conv
{
	//------------------------------------------------------
	/// 言語 (cmBLang の並び: 既定, English, 日本語)
	//------------------------------------------------------
	public enum LANG_OPT
	{
		/// <summary>
		/// This is zero so that the default of 0 for iLang in Settings reads as DEFAULT when a
		/// profile has no saved language.
		/// </summary>
		DEFAULT = 0,
		EN = 1,
		JA = 2,
	}

	//------------------------------------------------------
	/// 入力フォルダの決め方 (FormSetting が RegSetInputDirEnum の番号で iInputSetting に保存)
	/// PARENTSPC: 指定フォルダから毎回選ぶ, INSIDESPC: 指定フォルダの下に限る, FIXEDSPC: 指定フォルダに固定
	//------------------------------------------------------
	public enum IDIR_SETTING
	{
		/// <summary>
		/// Each value is whatever RegSetInputDirEnum assigns, so renumbering that enum changes what
		/// already saved iInputSetting values mean.
		/// </summary>
		EMPTY     = ( int )RegSetInputDirEnum.Empty,
		PREV      = ( int )RegSetInputDirEnum.Previous,
		PARENTSPC = ( int )RegSetInputDirEnum.Below_ChoseEachTime,
		INSIDESPC = ( int )RegSetInputDirEnum.Below_That_Lower_Dir,
		FIXEDSPC  = ( int )RegSetInputDirEnum.Below_Fixed_Folder,
	}

	//------------------------------------------------------
	/// 出力フォルダの決め方 (iOutputSetting)
	//------------------------------------------------------
	public enum ODIR_SETTING
	{
		EMPTY     = ( int )RegSetInputDirEnum.Empty,
		PREV      = ( int )RegSetInputDirEnum.Previous,
		PARENTSPC = ( int )RegSetInputDirEnum.Below_ChoseEachTime,
		INSIDESPC = ( int )RegSetInputDirEnum.Below_That_Lower_Dir,
		FIXEDSPC  = ( int )RegSetInputDirEnum.Below_Fixed_Folder,
	}

	//------------------------------------------------------
	/// スクリプトファイルの決め方 (iOptSetting)
	//------------------------------------------------------
	public enum OPTFILE_SETTING
	{
		EMPTY     = ( int )RegSetInputDirEnum.Empty,
		PREV      = ( int )RegSetInputDirEnum.Previous,
		PARENTSPC = ( int )RegSetInputDirEnum.Below_ChoseEachTime,
		INSIDESPC = ( int )RegSetInputDirEnum.Below_That_Lower_Dir,
		FIXEDSPC  = ( int )RegSetInputDirEnum.Below_Fixed_Folder,
	}

	//------------------------------------------------------
	/// ログファイルの決め方 (iLogSetting)
	//------------------------------------------------------
	public enum LOGFILE_SETTING
	{
		EMPTY     = ( int )RegSetInputDirEnum.Empty,
		PREV      = ( int )RegSetInputDirEnum.Previous,
		PARENTSPC = ( int )RegSetInputDirEnum.Below_ChoseEachTime,
		INSIDESPC = ( int )RegSetInputDirEnum.Below_That_Lower_Dir,
		FIXEDSPC  = ( int )RegSetInputDirEnum.Below_Fixed_Folder,
	}

	/// <summary>
	/// Holds E_HowToSetPath, a further copy of the same codes, so a value from any of the four
	/// setting enums casts straight to it.
	/// </summary>
	public static class GlobalConstants
	{
		//------------------------------------------------------
		/// パス指定の方法 (同じ番号)。E_Forbid: 固定なので選び直し禁止
		//------------------------------------------------------
		public enum E_HowToSetPath
		{
			E_Empty          = ( int )RegSetInputDirEnum.Empty,
			E_Previous       = ( int )RegSetInputDirEnum.Previous,
			E_ChooseEachTime = ( int )RegSetInputDirEnum.Below_ChoseEachTime,
			E_Below          = ( int )RegSetInputDirEnum.Below_That_Lower_Dir,
			E_Forbid         = ( int )RegSetInputDirEnum.Below_Fixed_Folder,
		}
	}
}
