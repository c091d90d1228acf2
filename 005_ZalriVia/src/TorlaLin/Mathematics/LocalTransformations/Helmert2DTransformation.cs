using System;
using System.Linq;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.LocalTransformations
{
    /// <summary>
    /// Helmert 2D transformation.
    /// Implementation is according to chapter 5 in planlegginoghandtering
    /// </summary>
    public class Helmert2DTransformation
    {
        
        private Helmert2DTransformation.Helmert2DParameters hP;
        

        public Helmert2DTransformation(Helmert2DParameters hPIncoming)
        {
            hP = hPIncoming;
            //convert to radian from deg minutec
            hP.dRotation = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, hP.dRotation);
            
        }



        public ZalriVia.Business.Kinematics.dVector3 GetTransformedCoordinates(ZalriVia.Business.Kinematics.dVector3 unTransformCoordinates)
        {
            ZalriVia.Business.Kinematics.dVector3 dTempdVecForTransformation = new ZalriVia.Business.Kinematics.dVector3();

            //variables

            //convert the scalefactor of dimension 10^6 to a plain number
            double temp0 = (1 + hP.scaleFactor * Math.Pow(10, -6)) * Math.Cos(hP.dRotation);
            double temp5 = (1 + hP.scaleFactor * Math.Pow(10, -6)) * Math.Sin(hP.dRotation);
            // X holds northing and Y easting, matching the order of the translation fields.
            dTempdVecForTransformation.X = hP.dNorthing + unTransformCoordinates.X * temp0 - unTransformCoordinates.Y * temp5;
            dTempdVecForTransformation.Y = hP.dEasting + temp5 * unTransformCoordinates.X + temp0 * unTransformCoordinates.Y;

            //no change in height - a plane
            dTempdVecForTransformation.Z = unTransformCoordinates.Z;

            return dTempdVecForTransformation;
        }

        /// <summary>
        /// Helmert datastruct
        /// </summary>
        public struct Helmert2DParameters
        {

            public double dNorthing; // opp, + nord i meters
            public double dEasting; // høyre, + ost i meters
            /// <summary>
            /// Parts per million; 0 means no scale change.
            /// </summary>
            public double scaleFactor; // in dimension 10^6
            public double dRotation; // positiv  med klokka in degree
            public Helmert2DParameters(double dNorthingIncoming, double dEastingIncoming, double scalefactorIncoming, double dRotationIncoming)
            {
                dNorthing = dNorthingIncoming;
                dEasting = dEastingIncoming;
                scaleFactor = scalefactorIncoming;
                dRotation = dRotationIncoming;


            }
        }



    }
}
