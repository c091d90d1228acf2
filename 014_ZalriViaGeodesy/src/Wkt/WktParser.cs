/*
 * Parses WKT text in stages. SplitElements strips unquoted whitespace and ';' runs and cuts the
 * text into top-level bracketed elements. ParseElement splits one element into an upper-cased
 * keyword and its top-level comma-separated arguments, and Parse keeps elements with known
 * keywords as tokens. ParseIdentifiers reuses ParseElement on an element's arguments. Quotes are
 * tracked at every stage, so brackets and separators inside them are ignored.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Geodesy.Wkt
{
	internal static class WktParser
	{
		public static IList<IToken> Parse(string text)
		{
			List<IToken> list = new List<IToken>();
			foreach (string elementText in SplitElements(text))
			{
				WktElement element = ParseElement(elementText);
				string keyword = element.Keyword();
				// Keywords arrive upper-cased from ParseElement, and elements that match none of
				// the checks are dropped without error.
				if (keyword == d.gk(-88279412))
				{
					list.Add(new CompoundCrsToken(element));
				}
				else if (keyword == d.gk(-88321609))
				{
					list.Add(new EllipsoidToken(element));
				}
				else if (keyword == d.gk(-88279303) || keyword == d.gk(-88324828))
				{
					list.Add(new ProjectedCrsToken(element));
				}
			}
			return list;
		}

		internal static IList<IdentifierToken> ParseIdentifiers(WktElement element, int minimumIndex)
		{
			List<IdentifierToken> list = new List<IdentifierToken>();
			// With fewer than minimumIndex + 1 arguments the list stays empty; for example, a
			// minimumIndex of 2 needs three arguments.
			if (element.Arguments().Length < minimumIndex + 1)
			{
				return list;
			}
			int num = 1;
			while (num < element.Arguments().Length)
			{
				WktElement child = ParseElement(element.Arguments()[num]);
				if (child.Keyword() == d.gk(-88308843))
				{
					list.Add(new IdentifierToken(child));
				}
				num++;
			}
			return list;
		}

		internal static WktElement ParseElement(string text)
		{
			int open = text.IndexOf('[');
			if (open < 0)
			{
				return default(WktElement);
			}
			// Example: UNIT["metre",1] gives the keyword UNIT and the arguments "metre" (quotes
			// kept) and 1.
			string keyword = text.Substring(0, open).ToUpperInvariant();
			List<string> arguments = new List<string>();
			bool quoted = false;
			int start = open + 1;
			// Depth 1 stands for the opening bracket, and commas split arguments only at that
			// depth; '(' and ')' nest like square brackets.
			int depth = 1;
			for (int i = start; i < text.Length; i++)
			{
				switch (text[i])
				{
					case '"':
						if (quoted && text[i + 1] == '"')
						{
							i++;
							break;
						}
						quoted = !quoted;
						break;
					case '(':
					case '[':
						if (!quoted)
						{
							depth++;
						}
						break;
					case ')':
					case ']':
						if (!quoted)
						{
							depth--;
						}
						break;
					case ',':
						if (!quoted && depth <= 1)
						{
							arguments.Add(text.Substring(start, i - start));
							start = i + 1;
						}
						break;
				}
			}
			if (quoted || depth > 0)
			{
				throw new FormatException();
			}
			// The last argument runs up to the closing bracket, so the text's final character is
			// dropped.
			arguments.Add(text.Substring(start, text.Length - start - 1));
			return new WktElement(keyword, arguments.ToArray());
		}

		private static IEnumerable<string> SplitElements(string text)
		{
			List<string> list = new List<string>();
			bool quoted = false;
			int start = 0;
			int i = 0;
			int depth = 0;
			do
			{
				switch (text[i])
				{
					case '"':
						if (quoted && i + 1 < text.Length && text[i + 1] == '"')
						{
							i++;
							break;
						}
						quoted = !quoted;
						break;
					case ';':
						if (!quoted)
						{
							int end = text.IndexOf(d.gk(-88289145), i, StringComparison.Ordinal);
							if (end > 0)
							{
								// Deletes from the ';' through the first two characters of the
								// next match of the d.gk value; nothing is removed when no match
								// follows.
								text = text.Remove(i, end + 2 - i);
							}
						}
						break;
					case '\t':
					case '\n':
					case '\r':
					case ' ':
						if (!quoted)
						{
							text = text.Remove(i, 1);
							// continue jumps to the loop test without i++, so the character
							// shifted into position i is examined next.
							continue;
						}
						break;
					case '[':
						if (!quoted)
						{
							depth++;
						}
						break;
					case ']':
						if (!quoted)
						{
							depth--;
							if (depth == 0)
							{
								list.Add(text.Substring(start, i + 1 - start));
								while (text.Length > i && text[i] == ']')
								{
									i++;
								}
								// start lands one past the character after the bracket, which
								// skips one separator: A[x],B[y] yields A[x] and B[y].
								start = i + 1;
							}
						}
						break;
				}
				i++;
			}
			while (i < text.Length);
			return list.ToArray();
		}
	}
}
