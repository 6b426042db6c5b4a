/*
 * Keeps an install timestamp and four directory paths in an XML file under the user's local
 * application data folder. Conf's static constructor fixes the file path and records the install
 * time on first run. Each public property reads the whole file into a Settings object through
 * loadFromXml, and each setter changes one field and writes the whole object back through
 * saveAsXml. The directory getters fall back to a subfolder beside the executable when the stored
 * value is empty or names a missing folder. Nothing is cached, so the file is the only shared
 * state and every access reads it again.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using FileSysPrinerix;
using System.Windows.Forms;

namespace common_config
{
    /// <summary>
    /// Holds the serialized shape of the file. XmlSerializer needs the public fields and the
    /// parameterless constructor, and elements missing from the XML keep the defaults set here.
    /// </summary>
    public class Settings
    {
        public DateTime dtInstall;
        public string strDirWlww, strDirGamma;
        public string strDirClut, strDirCombi;

        public Settings()
        {
            // MinValue means the install time was never stored; the static constructor treats any
            // date before 1900 as unset.
            this.dtInstall  = DateTime.MinValue ;
            this.strDirWlww = "" ;
            this.strDirGamma = "" ;
            this.strDirClut  = "" ;
            this.strDirCombi = "" ;
        }
    }

    public static class Conf
    {
        /// <summary>
        /// Full path of the XML file, set once in the static constructor and read by every
        /// property.
        /// </summary>
        private static string sm_strPathSetting;

        //-- public member

        static Conf()
        {
            string strDir;

            // LocalApplicationData is a per-user folder, so each user account gets its own
            // settings file.
            strDir = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ),
                    Application.CompanyName );
            strDir = Path.Combine( strDir, "TELSAVEX DICOM Tools" );

            // Path is CompanyName under LocalApplicationData, then "TELSAVEX DICOM Tools", then
            // common_config.xml; it must be set before the install-date check below reads the
            // file.
            Conf.sm_strPathSetting = Path.Combine( strDir, "common_config.xml" );


            // On first run there is no file, so the getter returns MinValue, which is before
            // 1900-01-01, and the setter stores DateTime.Now. Once the date is written, later runs
            // skip this step.
            if( Conf.dtInstall < new DateTime( 1900, 1, 1 ) )
                Conf.dtInstall = DateTime.Now ;
        }



        //-- private member

        //-- 1.2.3.1  loadFromXml()

        private static Settings loadFromXml( string strPathArg )
        {
            string strErr = null;
            return loadFromXml( strPathArg, out strErr );
        }


        /// <summary>
        /// Returns null in two cases: the file does not exist, or opening or deserializing it
        /// throws. The message is put in strErrOut. The properties in this class ignore the message
        /// and treat null as "no settings yet".
        /// </summary>
        private static Settings loadFromXml( string strPathArg, out string strErrOut )
        {
            if( strPathArg == null )
                throw new ArgumentNullException("strPathArg");

            if( !File.Exists( strPathArg ) )
            {
                strErrOut = "common_config.Conf.loadFromXml():\nFile not found.";
                return null;
            }


            strErrOut = null;
            FileStream stm = null;
            Settings setOut = null;
            try
            {
                XmlSerializer ser = new XmlSerializer( typeof( Settings ) );
                stm = new FileStream( strPathArg, FileMode.Open );
                setOut = (Settings)ser.Deserialize( stm );
                stm.Close();
            }
            catch( System.Exception e )
            {
                strErrOut = "common_config.Conf.loadFromXml(): Error\n"
                    + e.Message + "\n" + e.StackTrace ;
            }
            finally
            {
                // Closes the stream when Deserialize throws. After a successful Close inside try,
                // this second Close has no effect.
                if( stm != null )
                    stm.Close();
            }

            return setOut;
        }



        //-- 1.2.3.2  saveAsXml()

        private static bool saveAsXml( Settings setArg, string strPathArg )
        {
            string strErr = null;
            return saveAsXml( setArg, strPathArg, out strErr );
        }


        /// <summary>
        /// Note the inverted result: true means the write failed and false means it succeeded. The
        /// properties in this class ignore it.
        /// </summary>
        private static bool saveAsXml( Settings setArg, string strPathArg, out string strErrOut )
        {
            // Setup Check
            if( setArg == null )
                throw new ArgumentNullException("setArg");
            if( strPathArg == null )
                throw new ArgumentNullException("strPathArg");


            // CreateDirectory builds every missing parent folder, so the first save creates the
            // whole folder chain.
            string strDirWork = Path.GetDirectoryName( strPathArg );
            if( !Directory.Exists( strDirWork ) )
                Directory.CreateDirectory( strDirWork );


            strErrOut = null;
            FileStream stm = null;
            try
            {
                XmlSerializer ser = new XmlSerializer( typeof( Settings ) );
                // FileMode.Create truncates an existing file, so shorter XML leaves no old
                // trailing bytes behind.
                stm = new FileStream( strPathArg, FileMode.Create );
                ser.Serialize( stm, setArg );
                stm.Close();
            }
            catch( System.Exception e )
            {
                strErrOut = "Error at saveAsXml()\n" + e.Message + "\n" + e.StackTrace ;
                return true;
            }
            finally
            {
                if( stm != null )
                    stm.Close();
            }

            return false;
        }



        //-- 1.2.4  dtInstall

        public static DateTime dtInstall
        {
            get
            {
                // Returns MinValue when the file is missing or cannot be read.
                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );
                if( set0 != null )
                    return set0.dtInstall;
                else
                    return DateTime.MinValue;
            }
            set
            {
                DateTime dtWork = value;
                // Reads, changes and writes back so the four directory fields are kept. If the
                // file is missing or fails to parse, a fresh Settings is saved, and the directory
                // fields are written as empty strings.
                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );
                if( set0 == null )
                    set0 = new Settings() ;

                set0.dtInstall = dtWork ;
                Conf.saveAsXml( set0, Conf.sm_strPathSetting );
            }
        }



        //-- 1.2.5  strDirWlww,  strDirWlwwDef

        public static string strDirWlwwDef
        {
            get
            {
				// The default is built from the executable's location and is not checked for
				// existence.
				return MyPath.strPathDirFromFile( Application.ExecutablePath )
                    + "\\wlww" ;
            }
        }

        public static string strDirWlww
        {
            get
            { 
                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );

                string strDirRet = (set0 != null)? set0.strDirWlww : "" ;
                // Example: a stored "" or a stored folder that has since been deleted both give
                // strDirWlwwDef. The stored value itself stays unchanged in the file.
                if( strDirRet.Length < 1 || !Directory.Exists( strDirRet ) )
                    strDirRet = Conf.strDirWlwwDef ;

                return strDirRet ;
            }
            set
            {
                string strDirWork = value;
                // Assigning null or "" stores an empty element, which makes the getter return the
                // default again.
                if( strDirWork == null )
                    strDirWork = "" ;

                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );
                if( set0 == null )
                    set0 = new Settings() ;

                // Only this field changes; the other values loaded from the file are saved back as
                // they were.
                set0.strDirWlww = strDirWork ;
                Conf.saveAsXml( set0, Conf.sm_strPathSetting );
            }
        }



        //-- 1.2.5  strDirGamma,  strDirGammaDef

        public static string strDirGammaDef
        {
            get
            {
                return MyPath.strPathDirFromFile( Application.ExecutablePath )
                    + "\\gamma" ;
            }
        }

        public static string strDirGamma
        {
            get
            {
                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );

                    string strDirRet = (set0 != null)? set0.strDirGamma : "" ;
                    // The same fallback applies to the gamma folder: an empty or missing folder
                    // gives strDirGammaDef.
                    if( strDirRet.Length < 1 || !Directory.Exists( strDirRet ) )
                        strDirRet = Conf.strDirGammaDef ;

                    return strDirRet ;
            }
            set
            {
                string strDirWork = value;
                // A null value is saved as "", so reading it back gives the default gamma folder.
                if( strDirWork == null )
                    strDirWork = "" ;

                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );
                if( set0 == null )
                    set0 = new Settings() ;

                set0.strDirGamma = strDirWork ;
                Conf.saveAsXml( set0, Conf.sm_strPathSetting );
            }
        }



        //-- 1.2.5  strDirClut

        public static string strDirClutDef
        {
            get
            {
                // Built like the other defaults, with the subfolder name clut.
                return MyPath.strPathDirFromFile( Application.ExecutablePath )
                    + "\\clut" ;
            }
        }

        public static string strDirClut
        {
            get
            {
                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );

                    string strDirRet = (set0 != null)? set0.strDirClut: "" ;
                    // If the file is absent, set0 is null, the value is "", and the clut default
                    // is returned.
                    if( strDirRet.Length < 1 || !Directory.Exists( strDirRet ) )
                        strDirRet = Conf.strDirClutDef ;

                    return strDirRet ;
            }
            set
            {
                string strDirWork = value;
                if( strDirWork == null )
                    strDirWork = "" ;

                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );
                // A missing or unreadable file is replaced by a new Settings that holds only this
                // clut value and the defaults.
                if( set0 == null )
                    set0 = new Settings();

                set0.strDirClut = strDirWork ;
                Conf.saveAsXml( set0, Conf.sm_strPathSetting );
            }
        }


        //-- 1.2.5  strDirCombi

        public static string strDirCombiDef
        {
            get
            {
                // Built like the other defaults, with the subfolder name combi.
                return MyPath.strPathDirFromFile( Application.ExecutablePath )
                    + "\\combi" ;
            }
        }

        public static string strDirCombi
        {
            get
            {
                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );

                string strDirRet = (set0 != null)? set0.strDirCombi: "" ;
                // Directory.Exists is checked on every read, so a folder deleted after it was
                // stored falls back to the combi default on the next read.
                if( strDirRet.Length < 1 || !Directory.Exists( strDirRet ) )
                    strDirRet = Conf.strDirCombiDef ;

                return strDirRet ;
            }
            set
            {
                string strDirWork = value;
                if( strDirWork == null )
                    strDirWork = "" ;

                Settings set0 = Conf.loadFromXml( Conf.sm_strPathSetting );
                if( set0 == null )
                    set0 = new Settings();

                set0.strDirCombi = strDirWork ;
                // Overwrites the whole file, so a write from another process between the load
                // above and this save is lost.
                Conf.saveAsXml( set0, Conf.sm_strPathSetting );
            }
        }
    }
}
