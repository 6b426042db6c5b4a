using System.IO;

namespace FileSysPrinerix
{
	public static class DirFile
	{
		/// <summary>
		/// Copies a file; with isOverwriteArg an existing destination is replaced.
		/// </summary>
		public static void copyFile( string strSrcArg, string strDstArg, bool isOverwriteArg )
		{
			File.Copy( strSrcArg, strDstArg, isOverwriteArg );
		}
	} // class DirFile
} // namespace FileSysPrinerix
