using System;
using System.Reflection;
using System.Windows.Forms;

namespace ui_prinerix
{
    /// <summary>
    /// バージョン情報。Shows the program's title, product, version and copyright, read from the
    /// assembly of the program's own About class (derived from this one); the label texts in the
    /// resources are format strings for them.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Assembly asm = GetType().Assembly;
            AssemblyTitleAttribute attTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyTitleAttribute));
            AssemblyProductAttribute attProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute attCopyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            string strTitle = (null != attTitle) ? attTitle.Title : asm.GetName().Name;
            Text = string.Format(Text, strTitle);
            lblTitle.Text = strTitle;
            lblProduct.Text = string.Format(lblProduct.Text, (null != attProduct) ? attProduct.Product : "");
            lblVersion.Text = string.Format(lblVersion.Text, asm.GetName().Version);
            lblCopyright.Text = (null != attCopyright) ? attCopyright.Copyright : "";
        }
    }
}
