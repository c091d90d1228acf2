/*
 * Numbers for one alignment element: position, profile number, radii, bearing, clothoid parameter
 * and length; lineType defaults to StraightLine.
 */
namespace TorlaLin.HelpClasses
{
    public struct ClothoidParams
    {
        public double X;
        public double Y;
        public double dProfileNumber;
        public double dRadius;
        public double dBearing;
        public double dClothoidParam;
        public double dEndRadius;
        public double dLength;
        public LineType lineType;

    }
}
