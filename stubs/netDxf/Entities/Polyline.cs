// Stand-in for netDxf's Polyline: a 3D polyline (a POLYLINE entity with its VERTEX entities),
// each vertex with its own height.
using System.Collections.Generic;

namespace netDxf.Entities
{
    public class Polyline : EntityObject
    {
        internal Polyline()
            : base("POLYLINE")
        {
            Vertexes = new List<PolylineVertex>();
        }

        public List<PolylineVertex> Vertexes { get; private set; }

        public bool IsClosed { get; internal set; }
    }

    public class PolylineVertex
    {
        internal PolylineVertex(Vector3 position)
        {
            Position = position;
        }

        public Vector3 Position { get; private set; }
    }
}
