using System;
using System.Reflection;

namespace tbl_maker
{
    /// <summary>
    /// バージョン情報: the toolkit's About box (ui_prinerix.AboutBox), with this program's texts: the
    /// title and the version line from FormMain_str (_ABOUT, _APP_NAME, _VER), the product alone.
    /// </summary>
    public class AboutBoxTableMaker : ui_prinerix.AboutBox
    {
        public AboutBoxTableMaker()
        {
            Assembly asm = typeof(AboutBoxTableMaker).Assembly;
            AssemblyProductAttribute attProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            Text = FormMain_str._ABOUT;
            Controls["lblTitle"].Text = FormMain_str._APP_NAME;
            Controls["lblProduct"].Text = (null != attProduct) ? attProduct.Product : "";
            Controls["lblVersion"].Text = string.Format(FormMain_str._VER, asm.GetName().Version);
        }
    }
}
