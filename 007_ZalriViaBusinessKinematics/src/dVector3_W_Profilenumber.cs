/*
 * Pairs a double-precision dVector3 with a profile number, and interpolates a point at a requested
 * profile number between two such pairs. It works the same way as the single-precision Vector3
 * variant, except that the fraction is never converted to float. The private Subtract, Multiply
 * and Add helpers treat the profile number as a fourth component, so it is carried through the
 * interpolation too.
 */
using Microsoft.DirectX;

namespace ZalriVia.Business.Kinematics
{
    public struct dVector3_W_Profilenumber
    {
        public dVector3 dCoordinate;
        public double dProfileNumber;

        public static dVector3_W_Profilenumber GetCoordinateFromProfileNumber(dVector3_W_Profilenumber coordinateOne, dVector3_W_Profilenumber coordinateTwo, double profileNumber)
        {
            double temporaryResult = profileNumber - coordinateOne.dProfileNumber;

            var result = Subtract(coordinateTwo, coordinateOne);

            // Example: pairs at profile 100 with Y 0 and at 200 with Y 10, asked for 130, give a
            // fraction of 0.3, so Y is 3 and the profile number is 130. A requested value outside
            // the two profile numbers extrapolates along the same line.
            dVector3_W_Profilenumber newResult = Add(coordinateOne, Multiply(result, temporaryResult / result.dProfileNumber));

            return newResult;
        }

        /// <summary>
        /// Works on its own struct copy and scales all four components by p.
        /// </summary>
        private static dVector3_W_Profilenumber Multiply(dVector3_W_Profilenumber difference, double p)
        {
            difference.dCoordinate.X = difference.dCoordinate.X * p;
            difference.dCoordinate.Y = difference.dCoordinate.Y * p;
            difference.dCoordinate.Z = difference.dCoordinate.Z * p;
            difference.dProfileNumber = difference.dProfileNumber * p;

            return difference;
        }

        /// <summary>
        /// Returns coordinateTwo minus coordinateOne for each component, including the profile
        /// number.
        /// </summary>
        private static dVector3_W_Profilenumber Subtract(dVector3_W_Profilenumber coordinateTwo, dVector3_W_Profilenumber coordinateOne)
        {
            dVector3_W_Profilenumber diff = new();
            diff.dCoordinate.X = coordinateTwo.dCoordinate.X - coordinateOne.dCoordinate.X;
            diff.dCoordinate.Y = coordinateTwo.dCoordinate.Y - coordinateOne.dCoordinate.Y;
            diff.dCoordinate.Z = coordinateTwo.dCoordinate.Z - coordinateOne.dCoordinate.Z;
            diff.dProfileNumber = coordinateTwo.dProfileNumber - coordinateOne.dProfileNumber;

            return diff;
        }

        private static dVector3_W_Profilenumber Add(dVector3_W_Profilenumber coordinateTwo, dVector3_W_Profilenumber coordinateOne)
        {
            dVector3_W_Profilenumber diff = new();
            diff.dCoordinate.X = coordinateTwo.dCoordinate.X + coordinateOne.dCoordinate.X;
            diff.dCoordinate.Y = coordinateTwo.dCoordinate.Y + coordinateOne.dCoordinate.Y;
            diff.dCoordinate.Z = coordinateTwo.dCoordinate.Z + coordinateOne.dCoordinate.Z;
            diff.dProfileNumber = coordinateTwo.dProfileNumber + coordinateOne.dProfileNumber;

            return diff;
        }
    }
}
