namespace folder_renamer
{
    /// <summary>
    /// バージョン情報: the toolkit's About box (ui_prinerix.AboutBox), showing this program's title,
    /// product, version and copyright.
    /// </summary>
    public class AboutBoxRenamer : ui_prinerix.AboutBox
    {
    }
}
