// Stand-in for netDxf's MText: a multiline MTEXT entity, its insertion point, rotation in degrees,
// height, text style and the text with its formatting codes.
using System;
using System.Text;
using netDxf.Tables;

namespace netDxf.Entities
{
    public class MText : EntityObject
    {
        internal MText()
            : base("MTEXT")
        {
        }

        public Vector3 Position { get; internal set; }

        public double Rotation { get; internal set; }

        public double Height { get; internal set; }

        public TextStyle Style { get; internal set; }

        internal string Value { get; set; }

        /// <summary>
        /// The text without its formatting codes: \P and \X break the line, \~ is a space, \\, \{
        /// and \} stand for the character, braces group, and the other codes (\f...; \H...; \C...;
        /// \L, \O, \S...; and the like) are dropped, except the stacked text of \S, which is kept
        /// with its / between the parts.
        /// </summary>
        public string PlainText()
        {
            string value = Value ?? string.Empty;
            StringBuilder plain = new StringBuilder();
            int i = 0;
            while (i < value.Length)
            {
                char c = value[i];
                if (c == '{' || c == '}')
                {
                    i++;
                    continue;
                }
                if (c != '\\' || i + 1 >= value.Length)
                {
                    plain.Append(c);
                    i++;
                    continue;
                }

                char code = value[i + 1];
                i += 2;
                switch (code)
                {
                    case 'P':
                    case 'X':
                        plain.Append(Environment.NewLine);
                        break;
                    case '~':
                        plain.Append(' ');
                        break;
                    case '\\':
                    case '{':
                    case '}':
                        plain.Append(code);
                        break;
                    case 'S':
                        int end = value.IndexOf(';', i);
                        if (end < 0)
                        {
                            end = value.Length;
                        }
                        plain.Append(value.Substring(i, end - i).Replace('^', '/').Replace('#', '/'));
                        i = Math.Min(end + 1, value.Length);
                        break;
                    case 'L':
                    case 'l':
                    case 'O':
                    case 'o':
                    case 'K':
                    case 'k':
                        break;
                    default:
                        int semicolon = value.IndexOf(';', i);
                        i = semicolon < 0 ? value.Length : semicolon + 1;
                        break;
                }
            }
            return plain.ToString();
        }
    }
}
