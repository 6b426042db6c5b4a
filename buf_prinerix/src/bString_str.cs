namespace buf_prinerix
{
    /// <summary>
    /// This class has the only purpose to avoid "magic strings".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class bString_str
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal bString_str()
        {
        }

        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if( object.ReferenceEquals( resourceMan, null ) )
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager( "buf_prinerix.bString-str", typeof( bString_str ).Assembly );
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

        internal static string readToStringToInt_readToStringFailed
        {
            get
            {
                return ResourceManager.GetString( "readToStringToInt_readToStringFailed", resourceCulture );
            }
        }
        internal static string readToStringToInt_ToInt32Error
        {
            get
            {
                return ResourceManager.GetString( "readToStringToInt_ToInt32Error", resourceCulture );
            }
        }
        internal static string readToStringToDouble_readToStringFailed
        {
            get
            {
                return ResourceManager.GetString( "readToStringToDouble_readToStringFailed", resourceCulture );
            }
        }
        internal static string readToStringToDouble_ToDoubleError
        {
            get
            {
                return ResourceManager.GetString( "readToStringToDouble_ToDoubleError", resourceCulture );
            }
        }
        internal static string readToStringToSizeF_StringFormatInvalid
        {
            get
            {
                return ResourceManager.GetString( "readToStringToSizeF_StringFormatInvalid", resourceCulture );
            }
        }
        internal static string readToStringToADouble_readToStringFailed
        {
            get
            {
                return ResourceManager.GetString( "readToStringToADouble_readToStringFailed", resourceCulture );
            }
        }
        internal static string readToStringToADouble_ToDoubleError
        {
            get
            {
                return ResourceManager.GetString( "readToStringToADouble_ToDoubleError", resourceCulture );
            }
        }
        internal static string readToStringToADouble_StringFormatInvalid
        {
            get
            {
                return ResourceManager.GetString( "readToStringToADouble_StringFormatInvalid", resourceCulture );
            }
        }
        internal static string writeFromFileStream_Error
        {
            get
            {
                return ResourceManager.GetString( "writeFromFileStream_Error", resourceCulture );
            }
        }
        internal static string readToFileStream_Error
        {
            get
            {
                return ResourceManager.GetString( "readToFileStream_Error", resourceCulture );
            }
        }
        internal static string selfCheck_m_abyDataNull
        {
            get
            {
                return ResourceManager.GetString( "selfCheck_m_abyDataNull", resourceCulture );
            }
        }
        internal static string selfCheck_m_iLen
        {
            get
            {
                return ResourceManager.GetString( "selfCheck_m_iLen", resourceCulture );
            }
        }
        internal static string selfCheck_m_iLenTooLong
        {
            get
            {
                return ResourceManager.GetString( "selfCheck_m_iLenTooLong", resourceCulture );
            }
        }
        internal static string selfCheck_m_iStart
        {
            get
            {
                return ResourceManager.GetString( "selfCheck_m_iStart", resourceCulture );
            }
        }
        internal static string invEndian_iLenNotMultiple
        {
            get
            {
                return ResourceManager.GetString( "invEndian_iLenNotMultiple", resourceCulture );
            }
        }

        internal static string _FILE
        {
            get
            {
                return ResourceManager.GetString( "_FILE", resourceCulture );
            }
        }
        internal static string _STRING
        {
            get
            {
                return ResourceManager.GetString( "_STRING", resourceCulture );
            }
        }
        internal static string _EX_MSG
        {
            get
            {
                return ResourceManager.GetString( "_EX_MSG", resourceCulture );
            }
        }
        internal static string iStartArg_OutOfRange
        {
            get
            {
                return ResourceManager.GetString( "iStartArg_OutOfRange", resourceCulture );
            }
        }
        internal static string iLenArg_OutOfRange
        {
            get
            {
                return ResourceManager.GetString( "iLenArg_OutOfRange", resourceCulture );
            }
        }
        internal static string iOffsetArg_OutOfRange
        {
            get
            {
                return ResourceManager.GetString( "iOffsetArg_OutOfRange", resourceCulture );
            }
        }
        internal static string abyArg_TooShort
        {
            get
            {
                return ResourceManager.GetString( "abyArg_TooShort", resourceCulture );
            }
        }
        internal static string m_iLen_TooShort
        {
            get
            {
                return ResourceManager.GetString( "m_iLen_TooShort", resourceCulture );
            }
        }
        internal static string strDataArg_TooShort
        {
            get
            {
                return ResourceManager.GetString( "strDataArg_TooShort", resourceCulture );
            }
        }
        internal static string bstrArg_TooShort
        {
            get
            {
                return ResourceManager.GetString( "bstrArg_TooShort", resourceCulture );
            }
        }
    }
}
