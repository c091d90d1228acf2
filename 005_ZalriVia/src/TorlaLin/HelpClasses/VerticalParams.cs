/*
 * Five numbers for one profile element, all 0.0 in a default instance.
 */
namespace TorlaLin.HelpClasses
{
    public struct VerticalParams
    {
        public double dProfileNumber;
        public double dElevation;
        public double dSlope;
        public double dRadius;
        public double dDistance;
    }
}
