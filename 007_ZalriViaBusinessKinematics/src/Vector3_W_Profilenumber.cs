/*
 * Pairs a single-precision DirectX Vector3 with a double profile number, and finds the point at a
 * requested profile number by linear interpolation between two such pairs.
 * GetCoordinateFromProfileNumber subtracts the first pair from the second. It scales that
 * difference by how far the requested number lies along it, then adds the result back to the first
 * pair. The private Multiply, Subtract and Add helpers treat the profile number as a fourth
 * component, so it is interpolated along with X, Y and Z.
 */
using Microsoft.DirectX;
using System;

namespace ZalriVia.Business.Kinematics
{
    public struct Vector3_W_Profilenumber
    {
        public Microsoft.DirectX.Vector3 dCoordinate;
        public Double dProfileNumber;

        public Vector3_W_Profilenumber(float X, float Y, float Z, double dProfileNumberIncoming)
        {
            dCoordinate = new Vector3(X, Y, Z);
            dProfileNumber = dProfileNumberIncoming;
        }
        public static Vector3_W_Profilenumber GetCoordinateFromProfileNumber(Vector3_W_Profilenumber coordinateOne, Vector3_W_Profilenumber coordinateTwo, double profileNumber)
        {
            double temporaryResult = profileNumber - coordinateOne.dProfileNumber;

            var result = Subtract(coordinateTwo, coordinateOne);

            // Example: profile numbers 10 and 20 with X values 0 and 4, asked for 15, give a
            // fraction of 0.5, so X becomes 2 and the profile number becomes 15. The fraction is
            // converted to float, so the result has single precision. Equal profile numbers make
            // the divisor zero, which gives an infinite or NaN fraction.
            Vector3_W_Profilenumber newResult = Add(coordinateOne, Multiply(result, Convert.ToSingle(temporaryResult / result.dProfileNumber)));

            return newResult;
        }

        private static Vector3_W_Profilenumber Multiply(Vector3_W_Profilenumber difference, float p)
        {
            // The parameter is a copy of the caller's struct, so scaling it here does not change
            // the caller's value.
            difference.dCoordinate.X *= p;
            difference.dCoordinate.Y *= p;
            difference.dCoordinate.Z *= p;
            difference.dProfileNumber *= p;

            return difference;
        }

        private static Vector3_W_Profilenumber Subtract(Vector3_W_Profilenumber coordinateTwo, Vector3_W_Profilenumber coordinateOne)
        {
            Vector3_W_Profilenumber diff = new();
            diff.dCoordinate.X = coordinateTwo.dCoordinate.X - coordinateOne.dCoordinate.X;
            diff.dCoordinate.Y = coordinateTwo.dCoordinate.Y - coordinateOne.dCoordinate.Y;
            diff.dCoordinate.Z = coordinateTwo.dCoordinate.Z - coordinateOne.dCoordinate.Z;
            diff.dProfileNumber = coordinateTwo.dProfileNumber - coordinateOne.dProfileNumber;

            return diff;
        }

        private static Vector3_W_Profilenumber Add(Vector3_W_Profilenumber coordinateTwo, Vector3_W_Profilenumber coordinateOne)
        {
            Vector3_W_Profilenumber diff = new();
            diff.dCoordinate.X = coordinateTwo.dCoordinate.X + coordinateOne.dCoordinate.X;
            diff.dCoordinate.Y = coordinateTwo.dCoordinate.Y + coordinateOne.dCoordinate.Y;
            diff.dCoordinate.Z = coordinateTwo.dCoordinate.Z + coordinateOne.dCoordinate.Z;
            diff.dProfileNumber = coordinateTwo.dProfileNumber + coordinateOne.dProfileNumber;

            return diff;
        }
    }
}
