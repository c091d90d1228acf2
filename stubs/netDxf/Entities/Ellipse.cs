// Stand-in for netDxf's Ellipse: an ELLIPSE entity, its centre, the end of its major axis seen
// from the centre, the minor to major ratio, and the start and end parameters in radians (0 and
// 2 pi for a full ellipse). The ellipse is taken to lie in a plane of constant height.
using System;

namespace netDxf.Entities
{
    public class Ellipse : EntityObject
    {
        internal Ellipse()
            : base("ELLIPSE")
        {
        }

        internal Vector3 Center { get; set; }

        internal Vector3 MajorAxisEnd { get; set; }

        internal double Ratio { get; set; }

        internal double StartParameter { get; set; }

        internal double EndParameter { get; set; }

        /// <summary>
        /// The ellipse as a flat polyline of precision vertices at the centre's elevation: closed
        /// for a full ellipse, otherwise open with both ends included.
        /// </summary>
        public LwPolyline ToPolyline(int precision)
        {
            double start = StartParameter;
            double end = EndParameter;
            if (end <= start)
            {
                end += 2 * Math.PI;
            }
            bool full = Math.Abs(end - start - 2 * Math.PI) < 1e-9;
            Vector3 major = MajorAxisEnd;
            // The minor axis is the major one turned a quarter counterclockwise, times the ratio.
            return Polygon.Flat(this, Center, precision, full,
                parameter => new Vector2(
                    major.X * Math.Cos(parameter) - major.Y * Ratio * Math.Sin(parameter),
                    major.Y * Math.Cos(parameter) + major.X * Ratio * Math.Sin(parameter)),
                start, end);
        }
    }
}
