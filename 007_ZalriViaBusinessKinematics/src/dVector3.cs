/*
 * A double-precision three-component vector with mutable public fields, plus static helpers for
 * sums, differences, planar distances and angles. Several helpers accept single-precision DirectX
 * Vector3 values. Divide and Scale change the vector they are called on, while the static helpers
 * return new values. GetVector3 and GetdVector3 reorder the axes, and each undoes the other. The
 * Vector3 angle helpers treat Y as height and measure ground direction from Z toward X.
 */
using Microsoft.DirectX;
using System;
using System.Linq;

namespace ZalriVia.Business.Kinematics
{
    public struct dVector3
    {
        public dVector3(double XIncmoming, double YIncoming, double ZIncoming)
        {
            X = XIncmoming;
            Y = YIncoming;
            Z = ZIncoming;
        }
        public double X;
        public double Y;
        public double Z;

        /// <summary>
        /// Returns a zero vector and reads no input.
        /// </summary>
        public static dVector3 ReturnVectorFromString()
        {
            dVector3 dResult = new dVector3();

            return dResult;
        }

        /// <summary>
        /// Length of the vector's projection on the XZ plane; Y is ignored and the result is
        /// rounded to float.
        /// </summary>
        public static float LengthXZ(Vector3 Vector3Incoming)
        {
            return Convert.ToSingle(Math.Sqrt((Vector3Incoming.X * Vector3Incoming.X) + (Vector3Incoming.Z * Vector3Incoming.Z)));
        }
        public static float LengthYZ(Vector3 Vector3Incoming)
        {
            return Convert.ToSingle(Math.Sqrt((Vector3Incoming.Y * Vector3Incoming.Y) + (Vector3Incoming.Z * Vector3Incoming.Z)));
        }

        /// <summary>
        /// Dividing by zero follows IEEE double rules and gives infinities or NaN rather than
        /// throwing.
        /// </summary>
        public void Divide(double dValue)
        { 
            X = X / dValue;
            Y = Y / dValue;
            Z = Z / dValue;
        }

        public void Scale(double dValue)
        {
            X = X * dValue;
            Y = Y * dValue;
            Z = Z * dValue;
        }

        /// <summary>
        /// Length in the XY plane only; Z is ignored and the result is converted to float.
        /// </summary>
        public float LengthXY()
        {
            return Convert.ToSingle(Math.Sqrt((X * X) + (Y * Y)));
        }

        public static dVector3 Subtract(dVector3 ToBeSubtracted, dVector3 ToSubtract)
        { 
            return new dVector3(ToBeSubtracted.X - ToSubtract.X, ToBeSubtracted.Y - ToSubtract.Y, ToBeSubtracted.Z - ToSubtract.Z);
        }

        public static dVector3 SubtractXY(dVector3 ToBeSubtracted, dVector3 ToSubtract)
        {
            // The result's Z is always 0, so it holds only the planar offset.
            return new dVector3(ToBeSubtracted.X - ToSubtract.X, ToBeSubtracted.Y - ToSubtract.Y, 0);
        }

        public static double DistanceFromXY(dVector3 ToBeSubtracted, dVector3 ToSubtract)
        {
            return Math.Sqrt(Math.Pow(ToBeSubtracted.X - ToSubtract.X, 2) + Math.Pow(ToBeSubtracted.Y - ToSubtract.Y, 2));
        }

        public static double DistanceFromXY(dVector3 ToBeSubtracted, double dXIncoming, double dYIncoming)
        {
            return Math.Sqrt(Math.Pow(ToBeSubtracted.X - dXIncoming, 2) + Math.Pow(ToBeSubtracted.Y - dYIncoming, 2));
        }


        public static dVector3 Add(dVector3 ToBeAdded, dVector3 ToAdd)
        {
            return new dVector3(ToBeAdded.X + ToAdd.X, ToBeAdded.Y + ToAdd.Y, ToBeAdded.Z + ToAdd.Z);
        }

        /// <summary>
        /// Uses only the coordinate of the profile pair and drops its profile number.
        /// </summary>
        public static dVector3 Add(dVector3_W_Profilenumber ToBeAdded, dVector3 ToAdd)
        {
            return new dVector3(ToBeAdded.dCoordinate.X + ToAdd.X, ToBeAdded.dCoordinate.Y + ToAdd.Y, ToBeAdded.dCoordinate.Z + ToAdd.Z);
        }

        public static dVector3 Add(Vector3 ToBeAdded, dVector3 ToAdd)
        {
            return new dVector3(ToBeAdded.X + ToAdd.X, ToBeAdded.Y + ToAdd.Y, ToBeAdded.Z + ToAdd.Z);
        }

        public static dVector3 Subtract(dVector3 ToBeSubtracted, double XValueToSubtract, double YValueToSubtract, double ZValueToSubtract)
        {
            return new dVector3(ToBeSubtracted.X - XValueToSubtract, ToBeSubtracted.Y - YValueToSubtract, ToBeSubtracted.Z - ZValueToSubtract);
        }

        public static double DotProduct(dVector3 dV1Incoming, dVector3 dV2Incoming)
        {
            return (dV1Incoming.X * dV2Incoming.X) + (dV1Incoming.Y * dV2Incoming.Y) + (dV1Incoming.Z * dV2Incoming.Z);
        }

        public static dVector3 Add(dVector3 ToBeAdded, double XValueToAdd, double YValueToAdd, double ZValueToAdd)
        {
            return new dVector3(ToBeAdded.X + XValueToAdd, ToBeAdded.Y + YValueToAdd, ToBeAdded.Z + ZValueToAdd);
        }

        /// <summary>
        /// Horizontal distance between two Vector3 values, ignoring their Y components.
        /// </summary>
        public static float DistanceFromXZ(Vector3 vFirstIncoming, Vector3 vSecondIncoming)
        {
            return Convert.ToSingle(Math.Sqrt(Math.Pow(vFirstIncoming.X - vSecondIncoming.X, 2) + Math.Pow(vFirstIncoming.Z - vSecondIncoming.Z, 2)));
        }
        
        /// <summary>
        /// Maps Y to X, Z to Y and X to Z, so (1,2,3) becomes Vector3(2,3,1).
        /// </summary>
        public Vector3 GetVector3()
        {
            return new Vector3(Convert.ToSingle(Y), Convert.ToSingle(Z), Convert.ToSingle(X));
        }

        /// <summary>
        /// Reads only its argument, not the instance it is called on, and reverses GetVector3:
        /// Vector3(2,3,1) gives (1,2,3).
        /// </summary>
        public dVector3 GetdVector3(Vector3 vIncoming)
        {
            return new dVector3(vIncoming.Z, vIncoming.X, vIncoming.Y);
        }

        public double Length()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// The argument is a copy, so the caller's vector keeps its order and only the returned
        /// value is swapped.
        /// </summary>
        public static dVector3 SwapXY(dVector3 vector)
        {
            double temp = vector.X;
            vector.X = vector.Y;
            vector.Y = temp;

            return vector;
        }

        /// <summary>
        /// Compares only X with northing and Y with easting.
        /// </summary>
        public static double DistanceFromXY(dVector3 result, double northing, double easting, double height)
        {
            return DistanceFromXY(result, northing, easting);
        }

        //Used to return the angle between the attachmentangle point and the grading bladeedge, on the vehicle gndcs plane
        public static double GetHorizontalDirectionNorthIsZEastX(dVector3 dBoomParallelCoordinateIncoming, dVector3 dBucketCoordinate)
        {
            // Atan2 takes the X offset first, so a target straight along +Z gives 0 and one along
            // +X gives pi/2; results range from -pi to pi radians.
            return Math.Atan2(dBucketCoordinate.X - dBoomParallelCoordinateIncoming.X, dBucketCoordinate.Z - dBoomParallelCoordinateIncoming.Z);
        }

        //Get the angle of the vector to the ground, up equal to 90 degrees (100 gradians) and down equal to -90 degrees (-100 gradians) and the horizon being 0
        public static float GetHeightAngle(Vector3 vector3)
        {
            // Example: (1,1,0) gives atan(1/1) = pi/4 radians. When X and Z are both zero, the
            // division gives an infinity and the result is plus or minus pi/2 for nonzero Y.
            return Convert.ToSingle(Math.Atan(vector3.Y / Math.Sqrt((vector3.X * vector3.X) + (vector3.Z * vector3.Z))));
        }
        
        //Get the angle of the vector on the xz plane - z (north) is 0 and x (east) is 90 degrees (100 gradians), ranging from -180 to 180 degrees
        public static float GetGroundAngle(Vector3 vector3)
        {
            // Returns radians: (1,0,0) gives pi/2 and (0,0,-1) gives pi.
            return Convert.ToSingle(Math.Atan2(vector3.X, vector3.Z));
        }
    }
}
