namespace FileSysPrinerix
{
	/// <summary>
	/// Folder policy stored as a number in the settings (dcm_conv's input, output, option and log
	/// folders all use these numbers).
	/// </summary>
	public enum RegSetInputDirEnum
	{
		Empty = 0,					// empty
		Previous = 1,				// the folder used last time
		Below_ChoseEachTime = 2,	// below the set folder, chosen each time
		Below_That_Lower_Dir = 3,	// below the set folder, lower folders too
		Below_Fixed_Folder = 4,		// the set folder, fixed
	}
} // namespace FileSysPrinerix
