namespace dcm_conv
{
	/// <summary>
	/// バージョン情報: the toolkit's About box (ui_prinerix.AboutBox), showing this program's version and
	/// copyright under its name from AboutBoxConverter_str.
	/// </summary>
	class AboutBoxConverter : ui_prinerix.AboutBox
	{
		public AboutBoxConverter()
		{
			Text = Text.Replace( Controls["lblTitle"].Text, AboutBoxConverter_str.AssemblyTitle );
			Controls["lblTitle"].Text = AboutBoxConverter_str.AssemblyTitle;
		}
	}
}
