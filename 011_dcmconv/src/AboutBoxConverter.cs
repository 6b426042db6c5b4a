using System;
using System.Reflection;
using System.Windows.Forms;

namespace dcm_conv
{
	/// <summary>
	/// バージョン情報 (AboutBoxConverter_str の名前と版、アセンブリの会社と著作権)
	/// </summary>
	partial class AboutBoxConverter : Form
	{
		public AboutBoxConverter()
		{
			InitializeComponent();
			this.Text = String.Format( "About {0}", AboutBoxConverter_str.AssemblyTitle );
			this.labelProductName.Text = AboutBoxConverter_str.AssemblyTitle;
			this.labelVersion.Text = AboutBoxConverter_str.AssemblyVersion;
			this.labelCopyright.Text = AssemblyCopyright;
			this.labelCompanyName.Text = Application.CompanyName;
		}

		private static string AssemblyCopyright
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes( typeof( AssemblyCopyrightAttribute ), false );
				if ( attributes.Length == 0 )
				{
					return "";
				}
				return ( ( AssemblyCopyrightAttribute )attributes[0] ).Copyright;
			}
		}
	}
}
