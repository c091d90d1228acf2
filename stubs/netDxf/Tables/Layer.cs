// Stand-in for netDxf's Layer: a named layer of the drawing's LAYER table and its colour.
namespace netDxf.Tables
{
    public class Layer
    {
        internal Layer(string name, AciColor color)
        {
            Name = name;
            Color = color;
        }

        public string Name { get; private set; }

        public AciColor Color { get; private set; }
    }
}
