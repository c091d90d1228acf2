/*
 * Pairs a float Vector3 with a double profile number. Finds the coordinate at a given profile
 * number by linear interpolation or extrapolation between two such points. The private helpers
 * work component-wise on all four values, and the scaling step is the Subtract overload that takes
 * a float.
 */
using Microsoft.WindowsMobile.DirectX;
using System;

namespace IxraVo.Vector
{
    public struct Vector3_W_Profilenumber
    {
        public Vector3 dCoordinate;
        public double dProfileNumber;

        public Vector3_W_Profilenumber(float X, float Y, float Z, double dProfileNumberIncoming)
        {
            dCoordinate = new Vector3(X, Y, Z);

            dProfileNumber = dProfileNumberIncoming;
        }

        public static Vector3_W_Profilenumber GetCoordinateFromProfileNumber(Vector3_W_Profilenumber coordinateOne, Vector3_W_Profilenumber coordinateTwo, double profileNumber)
        {
            // Example: points at profile 10 (0,0,0) and profile 20 (10,0,0) with profileNumber 15
            // give fraction 5/10 = 0.5, and the result is (5,0,0) at profile 15.
            double ProfileNumToSubtract = profileNumber - coordinateOne.dProfileNumber;

            Vector3_W_Profilenumber coordinateToAdd = Subtract(coordinateTwo, coordinateOne);
            // The fraction is converted to float before scaling, so the result carries float
            // precision, even in the profile number.
            return Add(coordinateOne, Subtract(coordinateToAdd, Convert.ToSingle(ProfileNumToSubtract/coordinateToAdd.dProfileNumber)));
        }

        /// <summary>
        /// Multiplies every component, including the profile number, by FloatValue; the struct
        /// parameter is a copy, so the caller's value is untouched.
        /// </summary>
        private static Vector3_W_Profilenumber Subtract(Vector3_W_Profilenumber ToBeSubtracted, float FloatValue)
        {
            ToBeSubtracted.dCoordinate.X = ToBeSubtracted.dCoordinate.X * FloatValue;
            ToBeSubtracted.dCoordinate.Y = ToBeSubtracted.dCoordinate.Y * FloatValue;
            ToBeSubtracted.dCoordinate.Z = ToBeSubtracted.dCoordinate.Z * FloatValue;
            ToBeSubtracted.dProfileNumber = ToBeSubtracted.dProfileNumber * FloatValue;
            return ToBeSubtracted;
        }

        private static Vector3_W_Profilenumber Subtract(Vector3_W_Profilenumber ToBeSubtracted, Vector3_W_Profilenumber ToSubtract)
        {
            Vector3_W_Profilenumber result = new Vector3_W_Profilenumber();
            result.dCoordinate.X = ToBeSubtracted.dCoordinate.X - ToSubtract.dCoordinate.X;
            result.dCoordinate.Y = ToBeSubtracted.dCoordinate.Y - ToSubtract.dCoordinate.Y;
            result.dCoordinate.Z = ToBeSubtracted.dCoordinate.Z - ToSubtract.dCoordinate.Z;
            result.dProfileNumber = ToBeSubtracted.dProfileNumber - ToSubtract.dProfileNumber;
            return result;
        }

        /// <summary>
        /// Component-wise sum of both coordinates and profile numbers.
        /// </summary>
        private static Vector3_W_Profilenumber Add(Vector3_W_Profilenumber ToBeSubtracted, Vector3_W_Profilenumber ToSubtract)
        {
            Vector3_W_Profilenumber result = new Vector3_W_Profilenumber();
            result.dCoordinate.X = ToBeSubtracted.dCoordinate.X + ToSubtract.dCoordinate.X;
            result.dCoordinate.Y = ToBeSubtracted.dCoordinate.Y + ToSubtract.dCoordinate.Y;
            result.dCoordinate.Z = ToBeSubtracted.dCoordinate.Z + ToSubtract.dCoordinate.Z;
            result.dProfileNumber = ToBeSubtracted.dProfileNumber + ToSubtract.dProfileNumber;
            return result;
        }
    }
}
