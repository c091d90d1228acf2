/*
 * Pairs a dVector3 with a profile number. Interpolates or extrapolates linearly between two such
 * points to the coordinate at any profile number, entirely in double precision. The difference of
 * the two points is scaled by how far the requested profile lies along their profile span, then
 * added to the first point.
 */
using Microsoft.WindowsMobile.DirectX;

namespace IxraVo.Vector
{
    public struct dVector3_W_Profilenumber
    {
        public dVector3 dCoordinate;
        public double dProfileNumber;

        public static dVector3_W_Profilenumber GetCoordinateFromProfileNumber(dVector3_W_Profilenumber coordinateOne, dVector3_W_Profilenumber coordinateTwo, double profileNumber)
        {
            // Example: points at profile 0 (0,0,0) and profile 4 (8,4,0), asked for profile 6,
            // give fraction 1.5 and the result (12,6,0) at profile 6, beyond the second point.
            double ProfileNumToSubtract = profileNumber - coordinateOne.dProfileNumber;

            dVector3_W_Profilenumber coordinateToAdd = Subtract(coordinateTwo, coordinateOne);

            return Add(coordinateOne, Subtract(coordinateToAdd, ProfileNumToSubtract/coordinateToAdd.dProfileNumber));
        }

        /// <summary>
        /// Scales all four values by fValue; the parameter is a copy, so the caller's value is
        /// unchanged.
        /// </summary>
        private static dVector3_W_Profilenumber Subtract(dVector3_W_Profilenumber ToBeSubtracted, double fValue)
        {
            ToBeSubtracted.dCoordinate.X = ToBeSubtracted.dCoordinate.X * fValue;
            ToBeSubtracted.dCoordinate.Y = ToBeSubtracted.dCoordinate.Y * fValue;
            ToBeSubtracted.dCoordinate.Z = ToBeSubtracted.dCoordinate.Z * fValue;
            ToBeSubtracted.dProfileNumber = ToBeSubtracted.dProfileNumber * fValue;
            return ToBeSubtracted;
        }

        private static dVector3_W_Profilenumber Subtract(dVector3_W_Profilenumber ToBeSubtracted, dVector3_W_Profilenumber ToSubtract)
        {
            dVector3_W_Profilenumber result = new dVector3_W_Profilenumber();
            result.dCoordinate.X = ToBeSubtracted.dCoordinate.X - ToSubtract.dCoordinate.X;
            result.dCoordinate.Y = ToBeSubtracted.dCoordinate.Y - ToSubtract.dCoordinate.Y;
            result.dCoordinate.Z = ToBeSubtracted.dCoordinate.Z - ToSubtract.dCoordinate.Z;
            result.dProfileNumber = ToBeSubtracted.dProfileNumber - ToSubtract.dProfileNumber;
            return result;
        }

        /// <summary>
        /// Component-wise sum, with the profile numbers added as well.
        /// </summary>
        private static dVector3_W_Profilenumber Add(dVector3_W_Profilenumber ToBeSubtracted, dVector3_W_Profilenumber ToSubtract)
        {
            dVector3_W_Profilenumber result = new dVector3_W_Profilenumber();
            result.dCoordinate.X = ToBeSubtracted.dCoordinate.X + ToSubtract.dCoordinate.X;
            result.dCoordinate.Y = ToBeSubtracted.dCoordinate.Y + ToSubtract.dCoordinate.Y;
            result.dCoordinate.Z = ToBeSubtracted.dCoordinate.Z + ToSubtract.dCoordinate.Z;
            result.dProfileNumber = ToBeSubtracted.dProfileNumber + ToSubtract.dProfileNumber;
            return result;
        }
    }
}
