namespace misc
{
    /// <summary>
    /// This class has the only purpose to avoid "magic strings".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class mics_str
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal mics_str()
        {
        }

        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if( object.ReferenceEquals( resourceMan, null ) )
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager( "misc.mics_str", typeof( mics_str ).Assembly );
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

        internal static string loadCtrlFromStr_NotFound
        {
            get
            {
                return ResourceManager.GetString( "loadCtrlFromStr_NotFound", resourceCulture );
            }
        }
        internal static string loadCtrlFromStr_Redundant
        {
            get
            {
                return ResourceManager.GetString( "loadCtrlFromStr_Redundant", resourceCulture );
            }
        }
        internal static string loadCtrlFromStr_ValInvalidForCombo
        {
            get
            {
                return ResourceManager.GetString( "loadCtrlFromStr_ValInvalidForCombo", resourceCulture );
            }
        }
        internal static string loadCtrlFromStr_ValTooShortForDtPk
        {
            get
            {
                return ResourceManager.GetString( "loadCtrlFromStr_ValTooShortForDtPk", resourceCulture );
            }
        }
        internal static string loadCtrlFromStr_Error
        {
            get
            {
                return ResourceManager.GetString( "loadCtrlFromStr_Error", resourceCulture );
            }
        }
        internal static string _EX_MSG
        {
            get
            {
                return ResourceManager.GetString( "_EX_MSG", resourceCulture );
            }
        }
    }
}
