namespace misc
{
    /// <summary>
    /// This class has the only purpose to avoid "magic strings".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class KvLineList_str
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal KvLineList_str()
        {
        }

        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if( object.ReferenceEquals( resourceMan, null ) )
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager( "misc.KvLineList_str", typeof( KvLineList_str ).Assembly );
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

        internal static string loadFile_FileOpenError
        {
            get
            {
                return ResourceManager.GetString( "loadFile_FileOpenError", resourceCulture );
            }
        }
        internal static string loadFile_FileReadError
        {
            get
            {
                return ResourceManager.GetString( "loadFile_FileReadError", resourceCulture );
            }
        }
        internal static string loadFile_FileEmpty
        {
            get
            {
                return ResourceManager.GetString( "loadFile_FileEmpty", resourceCulture );
            }
        }
        internal static string loadFile_FileLine1NotMatch
        {
            get
            {
                return ResourceManager.GetString( "loadFile_FileLine1NotMatch", resourceCulture );
            }
        }
        internal static string _FILE
        {
            get
            {
                return ResourceManager.GetString( "_FILE", resourceCulture );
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
