using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace mime_ext
{
	/// <summary>
	/// Donne le MIME type a partir de l'extension
	/// </summary>
	public class MimeByExt
	{
		/// <summary>
		/// Le MIME type associe a une extension
		/// </summary>
		static Dictionary<string, string> sm_strMimeByExt;
		/// <summary>
		/// Loads the table once on first use; if that fails the field stays null and every public
		/// call retries the load.
		/// </summary>
		static MimeByExt()
		{
			loadExt2Mime();
		}
		/// <summary>
		/// Returns false on success and true on any error, the same convention as the update
		/// method.
		/// </summary>
		public static bool loadExt2Mime()
		{
			try
			{
				string strAppPath = Application.StartupPath + "\\ext2mime.txt";

				StreamReader aStr = new StreamReader(strAppPath);

				// Created only after the file opens, so a missing file leaves the field null. An
				// error part way through leaves a partly filled table.
				sm_strMimeByExt = new Dictionary<string, string>();
				char[] aTabChar = { '\t' };
				string strLine;
				while ((strLine = aStr.ReadLine()) != null)
				{
					// Empty lines and lines starting with "#" are skipped. Columns after the
					// second are ignored.
					if (strLine.Length >= 1 && !strLine.StartsWith("#"))
					{
						string[] aTabStr = strLine.Split(aTabChar);
						if (aTabStr.Length >= 2)
						{
							// The first column is the key and is looked up as an extension, the
							// second is the value. Both are trimmed and lowercased.
							string strMime = (aTabStr[0].Trim()).ToLower();
							string strExt = (aTabStr[1].Trim()).ToLower();
							// If a key appears twice, the first line wins.
							if (!sm_strMimeByExt.ContainsKey(strMime))
							{
								sm_strMimeByExt.Add(strMime, strExt);
							}
						}
					}
				}
				aStr.Close();
				aStr.Dispose();
			}
			catch
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Overwrites the file with one "key&lt;TAB&gt;value" line per entry. Comment lines from
		/// the original file are not kept. Returns true on any error, including a table that never
		/// loaded.
		/// </summary>
		public static bool saveExt2Mime()
		{
			try
			{
				string strAppPath = Application.StartupPath + "\\ext2mime.txt";

				StreamWriter aStr = new StreamWriter(strAppPath);

				foreach (string strMime in sm_strMimeByExt.Keys)
				{
					aStr.WriteLine(strMime + "\t" + sm_strMimeByExt[strMime]);
				}
				aStr.Flush();
				aStr.Close();
				aStr.Dispose();
			}
			catch
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Retourne le MIME type associe a une extension
		/// </summary>
		/// <param name="strExtArg">l'extension</param>
		/// <returns>le MIME type ou null en cas d'erreur</returns>
		public static string strMimeByExt(string strExtArg)
		{
			if (strExtArg == null)
			{
				throw new ArgumentNullException("strExtArg");
			}
			if (sm_strMimeByExt == null)
			{
				if (loadExt2Mime())
				{
					return null;
				}
			}
			// Null is returned both for an unknown extension and for a failed load.
			string strExtLC = (strExtArg.Trim()).ToLower();
			if (!sm_strMimeByExt.ContainsKey(strExtLC))
			{
				return null;
			}
			return sm_strMimeByExt[strExtLC];
		}
		/// <summary>
		/// Retourne la liste des extensionss associe a un MIME
		/// </summary>
		/// <param name="strMimeArg">le MIME</param>
		/// <returns>la liste des extensions ou null en cas d'erreur</returns>
		public static List<string> lstStrExtByMime(string strMimeArg)
		{
			if (strMimeArg == null)
			{
				throw new ArgumentNullException("strMimeArg");
			}
			if (sm_strMimeByExt == null)
			{
				if (loadExt2Mime())
				{
					return null;
				}
			}

			// Scans every entry, so a MIME type shared by several extensions yields all of them.
			// No match gives an empty list, while a failed load gives null.
			string strMimeLC = (strMimeArg.Trim()).ToLower();

			List<string> aLstStrExt = new List<string>();
			foreach (string strExt in sm_strMimeByExt.Keys)
			{
				if (strMimeLC == sm_strMimeByExt[strExt])
				{
					aLstStrExt.Add(strExt);
				}
			}
			return aLstStrExt;
		}
		/// <summary>
		/// Met a jour l'association MIME/extension
		/// </summary>
		/// <param name="strExtArg">l'extension</param>
		/// <param name="strMimeArg">le MIME</param>
		/// <returns>false si pas d'erreur true sinon</returns>
		public static bool updateMimeByExt(string strExtArg, string strMimeArg)
		{
			if (strExtArg == null)
			{
				throw new ArgumentNullException("strExtArg");
			}
			if (strMimeArg == null)
			{
				throw new ArgumentNullException("strMimeArg");
			}
			if (sm_strMimeByExt == null)
			{
				if (loadExt2Mime())
				{
					return true;
				}
			}
			string strExtLC = (strExtArg.Trim()).ToLower();
			string strMimeLC = (strMimeArg.Trim()).ToLower();

			// Replaces any existing MIME type for this extension. The change stays in memory until
			// the save method runs.
			if (sm_strMimeByExt.ContainsKey(strExtLC))
			{
				sm_strMimeByExt[strExtLC] = strMimeLC;
			}
			else
			{
				sm_strMimeByExt.Add(strExtLC, strMimeLC);
			}
			return false;
		}
	}
}
