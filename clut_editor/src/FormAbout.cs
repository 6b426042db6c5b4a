namespace clut_editor
{
    /// <summary>
    /// バージョン情報: the toolkit's About box (ui_prinerix.AboutBox), showing this program's title,
    /// product, version and copyright.
    /// </summary>
    public class FormAbout : ui_prinerix.AboutBox
    {
    }
}
