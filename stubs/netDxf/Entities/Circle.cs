// Stand-in for netDxf's Circle: a CIRCLE entity, its centre and radius in the entity's plane.
using System;

namespace netDxf.Entities
{
    public class Circle : EntityObject
    {
        internal Circle()
            : base("CIRCLE")
        {
        }

        internal Vector3 Center { get; set; }

        internal double Radius { get; set; }

        /// <summary>
        /// The circle as a closed flat polyline of precision vertices, the first at angle zero, at
        /// the centre's elevation, on the circle's layer and in its colour.
        /// </summary>
        public LwPolyline ToPolyline(int precision)
        {
            return Polygon.Flat(this, Center, precision, true,
                angle => new Vector2(Radius * Math.Cos(angle), Radius * Math.Sin(angle)), 0, 2 * Math.PI);
        }
    }
}
