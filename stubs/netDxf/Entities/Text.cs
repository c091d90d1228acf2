// Stand-in for netDxf's Text: a single-line TEXT entity, its insertion point, rotation in
// degrees, height, text style and the text itself.
using netDxf.Tables;

namespace netDxf.Entities
{
    public class Text : EntityObject
    {
        internal Text()
            : base("TEXT")
        {
        }

        public Vector3 Position { get; internal set; }

        public double Rotation { get; internal set; }

        public double Height { get; internal set; }

        public TextStyle Style { get; internal set; }

        public string Value { get; internal set; }
    }
}
