/*
 * Small float helpers for GPS geometry: a three-component sum of squares, a planar distance
 * between two points, squaring one value, and per-component operations on DirectX vectors that
 * return the modified vector.
 */
using System;
using Microsoft.WindowsMobile.DirectX;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    static class UsefulEquations
    {
        internal static float fSquaredAndAddedValues(float fX, float fY, float fZ)
        {

            // Squared length of (fX, fY, fZ) with no square root taken; (1, 2, 2) gives 9.
            return fX * fX + fY * fY + fZ * fZ;

        }

        internal static float fReturnDistanceBetweenVectors(float fX1, float fY1, float fX2, float fY2)
        {

            // Computed in double by Math.Sqrt and cast back to float; (0,0) to (3,4) gives 5.
            return (float)(Math.Sqrt((fX1 - fX2) * (fX1 - fX2) + (fY1 - fY2) * (fY1 - fY2)));

        }


        internal static float RaiseToSecondPower(float fIncoming)
        {
            return fIncoming * fIncoming;
        }


        internal static Vector4 Scale(Vector4 vIncmoming, float fNumberToScaleWith)
        {
            // W is multiplied as well, so (1,2,3,1) scaled by 2 gives (2,4,6,2).
            vIncmoming.X = vIncmoming.X * fNumberToScaleWith;
            vIncmoming.Y = vIncmoming.Y * fNumberToScaleWith;
            vIncmoming.Z = vIncmoming.Z * fNumberToScaleWith;
            vIncmoming.W = vIncmoming.W * fNumberToScaleWith;

            return vIncmoming;

        }

        internal static Vector3 Scale(Vector3 vIncmoming, float fNumberToScaleWith)
        {
            vIncmoming.X = vIncmoming.X / fNumberToScaleWith;
            vIncmoming.Y = vIncmoming.Y / fNumberToScaleWith;
            vIncmoming.Z = vIncmoming.Z / fNumberToScaleWith;
            

            return vIncmoming;

        }
    }
}
