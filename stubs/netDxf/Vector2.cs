// Stand-in for netDxf's Vector2: a point in the plane of a 2D entity, in double precision.
namespace netDxf
{
    public struct Vector2
    {
        public double X;
        public double Y;

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
