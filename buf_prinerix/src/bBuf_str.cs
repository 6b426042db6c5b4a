namespace buf_prinerix
{
    /// <summary>
    /// This class has the only purpose to avoid "magic strings".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class bBuf_str
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal bBuf_str()
        {
        }

        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if( object.ReferenceEquals( resourceMan, null ) )
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager( "buf_prinerix.bBuf-str", typeof( bBuf_str ).Assembly );
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string reload_abyArg_Len_Invalid
        {
            get
            {
                return ResourceManager.GetString( "reload_abyArg_Len_Invalid", resourceCulture );
            }
        }
    }
}
