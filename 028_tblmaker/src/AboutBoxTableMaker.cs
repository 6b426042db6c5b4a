using System;
using System.Reflection;
using System.Windows.Forms;

namespace tbl_maker
{
    /// <summary>
    /// バージョン情報。Shows the program name, product, version and copyright; the title and the
    /// version line come from FormMain_str (_ABOUT, _APP_NAME, _VER), the rest from the assembly.
    /// </summary>
    public partial class AboutBoxTableMaker : Form
    {
        public AboutBoxTableMaker()
        {
            InitializeComponent();
            Assembly asm = typeof(AboutBoxTableMaker).Assembly;
            AssemblyProductAttribute attProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute attCopyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            Text = FormMain_str._ABOUT;
            lblTitle.Text = FormMain_str._APP_NAME;
            lblProduct.Text = (null != attProduct) ? attProduct.Product : "";
            lblVersion.Text = string.Format(FormMain_str._VER, asm.GetName().Version);
            lblCopyright.Text = (null != attCopyright) ? attCopyright.Copyright : "";
        }
    }
}
