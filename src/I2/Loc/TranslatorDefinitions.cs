/*
 * Declares localization enums, a plain translation request record, and two single-method
 * interfaces that raise or lower a float value by an amount.
 */
using System;
using I2.Loc;

namespace I2.Loc
{
	public enum eSpreadsheetUpdateMode { None, Replace, Merge, AddNewTerms };
	/// <summary>
	/// AutoTranslated_All is 255, every bit of the byte set, so it includes both lower flags, 1 and
	/// 2.
	/// </summary>
	public enum TranslationFlag : byte { AutoTranslated_Normal = 1, AutoTranslated_Touch = 2, AutoTranslated_All = 255 };

	public enum eTermType { Text, Font, Texture, AudioClip, GameObject, Sprite, Material, Object };

	public struct TranslationRequest
	{
		public string Term, Text, LanguageCode;
		public string[] TargetLanguagesCode;
		public string[] Results;
	}
}

namespace ProgressBar.Utils
{
	public interface IIncrementable
	{
		void IncrementValue(float inc);
	}

	public interface IDecrementable
	{
		void DecrementValue(float dec);
	}
}
