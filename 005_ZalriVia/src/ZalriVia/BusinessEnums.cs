/*
 * Declares two enums naming the countries and languages the program can select; no member has an
 * explicit value, so each member's number is its position.
 */
using System.Reflection;
using ZalriVia.Common.Logging;

namespace ZalriVia
{
	[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	public enum AvailableCountrys
	{
		Norway,
		Sweden,
		Holland,
		Germany,
		Spain,
		Belgium,
		Poland,
		UK,
		France,
		/// <summary>
		/// Other is 9, not last, so inserting a member before any existing one would renumber every
		/// member after it.
		/// </summary>
		Other,
		Italia,
		Switzerland,
		Denmark,
		Australia,
		USA,
		Austria,
		Lithuania,
		Finland,
		FaroeIslands,
		Iceland
	}

	[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	public enum AvailableLanguages
	{
		/// <summary>
		/// Norwegian is 0, the default value of AvailableLanguages.
		/// </summary>
		Norwegian,
		English,
		Deutsch,
		Swedish,
		Danish,
		Dutch,
		Suomi,
		Czech,
		Espanol,
		French,
		Italian,
		Russian,
		Turkish,
		Polish,
		Korean,
		Lithuanian
	}
}
