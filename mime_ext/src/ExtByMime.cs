using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace mime_ext
{
	/// <summary>
	/// Recherche des extensions a partir des MIME type
	/// </summary>
	public class ExtByMime
	{
		/// <summary>
		/// Le mime et l'extension associee
		/// </summary>
		static Dictionary<string, string> sm_strExtByMime;
		/// <summary>
		/// Loads the table once on first use; if that fails the field stays null and every public
		/// call retries the load.
		/// </summary>
		static ExtByMime()
		{
			loadMime2Ext();
		}
		/// <summary>
		/// Returns false on success and true on any error, the same convention as the update
		/// method.
		/// </summary>
		public static bool loadMime2Ext()
		{
			try
			{
				string strAppPath = Application.StartupPath + "\\mime2ext.txt";

				StreamReader aStr = new StreamReader(strAppPath);
				
				// Created only after the file opens, so a missing file leaves the field null. An
				// error part way through leaves a partly filled table.
				sm_strExtByMime = new Dictionary<string, string>();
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
							// Keys and values are trimmed and lowercased so lookups can normalise
							// their argument the same way, e.g. " Text/HTML " matches "text/html".
							string strMime = (aTabStr[0].Trim()).ToLower();
							string strExt = (aTabStr[1].Trim()).ToLower();
							// If a MIME type appears twice, the first line wins.
							if (!sm_strExtByMime.ContainsKey(strMime))
							{
								sm_strExtByMime.Add(strMime, strExt);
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
		/// Overwrites the file with one "mime&lt;TAB&gt;ext" line per entry. Comment lines from the
		/// original file are not kept. Returns true on any error, including a table that never
		/// loaded.
		/// </summary>
		public static bool saveMime2Ext()
		{
			try
			{
				string strAppPath = Application.StartupPath + "\\mime2ext.txt";

				StreamWriter aStr = new StreamWriter(strAppPath);

				foreach (string strMime in sm_strExtByMime.Keys)
				{
					aStr.WriteLine(strMime + "\t" + sm_strExtByMime[strMime]);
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
		/// Retourne l'extension associee a  un MIME type
		/// </summary>
		/// <param name="strMimeArg">le MIME type</param>
		/// <returns>l'extension</returns>
		public static string strExtByMime(string strMimeArg)
		{
			if(strMimeArg==null)
			{
				throw new ArgumentNullException("strMimeArg");
			}
			if (sm_strExtByMime == null)
			{
				if (loadMime2Ext())
				{
					return null;
				}
			}
			// Null is returned both for an unknown MIME type and for a failed load.
			string strMimeLC = (strMimeArg.Trim()).ToLower();
			if (!sm_strExtByMime.ContainsKey(strMimeLC))
			{
				return null;
			}
			return sm_strExtByMime[strMimeLC];
		}
		/// <summary>
		/// Retourne la liste des MIME type associe a une extension
		/// </summary>
		/// <param name="strExtArg">l'extension</param>
		/// <returns>la liste des MIME type ou null en cas d'erreur</returns>
		public static List<string> lstStrMimeByExt(string strExtArg)
		{
			if (strExtArg == null)
			{
				throw new ArgumentNullException("strExtArg");
			}
			if (sm_strExtByMime == null)
			{
				if (loadMime2Ext())
				{
					return null;
				}
			}

			// Scans every entry, so an extension shared by several MIME types yields all of them.
			// An unknown extension gives an empty list, while a failed load gives null.
			string strExtLC = (strExtArg.Trim()).ToLower();

			List<string> aLstStrMime = new List<string>();
			foreach (string strMime in sm_strExtByMime.Keys)
			{
				if (strExtLC == sm_strExtByMime[strMime])
				{
					aLstStrMime.Add(strMime);
				}
			}
			return aLstStrMime;
		}
		/// <summary>
		/// Met a jour l'association MIME/extension
		/// </summary>
		/// <param name="strMimeArg">le MIME type</param>
		/// <param name="strExtArg">l'extension</param>
		/// <returns>false si pas d'erreur true sinon</returns>
		public static bool updateExtByMime(string strMimeArg, string strExtArg)
		{
			if (strMimeArg == null)
			{
				throw new ArgumentNullException("strMimeArg");
			}
			if (strExtArg == null)
			{
				throw new ArgumentNullException("strExtArg");
			}
			if (sm_strExtByMime == null)
			{
				if (loadMime2Ext())
				{
					return true;
				}
			}
			string strMimeLC = (strMimeArg.Trim()).ToLower();
			string strExtLC = (strExtArg.Trim()).ToLower();

			// Replaces any existing extension for this MIME type. The change stays in memory until
			// the save method runs.
			if (sm_strExtByMime.ContainsKey(strMimeLC))
			{
				sm_strExtByMime[strMimeLC] = strExtLC;
			}
			else
			{
				sm_strExtByMime.Add(strMimeLC, strExtLC);
			}
			return false;
		}
	}
}
