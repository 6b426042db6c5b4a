/*
 * Maps file extensions to file types and reads, writes and removes their associations under
 * HKEY_CLASSES_ROOT. Each instance adds itself on construction to a shared string-to-instance
 * dictionary and to its file type's extension list. The static constructor builds every known
 * extension, which first triggers the file type and program tables. Instance methods check, set or
 * undo an extension's link to its own type and add or remove a custom shell verb on whatever type
 * it names. The static assoCmenuAll and deleAll apply these to all extensions, and most methods
 * return true on failure with a message.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

// ---------------------------------------------------------
// reg_configurator  .ext
//   拡張子Ext設定クラス
// ---------------------------------------------------------
namespace reg_configurator
{
    /// <summary>
    /// 拡張子Ext設定クラス
    /// </summary>
    public class Ext
    {
        //--------
        // field
        //--------

        /// <summary>
        /// 拡張子文字列。
        /// </summary>
        private string m_strExt;

        /// <summary>
        /// ファイル種別。
        /// </summary>
        private FileType m_ft;

        /// <summary>
        /// 拡張子文字列と拡張子対応表。
        /// </summary>
        public static Dictionary<string, Ext> dicExtByStr;

        //--------
        // const
        //--------
        #region 拡張子要素

        public static Ext extDcm;
        /// <summary>
        /// Public shortcuts to extension instances; those assigned in the static constructor can
        /// also be found by their string through dicExtByStr.
        /// </summary>
        public static Ext extDicom;
        public static Ext extDcmvf;
        public static Ext extDcmvl;
        public static Ext extLog;
        public static Ext extDcmvc;
        public static Ext extDcmva;
        public static Ext extMhd;
        public static Ext extRaw;
        public static Ext extHdr;
        public static Ext extNii;
        public static Ext extImg;
        public static Ext extLjpg;
        public static Ext extLjpeg;
        public static Ext extJpegls;
        public static Ext extJpls;
        public static Ext extJls;
        public static Ext extJp2;
        public static Ext extJ2c;
        public static Ext extJ2k;
        public static Ext extJpf;
        public static Ext extJpx;
        public static Ext extJpm;
        public static Ext extMj2;
        public static Ext extJpeg;
        public static Ext extJpg;
        public static Ext extJpe;
        public static Ext extBmp;
        public static Ext extTif;
        public static Ext extTiff;
        public static Ext extGif;
        public static Ext extPng;
        public static Ext extWlww;
        public static Ext extGamma;
        public static Ext extClut;
        public static Ext extLut;
        public static Ext extCombi;
        public static Ext extDcmci;
        public static Ext extDcmcc;
        public static Ext extDcmcs;
        public static Ext extTbmfl;
        public static Ext extTbmtl;

        #endregion

        //--------
        // ctor
        //--------
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="strExtArg">拡張子文字列。'.'から。</param>
        /// <param name="ftArg">ファイル種別</param>
        public Ext(string strExtArg, FileType ftArg)
        {
            // Both arguments are required because the new instance is at once indexed by its
            // string and appended to its file type's list.
            if (strExtArg == null)
            {
                throw new ArgumentNullException("strExtArg");
            }
            if (ftArg == null)
            {
                throw new ArgumentNullException("ftArg");
            }

            // The string is stored as given, with its leading dot; getExtByStr trims and
            // lowercases what it looks up, so only lowercase keys such as ".dcm" can be found.
            m_strExt = strExtArg;
            m_ft = ftArg;

            // Creates the shared dictionary if it is not there yet, so the Add below always has a
            // table.
            if (dicExtByStr == null)
            {
                dicExtByStr = new Dictionary<string, Ext>();
            }
            // Dictionary.Add throws ArgumentException on a duplicate extension string, so each
            // extension string can be constructed only once, and the exception leaves the
            // constructor.
            dicExtByStr.Add(m_strExt, this);

            // Registers this extension with its file type; that type's list is created in the
            // FileType constructor, so the type must be fully built first.
            ft.lstExt.Add(this);
        }

        #endregion

        //--------
        // prop
        //--------
        #region プロパティ

        /// <summary>
        /// 拡張子文字列。
        /// </summary>
        public string strExt
        {
            get { return m_strExt; }
        }

        /// <summary>
        /// Autorun用ファイル名。
        /// </summary>
        public string strAutoFile
        {
            get
            {
                // Null, or a one-character string such as ".", has nothing after the dot, so no
                // name is produced.
                if (m_strExt == null || m_strExt.Length < 2)
                {
                    return null;
                }

                // Drops the leading dot and lowercases, so ".DCM" gives "dcm_auto_file".
                return m_strExt.Substring(1).ToLower() + "_auto_file";
            }
        }

        /// <summary>
        /// ファイル種別。
        /// </summary>
        public FileType ft
        {
            get { return m_ft; }
        }

        #endregion

        //--------
        // method
        //--------
        #region ファイル関連付け

        /// <summary>
        /// 指定拡張子がレジストリに登録されているか。
        /// </summary>
        /// <param name="isRegOut">登録されていればTRUE。</param>
        /// <param name="isRegOtherOut">別のFtOに登録されていたらTRUE。</param>
        /// <param name="strMsgOut">エラー時のメッセージ。</param>
        /// <returns>エラーならTRUE。</returns>
        public bool isReged(out bool isRegOut, out bool isRegOtherOut, out string strMsgOut)
        {
            // Both flags start false, so a missing extension key or an empty default value reports
            // neither registered nor owned by another type, with no error.
            isRegOut = false;
            isRegOtherOut = false;
            strMsgOut = null;

            try
            {
                string strValDefKey = null;

                // 拡張子.extのデフォルトキーをオープン
                RegistryKey rkExt = Registry.ClassesRoot.OpenSubKey(m_strExt);
                if (rkExt == null)
                {
                    return false;
                }
                // The key's unnamed default value holds the name of the type the extension points
                // to.
                strValDefKey = (string)rkExt.GetValue("");
                rkExt.Close();

                // A match on either the current or the earlier type name counts as registered, so
                // extensions still pointing at an older name are not treated as foreign. Any other
                // non-null name marks the extension as taken by another type.
                if (strValDefKey != null)
                {
                    // PRINERIX.Dicomかどうか
                    if (strValDefKey == m_ft.strName || strValDefKey == m_ft.strNameOld)
                    {
                        isRegOut = true;
                    }
                    // 別のYDT.*かどうか
                    else
                    {
                        isRegOtherOut = true;
                    }
                }
            }
            catch (Exception e)
            {
                // The message carries the method name, the exception text and its stack trace.
                // Returning true signals failure, and the out flags keep their false defaults.
                strMsgOut = "reg_configurator.Ext.isReged()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定拡張子に関連付けされているプログラムが、指定プログラムに対応するために登録されているか。
        /// </summary>
        /// <param name="isRegOut">登録されていればTRUE。</param>
        /// <param name="strMsgOut">エラー時のメッセージ。</param>
        /// <returns>エラーならTRUE。</returns>
        public bool isRegedMenuCon(out bool isRegOut, out string strMsgOut)
        {
            // Registered here means the type named by the extension's default value already has
            // the custom verb under its shell key; that type may belong to another program rather
            // than to this file type.
            isRegOut = false;
            strMsgOut = null;

            try
            {
                // 拡張子のデフォルトキー取得
                RegistryKey rkExt = Registry.ClassesRoot.OpenSubKey(m_strExt);
                if (rkExt == null)
                {
                    return false;
                }
                // If the extension key has no default value, the following lookup receives null
                // and throws, which the catch turns into an error return.
                string strValDefKey = (string)rkExt.GetValue("");
                rkExt.Close();

                // 拡張子のデフォルトキー
                rkExt = Registry.ClassesRoot.OpenSubKey(strValDefKey);
                // A default value naming a type key that does not exist counts as not registered,
                // not as an error.
                if (rkExt == null)
                {
                    return false;
                }

                // Shellにあるか
                rkExt = rkExt.OpenSubKey("shell\\PrinerixOpen");
                if (rkExt == null)
                {
                    return false;
                }
                rkExt.Close();

                // Reached only when the extension key, its type key and the custom verb subkey all
                // exist.
                isRegOut = true;
            }
            catch (Exception e)
            {
                strMsgOut = "reg_configurator.Ext.isRegedMenuCon()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 拡張子をファイル種別ft.に関連付ける。
        /// </summary>
        /// <param name="strMsgOut">エラー時のメッセージ。</param>
        /// <returns>エラーならTRUE。</returns>
        public bool reg(out string strMsgOut)
        {
            // Points the extension at this file type, then writes the file type's own key; both
            // steps must succeed for a false return.
            strMsgOut = null;

            string strOldExtDefKey = null;

            try
            {
                // 古い関連付けのキー取得
                RegistryKey rkExt = Registry.ClassesRoot.OpenSubKey(m_strExt);
                if (rkExt != null)
                {
                    strOldExtDefKey = (string)rkExt.GetValue("");
                    rkExt.Close();
                }
                // The previous default value is kept for backup only when it names some other
                // type. If it is already this type's current or earlier name, it is cleared, so a
                // repeated call does not overwrite an earlier backup with this program's own name.
                if (strOldExtDefKey != null)
                {
                    // PRINERIX.Dicomだったら上書きするので、バックアップやら何やらは不要。
                    if (strOldExtDefKey == m_ft.strName)
                    {
                        strOldExtDefKey = null;
                    }
                    // 旧openキーがあったら、リストアやら何やらは不要。
                    else if (strOldExtDefKey == m_ft.strNameOld)
                    {
                        strOldExtDefKey = null;
                    }
                }

                // 関連付け拡張子キー作成
                RegistryKey rkMExt = Registry.ClassesRoot.CreateSubKey(m_strExt);

                // バックアップキー更新
                if (strOldExtDefKey != null)
                {
                    // Example: if .jpg previously pointed to type X, X is saved in the backup
                    // value so that dele can put it back later.
                    rkMExt.SetValue("PrinerixUninstall", strOldExtDefKey);
                }

                // デフォルトキー更新
                rkMExt.SetValue("", ft.strName);
                rkMExt.Close();
            }
            catch (Exception e)
            {
                strMsgOut = "reg_configurator.Ext.reg()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            // The type key is written after the extension points at it; ft.reg also deletes the
            // key under the type's earlier name, if it has one.
            return ft.reg(out strMsgOut);
        }

        /// <summary>
        /// 拡張子ft.の関連付けから、プログラムに対応させる。
        /// </summary>
        /// <param name="strMsgOut">エラー時のメッセージ。</param>
        /// <returns>エラーならTRUE。</returns>
        public bool regConMenu(out string strMsgOut)
        {
            strMsgOut = null;

            // Without a file type there is no verb text or command to write.
            if (m_ft == null)
            {
                strMsgOut = "reg_configurator.Ext.regConMenu()\nm_ft is NULL.";
                return true;
            }

            try
            {
                // 拡張子キー
                RegistryKey rkExt = Registry.ClassesRoot.OpenSubKey(m_strExt);
                // Unlike the checks, a missing extension key is an error here, because there is no
                // type to attach the verb to.
                if (rkExt == null)
                {
                    strMsgOut = "reg_configurator.Ext.regConMenu()\nRegistry:ClassRoot\\" + m_strExt + " is not found.";
                    return true;
                }
                // The verb goes onto whatever type the extension currently names, which is how
                // assoCmenuAll serves extensions owned by another type. CreateSubKey creates that
                // type key if it is missing.
                string strValDefKey = (string)rkExt.GetValue("");
                rkExt.Close();

                // 拡張子のデフォルトキー
                RegistryKey rkTyp = Registry.ClassesRoot.CreateSubKey(strValDefKey);

                // PRINERIX.hdrキー
                if (ft.strVerb != null)
                {
                    // The verb is written only when the file type has one, which iniVerb sets only
                    // for types with a program. The text comes from the file type and the command
                    // from its program.
                    rkTyp = rkTyp.CreateSubKey("shell\\PrinerixOpen");
                    if (rkTyp == null)
                    {
                        throw new Exception("Cannot open HKEY_CLASSES_ROOT\\" + strValDefKey + "\\shell\\PrinerixOpen");
                    }
                    rkTyp.SetValue("", ft.strVerbDesc);

                    rkTyp = rkTyp.CreateSubKey("command");
                    if (rkTyp == null)
                    {
                        throw new Exception("Cannot open HKEY_CLASSES_ROOT\\" + strValDefKey + "\\shell\\PrinerixOpen\\command");
                    }
                    // The command is the program's strCmdLine, by default its quoted path followed
                    // by %1.
                    rkTyp.SetValue("", ft.app.strCmdLine);
                    rkTyp.Close();
                }
            }
            catch (Exception e)
            {
                strMsgOut = "reg_configurator.Ext.regConMenu()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 拡張子ft.の関連付け解除
        /// </summary>
        /// <param name="strMsgOut">エラー時のメッセージ。</param>
        /// <returns>解除したか、エラーならTRUE。</returns>
        public bool dele(out string strMsgOut)
        {
            // Returns true when the association was removed or an error occurred. A missing key or
            // empty default returns false but still sets a message, and an extension owned by
            // another type returns false and is left untouched.
            strMsgOut = null;

            string strValDefKey = null;
            string strBackupKey = null;

            try
            {
                // 拡張子キー
                RegistryKey rkExt = Registry.ClassesRoot.OpenSubKey(m_strExt);
                if (rkExt == null)
                {
                    strMsgOut = "reg_configurator.Ext.dele()\nExtention " + m_strExt + " is not registered.";
                    return false;
                }
                // Reads both the current target and any backup saved by reg before closing the
                // key.
                strValDefKey = (string)rkExt.GetValue("");
                strBackupKey = (string)rkExt.GetValue("PrinerixUninstall");
                rkExt.Close();

                if (strValDefKey == null)
                {
                    strMsgOut = "reg_configurator.Ext.dele()\nRegistration on extention " + m_strExt + " is not valid.";
                    return false;
                }

                // このファイル種別に関連付けられていたら解除
                if (strValDefKey == m_ft.strName || strValDefKey == m_ft.strNameOld)
                {
                    // With a backup, the earlier target is put back and the backup value removed,
                    // returning the key to its state before reg. Without one there is no earlier
                    // target to restore, so the whole extension key tree is deleted.
                    if (strBackupKey != null)
                    {
                        // バックアップした関連付けに戻す
                        RegistryKey rkMExt = Registry.ClassesRoot.CreateSubKey(m_strExt);
                        rkMExt.SetValue("", strBackupKey);
                        // Passing true makes DeleteValue throw if the backup value is missing,
                        // which the catch reports as an error.
                        rkMExt.DeleteValue("PrinerixUninstall", true);
                        rkMExt.Close();
                    }
                    else
                    {
                        Registry.ClassesRoot.DeleteSubKeyTree(m_strExt);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                strMsgOut = "reg_configurator.Ext.dele()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 拡張子ft.が登録している関連付けを、一握のプログラムに対して解除する。
        /// </summary>
        /// <param name="strMsgOut">エラー時のメッセージ。</param>
        /// <returns>エラーならTRUE。</returns>
        public bool deleConMenu(out string strMsgOut)
        {
            strMsgOut = null;

            // Removes only the custom verb subtree from the type the extension currently names,
            // and leaves the association itself alone.
            if (m_ft == null)
            {
                strMsgOut = "reg_configurator.Ext.deleConMenu()\nm_ft is NULL.";
                return true;
            }

            try
            {
                // 拡張子キー
                RegistryKey rkExt = Registry.ClassesRoot.OpenSubKey(m_strExt);
                if (rkExt == null)
                {
                    strMsgOut = "reg_configurator.Ext.deleConMenu()\nKey: " + m_strExt + " not found.";
                    return true;
                }
                string strValDefKey = (string)rkExt.GetValue("");
                rkExt.Close();

                // 拡張子のデフォルトキー
                RegistryKey rkTyp = Registry.ClassesRoot.OpenSubKey(strValDefKey);
                // The type key is opened only to confirm it exists, so a default value naming no
                // key gives a specific message instead of a generic delete failure.
                if (rkTyp == null)
                {
                    strMsgOut = "reg_configurator.Ext.deleConMenu()\nKey: " + strValDefKey + " not found.";
                    return true;
                }
                rkTyp.Close();

                // 関連付け削除
                Registry.ClassesRoot.DeleteSubKeyTree(strValDefKey + "\\shell\\PrinerixOpen");
            }
            catch (Exception e)
            {
                // DeleteSubKeyTree throws when the verb subtree does not exist, so an extension
                // without the custom verb also ends up here and returns true.
                strMsgOut = "reg_configurator.Ext.deleConMenu()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        #endregion

        //--------
        // static
        //--------
        #region static

        static Ext()
        {
            // Reading FileType.ftDicom on the next line runs the FileType static constructor,
            // which in turn runs App's, so every file type and its extension list exist before any
            // extension is built.
            dicExtByStr = new Dictionary<string, Ext>();

            extDcm = new Ext(".dcm", FileType.ftDicom);

            // Viewer拡張子
            extDcmvf = new Ext(".dcmvf", FileType.ftVwFileDirList);
            extDcmvl = new Ext(".dcmvl", FileType.ftVwLog);
            extLog = new Ext(".log", FileType.ftVwLog);
            extDcmvc = new Ext(".dcmvc", FileType.ftVwCapC);
            extDcmva = new Ext(".dcmva", FileType.ftVwCapA);

            // データ拡張子
            extMhd = new Ext(".mhd", FileType.ftMhd);
            extRaw = new Ext(".raw", FileType.ftRaw);
            extHdr = new Ext(".hdr", FileType.ftAnaHdr);
            extNii = new Ext(".nii", FileType.ftNifti);
            extImg = new Ext(".img", FileType.ftAnaImg);

            // Several extensions can share one file type, and each constructor appends to that
            // type's lstExt, so ftJp2k gets seven entries here.
            extLjpg = new Ext(".ljpg", FileType.ftLess);
            extLjpeg = new Ext(".ljpeg", FileType.ftLess);
            extJpegls = new Ext(".jpegls", FileType.ftLs);
            extJpls = new Ext(".jpls", FileType.ftLs);
            extJls = new Ext(".jls", FileType.ftLs);
            extJp2 = new Ext(".jp2", FileType.ftJp2k);
            extJ2c = new Ext(".j2c", FileType.ftJp2k);
            extJ2k = new Ext(".j2k", FileType.ftJp2k);
            extJpf = new Ext(".jpf", FileType.ftJp2k);
            extJpx = new Ext(".jpx", FileType.ftJp2k);
            extJpm = new Ext(".jpm", FileType.ftJp2k);
            extMj2 = new Ext(".mj2", FileType.ftJp2k);

            extJpeg = new Ext(".jpeg", FileType.ftJpeg);
            extJpg = new Ext(".jpg", FileType.ftJpeg);
            extJpe = new Ext(".jpe", FileType.ftJpeg);
            extBmp = new Ext(".bmp", FileType.ftBitmap);
            extTif = new Ext(".tif", FileType.ftTiff);
            extTiff = new Ext(".tiff", FileType.ftTiff);
            extGif = new Ext(".gif", FileType.ftGif);
            extPng = new Ext(".png", FileType.ftPng);

            // 諸設定拡張子
            extWlww = new Ext(".wlww", FileType.ftWlww);
            extGamma = new Ext(".gamma", FileType.ftGamma);
            extClut = new Ext(".clut", FileType.ftClut);
            extLut = new Ext(".lut", FileType.ftClut);
            extCombi = new Ext(".combi", FileType.ftCombi);

            // Converter拡張子
            extDcmci = new Ext(".dcmci", FileType.ftCnvIn);
            extDcmcc = new Ext(".dcmcc", FileType.ftCnvCnv);
            extDcmcs = new Ext(".dcmcs", FileType.ftCnvScr);

            // Table拡張子
            extTbmfl = new Ext(".tbmfl", FileType.ftTbmFl);
            extTbmtl = new Ext(".tbmtl", FileType.ftTbmTl);
        }

        /// <summary>
        /// 指定拡張子を指す拡張子要素を返す
        /// </summary>
        /// <param name="strExtArg">拡張子「".dcm"」「".jpeg"」など。</param>
        /// <returns>拡張子に合致するExtオブジェクト。NULLもあり得る。</returns>
        public static Ext getExtByStr(string strExtArg)
        {
            // Returns null rather than throwing for a missing table, a null argument or an unknown
            // extension.
            if (dicExtByStr == null)
            {
                return null;
            }
            if (strExtArg == null)
            {
                return null;
            }
            // Normalises the argument to match the lowercase keys: " .JPG " becomes ".jpg", which
            // finds extJpg.
            strExtArg = strExtArg.Trim().ToLower();

            if (dicExtByStr.ContainsKey(strExtArg))
            {
                return dicExtByStr[strExtArg];
            }

            return null;
        }

        /// <summary>
        /// ファイル関連付け修正。
        /// </summary>
        public static void assoCmenuAll()
        {
            string strMsg = null;

            // Repairs every extension in the table; those already pointing at their own type are
            // skipped.
            foreach (Ext ext in dicExtByStr.Values)
            {
                bool isReg = false;
                bool isRegOther = false;
                bool isRegCon = false;

                // Errors from each step are ignored. If isReged fails, both flags stay false and
                // the extension falls through to a full reg.
                ext.isReged(out isReg, out isRegOther, out strMsg);
                if (!isReg)
                {
                    // 別のファイルタイプでopenしてたら、シェルメニュー登録するだけ
                    if (isRegOther)
                    {
                        // When another type owns the extension, only the custom verb is added to
                        // that type, and only if it is not already there; the association itself
                        // is not taken over.
                        ext.isRegedMenuCon(out isRegCon, out strMsg);
                        if (!isRegCon)
                        {
                            ext.regConMenu(out strMsg);
                        }
                    }
                    // そうでもないなら、丸ごと再登録
                    else
                    {
                        // With no key, no default value or a failed check, the extension is
                        // pointed at its own type; no backup is written, since there is no earlier
                        // target.
                        ext.reg(out strMsg);
                    }
                }
            }
        }

        /// <summary>
        /// 全ファイルタイプの関連付けを解除。
        /// </summary>
        public static void deleAll()
        {
            string strMsg = null;

            foreach (Ext ext in dicExtByStr.Values)
            {
                // The verb is removed before the association is undone, because deleConMenu finds
                // its target through the extension's current default value. After dele restores a
                // backup, that value would name the restored type instead.
                ext.deleConMenu(out strMsg);
                ext.dele(out strMsg);
            }

            // Once all extensions are released, each file type in aFtAll has its own key removed,
            // and failures such as a type that was never registered are ignored.
            foreach (FileType ft in FileType.aFtAll)
            {
                ft.dele(out strMsg);
            }
        }

        #endregion
    }
}
