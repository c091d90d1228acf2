/*
 * A double-precision 3D vector with static helpers for sums, differences, dot product, planar
 * distances and angles, plus conversions to and from the float Vector3. The conversions rotate the
 * axes, so a dVector3 (X,Y,Z) becomes a Vector3 (Y,Z,X) and back. Divide and Scale change the
 * struct in place, while the static methods return new values.
 */
using Microsoft.WindowsMobile.DirectX;
using System;

namespace IxraVo.Vector
{
    public struct dVector3
    {
        public double X;
        public double Y;
        public double Z;

        public dVector3(double XIncmoming, double YIncoming, double ZIncoming)
        {
            X = XIncmoming;
            Y = YIncoming;
            Z = ZIncoming;
        }

        /// <summary>
        /// Reads no input and always returns the all-zero vector.
        /// </summary>
        public static dVector3 ReturnVectorFromString()
        {
            return new dVector3();
        }

        /// <summary>
        /// Horizontal length of a float Vector3 using only X and Z, so (3,y,4) gives 5.
        /// </summary>
        public static float LengthXZ(Vector3 Vector3Incoming)
        {
            return (float)Math.Sqrt((double)(Vector3Incoming.X * Vector3Incoming.X + Vector3Incoming.Z * Vector3Incoming.Z));
        }

        public static float LengthYZ(Vector3 Vector3Incoming)
        {
            return (float)Math.Sqrt((double)(Vector3Incoming.Y * Vector3Incoming.Y + Vector3Incoming.Z * Vector3Incoming.Z));
        }

        /// <summary>
        /// Mutates this instance; if it is called on a temporary copy of the struct, such as a
        /// value returned from a method, the change is lost.
        /// </summary>
        public void Divide(double dValue)
        {
            this.X /= dValue;
            this.Y /= dValue;
            this.Z /= dValue;
        }

        public void Scale(double dValue)
        {
            this.X *= dValue;
            this.Y *= dValue;
            this.Z *= dValue;
        }


        public float LengthXY()
        {
            return (float)Math.Sqrt(X * X + Y * Y);
        }

        public static dVector3 Subtract(dVector3 ToBeSubtracted, dVector3 ToSubtract)
        {
            return new dVector3(ToBeSubtracted.X - ToSubtract.X, ToBeSubtracted.Y - ToSubtract.Y, ToBeSubtracted.Z - ToSubtract.Z);
        }

        /// <summary>
        /// Drops Z: the result's Z is always 0, whatever the inputs hold.
        /// </summary>
        public static dVector3 SubtractXY(dVector3 ToBeSubtracted, dVector3 ToSubtract)
        {
            return new dVector3(ToBeSubtracted.X - ToSubtract.X, ToBeSubtracted.Y - ToSubtract.Y, 0);
        }

        public static double DistanceFromXY(dVector3 ToBeSubtracted, dVector3 ToSubtract)
        {
            return Math.Sqrt(Math.Pow((ToBeSubtracted.X - ToSubtract.X), 2) + Math.Pow((ToBeSubtracted.Y - ToSubtract.Y), 2));
        }
            
        public static double DistanceFromXY(dVector3 ToBeSubtracted, double dXIncoming, double dYIncoming)
        {
            return Math.Sqrt(Math.Pow((ToBeSubtracted.X - dXIncoming), 2) + Math.Pow((ToBeSubtracted.Y - dYIncoming), 2));
        }

        public static dVector3 Add(dVector3 ToBeAdded, dVector3 ToAdd)
        {
            return new dVector3(ToBeAdded.X + ToAdd.X, ToBeAdded.Y + ToAdd.Y, ToBeAdded.Z + ToAdd.Z);
        }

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
            return (dV1Incoming.X * dV2Incoming.X + dV1Incoming.Y * dV2Incoming.Y + dV1Incoming.Z * dV2Incoming.Z);
        }

        public static dVector3 Add(dVector3 ToBeAdded, double XValueToAdd, double YValueToAdd, double ZValueToAdd)
        {
            return new dVector3(ToBeAdded.X + XValueToAdd, ToBeAdded.Y + YValueToAdd, ToBeAdded.Z + ZValueToAdd);
        }

        public static float DistanceFromXZ(Vector3 vFirstIncoming, Vector3 vSecondIncoming)
        {
            return (float)Math.Sqrt(Math.Pow((vFirstIncoming.X - vSecondIncoming.X), 2) + Math.Pow((vFirstIncoming.Z - vSecondIncoming.Z), 2));
        }

        public Vector3 GetVector3()
        {
            // Maps X to Z, Y to X and Z to Y, so dVector3 (1,2,3) gives Vector3 (2,3,1).
            return new Vector3((float)Y, (float)Z, (float)X);
        }

        /// <summary>
        /// Ignores this instance and undoes GetVector3's axis rotation, so Vector3 (2,3,1) returns
        /// dVector3 (1,2,3).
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
        /// Works on the passed copy, so the caller's vector keeps its order unless the caller
        /// assigns the result.
        /// </summary>
        public static dVector3 SwapXY(dVector3 vector)
        {
            double swap = vector.X; // Temp swap vaiable
            vector.X = vector.Y;
            vector.Y = swap;
            return vector;
        }

        /// <summary>
        /// Uses northing as X and easting as Y and ignores height, giving the same result as the
        /// three-argument overload.
        /// </summary>
        public static double DistanceFromXY(dVector3 result, double northing, double easting, double height)
        {
            return DistanceFromXY(result, northing, easting);
        }

        public static double GetHorizontalDirectionNorthIsZEastX(dVector3 dBoomParallelCoordinateIncoming, dVector3 dBucketCoordinate)
        {
            // Angle in radians measured from +Z toward +X, in the range −π to π; a target 1 unit
            // along +X and 0 along Z gives π/2.
            return Math.Atan2((dBucketCoordinate.X - dBoomParallelCoordinateIncoming.X), (dBucketCoordinate.Z - dBoomParallelCoordinateIncoming.Z)); //verticalaxis is X and horisontal axis is Z
        }

        public static float GetHeightAngle(Vector3 vector3)
        {
            // Elevation in −π/2 to π/2 against the XZ length, so (3,4,0) gives atan(4/3) ≈ 0.927
            // rad.
            return (float)Math.Atan(vector3.Y / Math.Sqrt((double)(vector3.X * vector3.X + vector3.Z * vector3.Z)));
        }

        public static float GetGroundAngle(Vector3 vector3)
        {
            // Uses the same convention as GetHorizontalDirectionNorthIsZEastX, applied to a
            // direction vector rather than to two points.
            return (float)Math.Atan2(vector3.X, vector3.Z); //verticalaxis is X and horisontal axis is Z
        }
    }
}
