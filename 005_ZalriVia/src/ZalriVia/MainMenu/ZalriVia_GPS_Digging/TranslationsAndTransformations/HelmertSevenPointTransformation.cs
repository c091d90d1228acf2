/*
 * Transforms 3D coordinates with a seven-parameter Helmert transform: three shifts, a scale in
 * parts per million and three rotations. The one-argument constructor converts the rotations
 * through ConvertDeegres_Minutstec.rad_deg_min_sec and precomputes a full rotation matrix in
 * fields a to i. The Bursa-Wolf constructor instead keeps the converted rotations in bursaWolfR,
 * and GetTransformedCoordinates sends points to calculateBursaWolf when that flag is set. A second
 * overload rotates and scales about a pivot point.
 */
using System;

using ZalriVia.Business.Kinematics;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
    class HelmertSevenPointTransformation
    {
        /// <summary>
        /// Shifts dX, dY and dZ are added after rotation and scaling without conversion; rX, rY and
        /// rZ are converted by the transformation's constructors.
        /// </summary>
        internal struct Helmert3DParameters
        {
            internal double dX, dY, dZ;
            internal double scaleFactor;
            internal double rX, rY, rZ;

            private bool onLocalCoordinates;

            internal bool OnLocalCoordinates
            {
                get { return onLocalCoordinates; }
                set { onLocalCoordinates = value; }
            }

            internal Helmert3DParameters(double dNorthingIncoming, double dEastingIncoming, double dHeightIncoming, double scalefactorIncoming, double rXIncoming, double rYIncoming, double rZIncoming, bool doOnLocalCoordinates)
            {
                this.onLocalCoordinates = doOnLocalCoordinates;
                this.dX = dNorthingIncoming;
                this.dY = dEastingIncoming;
                this.dZ = dHeightIncoming;
                this.scaleFactor = scalefactorIncoming;
                this.rX = rXIncoming;
                this.rY = rYIncoming;
                this.rZ = rZIncoming;
            }

            /// <summary>
            /// Identity parameters: zero shift, a scale of 0 ppm and no rotation. The first flag
            /// is never read.
            /// </summary>
            internal Helmert3DParameters(bool b, bool onLocalCoordinates)
            {
                this.dX = 0;
                this.dY = 0;
                this.dZ = 0;
                this.scaleFactor = 0;
                this.rX = 0;
                this.rY = 0;
                this.rZ = 0;

                this.onLocalCoordinates = onLocalCoordinates;
            }
        }

        /// <summary>
        /// Internal, so other code can read or change it after construction; changed rotations are
        /// not reflected in a to i, which are computed only once.
        /// </summary>
        internal Helmert3DParameters hP;

        /// <summary>
        /// Rotation matrix elements. a, d and g give output X; b, e and h give Y; c, f and i give
        /// Z. With all three rotations zero they form the identity: a = e = i = 1 and the rest 0.
        /// </summary>
        double a, b, c, d, e, f, g, h, i;

        /// <summary>
        /// Set only by the two-argument constructor; when false, the one-argument
        /// GetTransformedCoordinates uses a to i.
        /// </summary>
        bool bursaWolf;
        dVector3 bursaWolfR = new dVector3();

        internal HelmertSevenPointTransformation(Helmert3DParameters hPIncoming)
        {
            this.hP = hPIncoming;

            this.hP.rX = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.rX);
            this.hP.rY = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.rY);
            this.hP.rZ = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.rZ);

            // Both branches compute the same matrix, so OnLocalCoordinates does not change the
            // result here.
            if (this.hP.OnLocalCoordinates)
            {
                this.a =  (Math.Cos(this.hP.rY) * Math.Cos(this.hP.rZ));
                this.b =  (Math.Sin(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Cos(this.hP.rZ) + Math.Cos(this.hP.rX) * Math.Sin(this.hP.rZ));
                this.c = (-Math.Cos(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Cos(this.hP.rZ) + Math.Sin(this.hP.rX) * Math.Sin(this.hP.rZ));
                this.d = (-Math.Cos(this.hP.rY) * Math.Sin(this.hP.rZ));
                this.e = (-Math.Sin(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Sin(this.hP.rZ) + Math.Cos(this.hP.rX) * Math.Cos(this.hP.rZ));
                this.f =  (Math.Cos(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Sin(this.hP.rZ) + Math.Sin(this.hP.rX) * Math.Cos(this.hP.rZ));
                this.g =  (Math.Sin(this.hP.rY));
                this.h = (-Math.Sin(this.hP.rX) * Math.Cos(this.hP.rY));
                this.i =  (Math.Cos(this.hP.rX) * Math.Cos(this.hP.rY));
            }
            else
            {
                this.a =  (Math.Cos(this.hP.rY) * Math.Cos(this.hP.rZ));
                this.b =  (Math.Sin(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Cos(this.hP.rZ) + Math.Cos(this.hP.rX) * Math.Sin(this.hP.rZ));
                this.c = (-Math.Cos(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Cos(this.hP.rZ) + Math.Sin(this.hP.rX) * Math.Sin(this.hP.rZ));
                this.d = (-Math.Cos(this.hP.rY) * Math.Sin(this.hP.rZ));
                this.e = (-Math.Sin(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Sin(this.hP.rZ) + Math.Cos(this.hP.rX) * Math.Cos(this.hP.rZ));
                this.f =  (Math.Cos(this.hP.rX) * Math.Sin(this.hP.rY) * Math.Sin(this.hP.rZ) + Math.Sin(this.hP.rX) * Math.Cos(this.hP.rZ));
                this.g =  (Math.Sin(this.hP.rY));
                this.h = (-Math.Sin(this.hP.rX) * Math.Cos(this.hP.rY));
                this.i =  (Math.Cos(this.hP.rX) * Math.Cos(this.hP.rY));
            }
        }

        /// <summary>
        /// Leaves a to i at zero and hP's rotations unconverted; only bursaWolfR holds converted
        /// angles, and only calculateBursaWolf reads them.
        /// </summary>
        internal HelmertSevenPointTransformation(Helmert3DParameters hPIncoming, bool bursaWolf) //Bursa - Wolf
        {
            this.bursaWolf = bursaWolf;
            this.hP = hPIncoming;

            this.bursaWolfR.X = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.rX);
            this.bursaWolfR.Y = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.rY);
            this.bursaWolfR.Z = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, this.hP.rZ);
        }

        /// <summary>
        /// Moves the point so the pivot is the origin, then rotates and scales, then adds the
        /// shifts and the pivot back. A point equal to the pivot therefore becomes pivot plus (dX,
        /// dY, dZ). This overload ignores bursaWolf and always reads a to i.
        /// </summary>
        internal dVector3 GetTransformedCoordinates(dVector3 dVectorIn, dVector3 dVectorPivot)
        {
            dVector3 dVectorOut = new dVector3();

            double deltaNorthing = dVectorIn.X - dVectorPivot.X;
            double deltaEasting = dVectorIn.Y - dVectorPivot.Y;
            double deltaHeight = dVectorIn.Z - dVectorPivot.Z;

            // The scale is applied to the rotated offset only, not to the shift or the pivot; for
            // example, scaleFactor 10 gives a multiplier of 1.00001.
            dVectorOut.X = (1 + this.hP.scaleFactor * Math.Pow(10, -6)) * (this.a * deltaNorthing + this.d * deltaEasting + this.g * deltaHeight) + this.hP.dX + dVectorPivot.X;
            dVectorOut.Y = (1 + this.hP.scaleFactor * Math.Pow(10, -6)) * (this.b * deltaNorthing + this.e * deltaEasting + this.h * deltaHeight) + this.hP.dY + dVectorPivot.Y;
            dVectorOut.Z = (1 + this.hP.scaleFactor * Math.Pow(10, -6)) * (this.c * deltaNorthing + this.f * deltaEasting + this.i * deltaHeight) + this.hP.dZ + dVectorPivot.Z;

            return dVectorOut;
        }

        internal dVector3 GetTransformedCoordinates(dVector3 dVectorIn)
        {
            if (this.bursaWolf)
            {
                return calculateBursaWolf(dVectorIn);
            }

            dVector3 dVectorOut = new dVector3();

            // Rotates and scales about the coordinate origin, then adds the shifts.
            dVectorOut.X = (1 + this.hP.scaleFactor * Math.Pow(10, -6)) * (this.a * dVectorIn.X + this.d * dVectorIn.Y + this.g * dVectorIn.Z) + this.hP.dX;
            dVectorOut.Y = (1 + this.hP.scaleFactor * Math.Pow(10, -6)) * (this.b * dVectorIn.X + this.e * dVectorIn.Y + this.h * dVectorIn.Z) + this.hP.dY;
            dVectorOut.Z = (1 + this.hP.scaleFactor * Math.Pow(10, -6)) * (this.c * dVectorIn.X + this.f * dVectorIn.Y + this.i * dVectorIn.Z) + this.hP.dZ;

            return dVectorOut;
        }

        /// <summary>
        /// Linearised Bursa-Wolf form in which the rotations enter as plain factors instead of
        /// through sine and cosine, so the diagonal terms are 1.
        /// </summary>
        private dVector3 calculateBursaWolf(dVector3 dVectorIn)
        {
            // Parts per million: scaleFactor 2 gives s = 1.000002.
            double s = 1 + this.hP.scaleFactor * Math.Pow(10, -6);

            double X1 = s * (dVectorIn.X - this.bursaWolfR.Z * dVectorIn.Y + this.bursaWolfR.Y * dVectorIn.Z) + hP.dX;
            double Y1 = s * (dVectorIn.X * this.bursaWolfR.Z + dVectorIn.Y - this.bursaWolfR.X * dVectorIn.Z) + hP.dY;
            double Z1 = s * (-this.bursaWolfR.Y * dVectorIn.X + this.bursaWolfR.X * dVectorIn.Y + dVectorIn.Z) + hP.dZ;

            return new dVector3 { X = X1, Y = Y1, Z = Z1 };
        }
    }
}
