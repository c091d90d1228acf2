/*
 * Profile point values; bRadius is a flag beside the dRadius number and is false by default.
 */
namespace TorlaLin.HelpClasses
{
    public struct TempProfileAllignment
    {
        public double dProfileNumber;
        public double dHeight;
        public bool bRadius;
        public double dLenght;
        public double dRadius;
    }
}
