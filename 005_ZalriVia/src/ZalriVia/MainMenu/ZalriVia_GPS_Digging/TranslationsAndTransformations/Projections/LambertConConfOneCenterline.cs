using System;
using System.Linq;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelpClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    /// <summary>
    /// Noter til Lambert Projektionen
    /// F = facor av en eller anden grund
    /// r er længde fra pol til coordinate
    /// r0 er længde med lat og ln origin
    /// theta er n*(Long-LongOrigin)
    /// Pol er modsatte side af hvor coordinatsystemet berører jorden (1 spids)
    /// kig på beskrivelse i billedemappe fra Matlab
    /// 
    /// 
    /// 
    /// LambertConConfOneCenterline (PCS_Lambert_Conformal_Conic) bruger
    /// Origo som false Easting og false Northen
    /// 
    /// latitude_of_origin = 58,2756
    /// central_meridian = 13,4079
    /// false_easting = -169,3
    /// false_northing = 46,1
    /// 
    /// scale_factor = 1
    /// LongLat from WellKnown text 
    /// 
    /// Fandt:
    /// http://notatnu.dk/10/4/0?area_id=602 Section 2.3 - 2.4 Lambert Konform konisk projection (Nationale kortlægnings måder)
    /// http://geotrans.nga.mil/mcsiweb/Documents/MapProjections.pdf  Was on wikipedia carry projektion method
    /// http://mathworld.wolfram.com/LambertConformalConicProjection.html
    ///ting som man kender ud fra var ENE gitteret af den lambert konforme 
    ///https://trac.osgeo.org/gdal/wiki/NewCoordSyst -> Link til Across same c= hard code
    /// 
    /// </summary>
    class LambertConConfOneCenterline : ProjectionInterface//Med to CenterLines er det eksempelvis X--- dvs referencepunktet er i midten af X
    {
        /// <summary>
        /// One-parallel Lambert conformal conic. The cone constant n equals the sine of the origin
        /// latitude, so an origin on the equator gives n = 0, and F and r0 become NaN or infinite.
        /// </summary>
        EllipsoidParameters ellipsoidParameters;
        double dLongitudeNaturalOrigin;
        double dLatitudeNaturalOrigin;
        double scaleFactorNaturalOrigin;
        double m_NaturalOrigin;           
        double t_NaturalOrigin;
        double n;
        double F;
        double dFalseEastingAtOrigin;
        double dFalseNorthingAtOrigin;

        double t;
        double r;
        double r_NaturalOrigin;
        double theta;
        MainMenuForm mainMenuForm;


        internal LambertConConfOneCenterline
            (Misc.Ellipsoid ellipIncoming, double scaleFactorNaturalOrigin,
            double dLongitudeNaturalOrigin, double dLatitudeNaturalOrigin,
            double dFalseNorthingAtOrigin, double dFalseEastingAtOrigin, MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;
            ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);
            this.scaleFactorNaturalOrigin = scaleFactorNaturalOrigin;
            this.dLatitudeNaturalOrigin = dLatitudeNaturalOrigin;
            this.dLongitudeNaturalOrigin = dLongitudeNaturalOrigin;
            this.dFalseEastingAtOrigin = dFalseEastingAtOrigin;
            this.dFalseNorthingAtOrigin = dFalseNorthingAtOrigin;


            m_NaturalOrigin = Calculate_M(dLatitudeNaturalOrigin);                 
            t_NaturalOrigin = Calculate_T(dLatitudeNaturalOrigin);
            n =  Math.Sin(dLatitudeNaturalOrigin);
            // F is m0/(n·t0^n), so r at the origin latitude works out as a·k0·m0/n.
            F = m_NaturalOrigin / (n * Math.Pow(t_NaturalOrigin, n));
            r_NaturalOrigin = ellipsoidParameters.a * Math.Pow(t_NaturalOrigin, n) * F * scaleFactorNaturalOrigin;
            // A NaN radius at the origin is replaced by zero so the northing offset stays finite.
            // An infinite value is not caught.
            if (double.IsNaN(r_NaturalOrigin))
            {
                r_NaturalOrigin = 0;
            }
        }

        internal override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude,
            ref double north_coordinate, ref double eastcoordinate)
        {            
            t = Calculate_T(dLatitude);
            // These fields hold only the last point converted, so two threads sharing one instance
            // would overwrite each other's values.
            r = ellipsoidParameters.a * (F) * Math.Pow(t, n) * scaleFactorNaturalOrigin;
            theta = n * (dLongitude_Incoming_USEONLYONCE - dLongitudeNaturalOrigin);
            

            // The formulas give metres, and they are turned into the display unit last, as in the
            // transverse Mercator forward method.
            eastcoordinate = dFalseEastingAtOrigin + r * Math.Sin(theta);            
            north_coordinate = dFalseNorthingAtOrigin + r_NaturalOrigin - r * Math.Cos(theta);
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);

        }

        /// <summary>
        /// m = cos φ / sqrt(1 − e²·sin²φ).
        /// </summary>
        private double Calculate_M(double dLatitudeIncoming)
        {
            return Math.Cos(dLatitudeIncoming) / Math.Pow(1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dLatitudeIncoming), 2), 0.5);
        }

        /// <summary>
        /// t = tan(π/4 − φ/2) / ((1 − e·sin φ)/(1 + e·sin φ))^(e/2).
        /// </summary>
        private double Calculate_T(double dLatitideIncoming)
        {
            return Math.Tan(System.Math.PI / 4 - dLatitideIncoming / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dLatitideIncoming)) / (1 + ellipsoidParameters.e * Math.Sin(dLatitideIncoming)), ellipsoidParameters.e / 2);
        }

        internal override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dLongitudeIncoming = 0;
            dLatitudeIncoming = 0;
        }




  }
}
