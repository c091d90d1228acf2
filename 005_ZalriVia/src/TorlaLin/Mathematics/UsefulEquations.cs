/*
 * Static float helpers for small geometry sums: squared lengths, a 2D distance and per-component
 * vector math, with no shared state, so each call stands alone.
 */
using System;
using Microsoft.DirectX;

namespace TorlaLin.Mathematics
{
    public static class UsefulEquations
    {
        /// <summary>
        /// Returns the squared length of (fX, fY, fZ) without taking a square root; e.g. (1, 2, 2)
        /// gives 9.
        /// </summary>
        public static float fSquaredAndAddedValues(float fX, float fY, float fZ)
        {
            return ((fX * fX) + (fY * fY) + (fZ * fZ));
        }

        /// <summary>
        /// Euclidean distance in the XY plane; e.g. (0, 0) and (3, 4) give 5.
        /// </summary>
        public static float fReturnDistanceBetweenVectors(float fX1, float fY1, float fX2, float fY2)
        {
            return (float)Math.Sqrt(((fX1 - fX2) * (fX1 - fX2)) + ((fY1 - fY2) * (fY1 - fY2)));
        }

        public static float RaiseToSecondPower (float fIncoming)
        {
            return fIncoming * fIncoming;
        }

        /// <summary>
        /// Multiplies all four components, W included, by the factor; e.g. (1, 2, 3, 1) by 2 gives
        /// (2, 4, 6, 2).
        /// </summary>
        public static Vector4 Scale(Vector4 vIncmoming, float fNumberToScaleWith)
        {
            vIncmoming.X = vIncmoming.X * fNumberToScaleWith;
            vIncmoming.Y = vIncmoming.Y * fNumberToScaleWith;
            vIncmoming.Z = vIncmoming.Z * fNumberToScaleWith;
            vIncmoming.W = vIncmoming.W * fNumberToScaleWith;
            return vIncmoming;
        }

        public static Vector3 Scale(Vector3 vIncmoming, float fNumberToScaleWith)
        {
            vIncmoming.X = vIncmoming.X / fNumberToScaleWith;
            vIncmoming.Y = vIncmoming.Y / fNumberToScaleWith;
            vIncmoming.Z = vIncmoming.Z / fNumberToScaleWith;
            return vIncmoming;
        }
    }
} // namespace TorlaLin.Mathematics
