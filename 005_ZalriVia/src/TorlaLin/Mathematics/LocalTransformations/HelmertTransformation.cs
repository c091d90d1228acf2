/*
 * Applies a seven-parameter 3D similarity transformation (three shifts, a scale in parts per
 * million and three rotations) to dVector3 points. The one-argument constructor converts the
 * rotations with rad_deg_min_sec and precomputes a 3×3 rotation matrix in fields a to i. The
 * matrix overloads of GetTransformedCoordinates then apply it either about the coordinate origin
 * or about a pivot point. The two-argument constructor instead stores the converted rotations in
 * bursaWolfR and sets bursaWolf, and the one-argument GetTransformedCoordinates then hands the
 * work to calculateBursaWolf, a small-angle linear form.
 */
using System;
using ZalriVia.Business.Kinematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.LocalTransformations
{
    /// <summary>
    /// Helmert 3D transformation.
    /// Implementation is according to chapter 5 in planlegginoghandtering
    /// </summary>
    public class HelmertTransformation
    {
        /// <summary>
        /// Converted rotations for the small-angle formula, filled only by the two-argument
        /// constructor; in that case hP keeps the rotations exactly as passed in.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 bursaWolfR;
        /// <summary>
        /// Readonly, so only a constructor can set it; when true, the one-argument
        /// GetTransformedCoordinates returns calculateBursaWolf's result instead of using the
        /// matrix.
        /// </summary>
        private readonly bool bursaWolf;

       #region fields of matrix


	    /// <summary>
	    /// Matrix entries, all assigned in the first constructor. X is formed with a, d and g, Y
	    /// with b, e and h, and Z with c, f and i, so a, b and c act as the first column of the
	    /// matrix.
	    /// </summary>
	    private readonly double a, b, c, d, e, f, g, h, i;

	   # endregion

       public HelmertTransformation.Helmert3DParameters hP;

        
        public HelmertTransformation(Helmert3DParameters hPIncoming)
        {
            // hP is a struct, so the conversions below change this object's copy and leave the
            // caller's parameters unchanged.
            hP = hPIncoming;
            //involves the transforomation between degrees minute seconds and circle

            hP.rX = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.rX);
            hP.rY = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.rY);
            hP.rZ = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.rZ);


            // Both branches assign all nine readonly fields, which C# allows only inside a
            // constructor.
            if(hP.OnLocalCoordinates)
            {
                a = Math.Cos(hP.rY) * Math.Cos(hP.rZ);
                b = Math.Sin(hP.rX) * Math.Sin(hP.rY) * Math.Cos(hP.rZ) + Math.Cos(hP.rX) * Math.Sin(hP.rZ);
                c = -Math.Cos(hP.rX) * Math.Sin(hP.rY) * Math.Cos(hP.rZ) + Math.Sin(hP.rX) * Math.Sin(hP.rZ);
                d = -Math.Cos(hP.rY) * Math.Sin(hP.rZ);
                e = -Math.Sin(hP.rX) * Math.Sin(hP.rY) * Math.Sin(hP.rZ) + Math.Cos(hP.rX) *  Math.Cos(hP.rZ);
                f = Math.Cos(hP.rX) * Math.Sin(hP.rY) * Math.Sin(hP.rZ) + Math.Sin(hP.rX) * Math.Cos(hP.rZ);
                g = Math.Sin(hP.rY);
                h = -Math.Sin(hP.rX) * Math.Cos(hP.rY);
                i = Math.Cos(hP.rX) *  Math.Cos(hP.rY);
            } else
            {
                a = Math.Cos(hP.rY) * Math.Cos(hP.rZ);
                b = Math.Sin(hP.rX) * Math.Sin(hP.rY) * Math.Cos(hP.rZ) + Math.Cos(hP.rX) * Math.Sin(hP.rZ);
                c = -Math.Cos(hP.rX) * Math.Sin(hP.rY) * Math.Cos(hP.rZ) + Math.Sin(hP.rX) * Math.Sin(hP.rZ);
                d = -Math.Cos(hP.rY) * Math.Sin(hP.rZ);
                e = -Math.Sin(hP.rX) * Math.Sin(hP.rY) * Math.Sin(hP.rZ) + Math.Cos(hP.rX) *  Math.Cos(hP.rZ);
                f = Math.Cos(hP.rX) * Math.Sin(hP.rY) * Math.Sin(hP.rZ) + Math.Sin(hP.rX) *  Math.Cos(hP.rZ);
                g = Math.Sin(hP.rY);
                h = -Math.Sin(hP.rX) *  Math.Cos(hP.rY);
                i = Math.Cos(hP.rX) * Math.Cos(hP.rY);


            }
            
        }

        public HelmertTransformation(Helmert3DParameters hPIncoming, bool bursaWolf)
        {
            this.bursaWolf = bursaWolf;
            this.hP = hPIncoming;
            // Only the rotations are converted here; the shifts and the scale are still read from
            // hP.
            bursaWolfR.X = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.rX);
            bursaWolfR.Y = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.rY);
            bursaWolfR.Z = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.rZ);
        }
        
        

        
        /// <summary>
        /// Convert coordinates in path relative frame to coordinates in path relative frame 
        /// </summary>
        /// <param name="dVectorIn"></param>
        /// <param name="dVectorPivot"></param>
        /// <returns></returns>
        public dVector3 GetTransformedCoordinates( dVector3 dVectorIn, dVector3 dVectorPivot)
        {
            dVector3 foo = new dVector3();
            
            // first step is to search centre of coordinates
            double deltN = dVectorIn.X - dVectorPivot.X;
            double deltE = dVectorIn.Y - dVectorPivot.Y;
            double deltH = dVectorIn.Z - dVectorPivot.Z;


            // The offsets from the pivot are rotated and scaled, then the shift and the pivot are
            // added back. Example: pivot (100, 200, 0), point (110, 200, 0) and all-zero
            // parameters give offsets (10, 0, 0). With a = 1 and d = g = 0 this yields X = 10 + 0
            // + 100 = 110, so the point comes back unchanged.
            foo.X = (1 + hP.scaleFactor * Math.Pow(10,-6)) * (a * deltN + d * deltE + g * deltH) + hP.dX + dVectorPivot.X;
            foo.Y = (1+ hP.scaleFactor * Math.Pow(10, -6)) * (b * deltN + e * deltE + h * deltH) +  hP.dY + dVectorPivot.Y;
            foo.Z = (1 + hP.scaleFactor * Math.Pow(10, -6)) * (c * deltN + f * deltE + i * deltH) + hP.dZ + dVectorPivot.Z;

            return foo;
        }

        public dVector3 GetTransformedCoordinates(dVector3 dVectorIn)
        {
            if (bursaWolf)
            {
                return calculateBursaWolf(dVectorIn);
            } else
            {
                dVector3 foo = new dVector3();
                // Same form without a pivot, so the rotation is about the coordinate origin. The
                // factor 1 + scaleFactor·10⁻⁶ turns the ppm value into a multiplier; a scaleFactor
                // of 5 gives 1.000005.
                foo.X = (1 + hP.scaleFactor * Math.Pow(10, -6)) * (a * dVectorIn.X + d * dVectorIn.Y + g * dVectorIn.Z) + hP.dX;
                foo.Y = (1 + hP.scaleFactor * Math.Pow(10, -6)) * (b * dVectorIn.X + e * dVectorIn.Y + h * dVectorIn.Z) + hP.dY;
                foo.Z = (1 + hP.scaleFactor * Math.Pow(10, -6)) * (c * dVectorIn.X + f * dVectorIn.Y + i * dVectorIn.Z) + hP.dZ;

                dVector3.Subtract(dVectorIn, foo);

                return foo;
            }
        }

        private dVector3 calculateBursaWolf(dVector3 dVectorIn)
        {

            // Linearised rotation: ones on the diagonal and ±rX, rY, rZ off it. Example: rZ =
            // 0.00001 rad with zero shifts and scale turns (0, 1000, 0) into (−0.01, 1000, 0).
            double scale = 1 + hP.scaleFactor * Math.Pow(10, -6);

            return  new dVector3()
            {
                X = scale * (dVectorIn.X - bursaWolfR.Z * dVectorIn.Y + bursaWolfR.Y * dVectorIn.Z) + hP.dX,
                Y = scale * (dVectorIn.X * bursaWolfR.Z + dVectorIn.Y - bursaWolfR.X * dVectorIn.Z) + hP.dY,
                Z = scale * (-bursaWolfR.Y * dVectorIn.X + bursaWolfR.X * dVectorIn.Y + dVectorIn.Z) + hP.dZ
            };
        }



        /// <summary>
        /// Helmert datastruct
        /// </summary>
        public struct Helmert3DParameters
        {
            
            
            public double dX; // opp, + nord i meters
            public double dY; // venstre, + ost i meters
            public double dZ; // + rett opp i meters.
            public double scaleFactor; // in dimension 1_000_000
            public double rX; //degree
            public double rY; //degree
            public double rZ; //degree
            public bool OnLocalCoordinates { get; set; }
            /// <summary>
            /// Arguments map in order to dX, dY, dZ, the scale in ppm and rX, rY, rZ; the rotations
            /// are stored unconverted, and the transformation's constructors convert them.
            /// </summary>
            public Helmert3DParameters(  double dNorthingIncoming,  double dEastingIncoming,  double dHeightIncoming,  double scalefactorIncoming,
                double rXIncoming, double rYIncoming, double rZIncoming,bool doOnLocalCoordinates)
            {
                OnLocalCoordinates = doOnLocalCoordinates;
                dX = dNorthingIncoming;
                dY = dEastingIncoming;
                dZ = dHeightIncoming;
                scaleFactor = scalefactorIncoming;

                rX = rXIncoming;
                rY = rYIncoming;
                rZ = rZIncoming;
            }
            /// <summary>
            /// Gives an identity transform: zero shift, a scale of 0 ppm and no rotation; the first
            /// argument is not used.
            /// </summary>
            public Helmert3DParameters(bool b, bool onLocalCoordinates)
            {
                dX = 0;
                dY = 0;
                dZ = 0;
                scaleFactor = 0;
                rX = 0;
                rY = 0;
                rZ = 0;
                OnLocalCoordinates = onLocalCoordinates;
            }
        }

    }
}
