// Stand-in for netDxf's EntityObject: what every entity of a DXF drawing has, its type name (as
// the file names it, such as LINE), colour, layer and visibility.
using netDxf.Tables;

namespace netDxf.Entities
{
    public abstract class EntityObject
    {
        protected EntityObject(string codeName)
        {
            CodeName = codeName;
        }

        public string CodeName { get; private set; }

        public AciColor Color { get; internal set; }

        public Layer Layer { get; internal set; }

        /// <summary>
        /// False when the file marks the entity invisible (group 60 set to 1).
        /// </summary>
        public bool IsVisible { get; internal set; }
    }
}
