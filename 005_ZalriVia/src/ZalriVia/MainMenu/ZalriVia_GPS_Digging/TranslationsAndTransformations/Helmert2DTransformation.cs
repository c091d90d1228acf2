/*
 * Applies a two-dimensional Helmert similarity transform to the horizontal part of a coordinate.
 * It shifts by dNorthing and dEasting, rotates by dRotation, scales by 1 + scaleFactor·10⁻⁶ (parts
 * per million), and copies Z unchanged. The constructor converts the rotation once, and
 * GetTransformedCoordinates uses the result as radians in Math.Cos and Math.Sin.
 */
using System;

using IxraVo.Vector;
using IxraVo;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
    class Helmert2DTransformation
    {
        internal struct Helmert2DParameters
        {
            internal double dNorthing, dEasting;
            internal double scaleFactor;
            internal double dRotation;

            internal Helmert2DParameters(double dNorthingIncoming, double dEastingIncoming, double scalefactorIncoming, double dRotationIncoming)
            {
                this.dNorthing = dNorthingIncoming;
                this.dEasting = dEastingIncoming;
                this.scaleFactor = scalefactorIncoming;
                this.dRotation = dRotationIncoming;
            }
        }

        private Helmert2DParameters hP;

        internal Helmert2DTransformation(Helmert2DParameters hPIncoming)
        {
            this.hP = hPIncoming;

            // The converted value replaces the stored rotation, so callers pass the unconverted
            // figure and it is converted only once per instance.
            this.hP.dRotation = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.dRotation);
        }

        internal Vector.dVector3 GetTransformedCoordinates(Vector.dVector3 unTransformCoordinates)
        {
            Vector.dVector3 dVectorOut = new Vector.dVector3();

            // a and b are the scaled cosine and sine. With scaleFactor 0 and rotation 0, a = 1 and
            // b = 0, so X and Y are only shifted by dNorthing and dEasting.
            double a = (1 + hP.scaleFactor * Math.Pow(10, -6)) * Math.Cos(hP.dRotation);
            double b = (1 + hP.scaleFactor * Math.Pow(10, -6)) * Math.Sin(hP.dRotation);

            dVectorOut.X = hP.dNorthing + unTransformCoordinates.X * a - unTransformCoordinates.Y * b;
            dVectorOut.Y = hP.dEasting + b * unTransformCoordinates.X + a * unTransformCoordinates.Y;
            dVectorOut.Z = unTransformCoordinates.Z;

            return dVectorOut;
        }
    }
}
