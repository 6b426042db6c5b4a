namespace pacs_client
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class FormMain_str
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal FormMain_str()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("pacs_client.FormMain_str", typeof(FormMain_str).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string _ACCN
        {
            get { return ResourceManager.GetString("_ACCN", resourceCulture); }
        }

        internal static string _BODYPART
        {
            get { return ResourceManager.GetString("_BODYPART", resourceCulture); }
        }

        internal static string _MOD
        {
            get { return ResourceManager.GetString("_MOD", resourceCulture); }
        }

        internal static string _OR
        {
            get { return ResourceManager.GetString("_OR", resourceCulture); }
        }

        internal static string _PATH
        {
            get { return ResourceManager.GetString("_PATH", resourceCulture); }
        }

        internal static string _PTID
        {
            get { return ResourceManager.GetString("_PTID", resourceCulture); }
        }

        internal static string _PTNAME
        {
            get { return ResourceManager.GetString("_PTNAME", resourceCulture); }
        }

        internal static string _REQUIRED
        {
            get { return ResourceManager.GetString("_REQUIRED", resourceCulture); }
        }

        internal static string _STDA
        {
            get { return ResourceManager.GetString("_STDA", resourceCulture); }
        }

        internal static string _STDT
        {
            get { return ResourceManager.GetString("_STDT", resourceCulture); }
        }

        internal static string cmBLang_SelectedIndexChanged_Msg
        {
            get { return ResourceManager.GetString("cmBLang_SelectedIndexChanged_Msg", resourceCulture); }
        }

        internal static string search_accnEmpty
        {
            get { return ResourceManager.GetString("search_accnEmpty", resourceCulture); }
        }

        internal static string search_idEmpty
        {
            get { return ResourceManager.GetString("search_idEmpty", resourceCulture); }
        }

        internal static string search_loaded
        {
            get { return ResourceManager.GetString("search_loaded", resourceCulture); }
        }

        internal static string search_loading
        {
            get { return ResourceManager.GetString("search_loading", resourceCulture); }
        }

        internal static string search_scanning
        {
            get { return ResourceManager.GetString("search_scanning", resourceCulture); }
        }

        internal static string search_settingFirst
        {
            get { return ResourceManager.GetString("search_settingFirst", resourceCulture); }
        }
    }
}
