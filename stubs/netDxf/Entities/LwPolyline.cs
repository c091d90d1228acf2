// Stand-in for netDxf's LwPolyline: a flat polyline (LWPOLYLINE, or a 2D POLYLINE) whose vertices
// lie in the entity's plane at one elevation; a vertex's bulge (the tangent of a quarter of the
// included angle, positive counterclockwise) turns the segment to the next vertex into an arc.
using System;
using System.Collections.Generic;

namespace netDxf.Entities
{
    public class LwPolyline : EntityObject
    {
        internal LwPolyline()
            : base("LWPOLYLINE")
        {
            Vertexes = new List<LwPolylineVertex>();
        }

        public List<LwPolylineVertex> Vertexes { get; private set; }

        public double Elevation { get; internal set; }

        public bool IsClosed { get; internal set; }

        /// <summary>
        /// The vertices with every bulged segment replaced by straight pieces: precision pieces
        /// per arc; a bulge whose size is at most bulgeThreshold counts as straight; a point
        /// closer than weldThreshold to the one before it is left out. A closed polyline's last
        /// segment, back to the first vertex, is included without repeating the first vertex.
        /// </summary>
        public IList<Vector2> PoligonalVertexes(int precision, double weldThreshold, double bulgeThreshold)
        {
            List<Vector2> points = new List<Vector2>();
            int segments = IsClosed ? Vertexes.Count : Vertexes.Count - 1;
            for (int i = 0; i < Vertexes.Count; i++)
            {
                AddWelded(points, Vertexes[i].Position, weldThreshold);
                if (i >= segments)
                {
                    continue;
                }

                double bulge = Vertexes[i].Bulge;
                if (Math.Abs(bulge) <= bulgeThreshold || precision < 2)
                {
                    continue;
                }
                Vector2 start = Vertexes[i].Position;
                Vector2 end = Vertexes[(i + 1) % Vertexes.Count].Position;
                double chordX = end.X - start.X;
                double chordY = end.Y - start.Y;
                double chord = Math.Sqrt(chordX * chordX + chordY * chordY);
                if (chord == 0)
                {
                    continue;
                }

                // The centre lies on the chord's perpendicular, at (chord / 2) * cot(angle / 2)
                // to the left of the chord, which is (1 - bulge^2) / (2 bulge) times the half
                // chord.
                double offset = (1 - bulge * bulge) / (2 * bulge) / 2;
                double centreX = (start.X + end.X) / 2 - chordY * offset;
                double centreY = (start.Y + end.Y) / 2 + chordX * offset;
                double radius = Math.Sqrt((start.X - centreX) * (start.X - centreX) + (start.Y - centreY) * (start.Y - centreY));
                double startAngle = Math.Atan2(start.Y - centreY, start.X - centreX);
                double sweep = 4 * Math.Atan(bulge);
                for (int k = 1; k < precision; k++)
                {
                    double angle = startAngle + sweep * k / precision;
                    AddWelded(points, new Vector2(centreX + radius * Math.Cos(angle), centreY + radius * Math.Sin(angle)), weldThreshold);
                }
            }
            return points;
        }

        private static void AddWelded(List<Vector2> points, Vector2 point, double weldThreshold)
        {
            if (points.Count > 0)
            {
                Vector2 last = points[points.Count - 1];
                double dx = point.X - last.X;
                double dy = point.Y - last.Y;
                if (weldThreshold > 0 && Math.Sqrt(dx * dx + dy * dy) < weldThreshold)
                {
                    return;
                }
            }
            points.Add(point);
        }
    }

    public class LwPolylineVertex
    {
        public LwPolylineVertex(Vector2 position)
        {
            Position = position;
        }

        internal LwPolylineVertex(Vector2 position, double bulge)
        {
            Position = position;
            Bulge = bulge;
        }

        public Vector2 Position { get; private set; }

        internal double Bulge { get; private set; }
    }
}
