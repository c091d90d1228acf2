/*
 * Immutable keyword plus its top-level argument strings, in the form WktParser.ParseElement
 * produces them.
 */
using System.Diagnostics;

namespace ZalriVia.Geodesy.Wkt
{
	internal readonly struct WktElement
	{
		internal WktElement(string keyword, string[] arguments)
		{
			this.keyword = keyword;
			this.arguments = arguments;
		}

		internal string Keyword()
		{
			return this.keyword;
		}

		/// <summary>
		/// Returns the stored array rather than a copy, so a caller's edits show in every copy of
		/// the element; a default element gives null.
		/// </summary>
		internal string[] Arguments()
		{
			return this.arguments;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string keyword;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string[] arguments;
	}
}
