// Stand-in for netDxf's Line: a LINE entity from its start to its end point.
namespace netDxf.Entities
{
    public class Line : EntityObject
    {
        internal Line()
            : base("LINE")
        {
        }

        public Vector3 StartPoint { get; internal set; }

        public Vector3 EndPoint { get; internal set; }
    }
}
