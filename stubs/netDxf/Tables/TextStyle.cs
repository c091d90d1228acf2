// Stand-in for netDxf's TextStyle: a text style of the drawing's STYLE table, named by texts and
// naming the font file they are written in.
using System.IO;

namespace netDxf.Tables
{
    public class TextStyle
    {
        private readonly string fontFile;

        internal TextStyle(string name, string fontFile)
        {
            Name = name;
            this.fontFile = fontFile;
        }

        internal string Name { get; private set; }

        /// <summary>
        /// The font file without folder and extension, such as "arial" for "arial.ttf".
        /// </summary>
        public string FontNameWithoutExtension
        {
            get { return Path.GetFileNameWithoutExtension(fontFile); }
        }
    }
}
