// Stand-in for netDxf's Arc: an ARC entity, its centre and radius in the entity's plane and its
// start and end angles in degrees, counterclockwise.
using System;

namespace netDxf.Entities
{
    public class Arc : EntityObject
    {
        internal Arc()
            : base("ARC")
        {
        }

        internal Vector3 Center { get; set; }

        internal double Radius { get; set; }

        internal double StartAngle { get; set; }

        internal double EndAngle { get; set; }

        /// <summary>
        /// The arc as an open flat polyline of precision vertices, both ends included, at the
        /// centre's elevation, on the arc's layer and in its colour.
        /// </summary>
        public LwPolyline ToPolyline(int precision)
        {
            double start = StartAngle * Math.PI / 180;
            double end = EndAngle * Math.PI / 180;
            if (end <= start)
            {
                end += 2 * Math.PI;
            }
            return Polygon.Flat(this, Center, precision, false,
                angle => new Vector2(Radius * Math.Cos(angle), Radius * Math.Sin(angle)), start, end);
        }
    }

    /// <summary>
    /// Builds the flat polylines of the curved entities from points around their centre.
    /// </summary>
    internal static class Polygon
    {
        internal static LwPolyline Flat(EntityObject entity, Vector3 center, int precision, bool closed,
            Func<double, Vector2> pointAt, double start, double end)
        {
            LwPolyline polyline = new LwPolyline
            {
                Color = entity.Color,
                Layer = entity.Layer,
                IsVisible = entity.IsVisible,
                Elevation = center.Z,
                IsClosed = closed
            };
            int steps = closed ? precision : precision - 1;
            for (int i = 0; i < precision; i++)
            {
                double angle = steps > 0 ? start + (end - start) * i / steps : start;
                Vector2 point = pointAt(angle);
                polyline.Vertexes.Add(new LwPolylineVertex(new Vector2(center.X + point.X, center.Y + point.Y)));
            }
            return polyline;
        }
    }
}
