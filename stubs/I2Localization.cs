// Stand-in for I2 Localization's LocalizationManager (namespace I2.Loc): only the members that the
// project calls. Its table is DATAPATH/Resources/I2Languages.tsv: a header "Term" then one column a
// language, and a line a term.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static List<string> s_languages;
		static Dictionary<string, string[]> s_terms;
		static string s_currentLanguage;

		static void load ()
		{
			if (s_terms != null)
				return;
			s_terms = new Dictionary<string, string[]> ();
			string[] lines = File.ReadAllLines (Path.Combine (Application.dataPath, "Resources", "I2Languages.tsv"));
			s_languages = new List<string> (lines [0].Split ('\t'));
			for (int i = 1; i < lines.Length; i++) {
				string[] row = lines [i].Split ('\t');
				s_terms [row [0]] = row;
			}
			s_currentLanguage = s_languages [1];
		}

		public static string CurrentLanguage {
			get { load (); return s_currentLanguage; }
			set { load (); s_currentLanguage = value; }
		}

		public static bool HasLanguage (string language, bool allowDiscartingRegion, bool initialize)
		{
			load ();
			return s_languages.IndexOf (language) > 0;
		}

		/// <summary>
		/// The term in the current language; null for a term or a language that the table lacks.
		/// </summary>
		public static string GetTermTranslation (string term, bool fixForRTL, int maxLineLengthForRTL)
		{
			load ();
			string[] row;
			int column = s_languages.IndexOf (s_currentLanguage);
			return s_terms.TryGetValue (term, out row) && column > 0 && column < row.Length ? row [column] : null;
		}
	}
}
