/*
 * Supplies the ellipsoid constants used by the coordinate conversions. EllipsoidParameters takes a
 * semimajor axis and a flattening and derives the other shape values once at construction.
 * EllipsoidClass maps each Ellipsoid enum value to the axis and flattening it is built from.
 * Projection classes then read the derived fields directly.
 */
using System;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
    /// <summary>
    /// All derived fields follow from a (the semimajor axis, in metres for the values used below)
    /// and f (the flattening).
    /// </summary>
    public struct EllipsoidParameters
    {
        internal double a;
        internal double f;
        internal double e_squared;
        internal double e;
        internal double b;
        internal double n;
        internal double ee_squared;
        internal double a_hat;

        internal EllipsoidParameters(
            double a_Incoming,
            double f_Incoming)
        {
            a = a_Incoming;
            f = f_Incoming;
            // First eccentricity squared. For WGS84, f ≈ 0.0033528 gives e² ≈ 0.0066944.
            e_squared = f * (2.0 - f);
            // Semiminor axis; for WGS84 this is about 6356752.3 m.
            b = a * (1.0 - f);
            // Third flattening, used by the series for a_hat.
            n = (a - b) / (a + b);
            // Eccentricity, which the projections use as an exponent as well as a factor.
            e = Math.Sqrt(e_squared);
            // Rectifying radius from the series a/(1+n)·(1 + n²/4 + n⁴/64).
            a_hat = (a / (1 + n)) * (1 + (Math.Pow(n, 2) / 4.0) + (Math.Pow(n, 4) / 64.0));
            // Second eccentricity squared, derived from the first.
            ee_squared = e_squared / (1.0 - e_squared);
        }
    }

    internal static class EllipsoidClass
    {
        /// <summary>
        /// Most cases pass the flattening as 1 divided by the inverse flattening. Krassowsky and
        /// TemporarySiteAustralia pass the flattening value itself. Any enum value without its own
        /// case falls through to default.
        /// </summary>
        internal static EllipsoidParameters GetEllipsoidParameters(Ellipsoid ellipsoidIncoming)
        {
            Ellipsoid localEllipsoid = ellipsoidIncoming;

            switch (localEllipsoid)
            {
                case Ellipsoid.GRS1980:
                    {
                        return new EllipsoidParameters(
                            6378137.00,
                            1.0 / 298.257222100882711243);
                    }
                case Ellipsoid.WGS84:
                    {
                        return new EllipsoidParameters(
                            6378137.00,
                            1.0 / 298.257223563);
                    }
                case Ellipsoid.Mod_Bessel: //Mod_Bessel Military
                    {
                        return new EllipsoidParameters(
                            6377492.0176,
                            1.0 / 299.15281285);
                    }
                case Ellipsoid.Bessel:
                    {
                        return new EllipsoidParameters(
                            6377397.155,    // Semimajor axis (a)
                            1.0 / 299.15281285);
                    }
                case Ellipsoid.Krassowsky:
                    {
                        return new EllipsoidParameters(
                            6378245.0,
                            0.003352329816439993);
                    }
                case Ellipsoid.International_1924:
                    {
                        return new EllipsoidParameters(
                            6378388.00,
                            1.0 / 297.0);
                    }
                case Ellipsoid.Clarke1866:
                    {
                        return new EllipsoidParameters(
                            6378206.4,
                            1.0 / 294.9786982138982);
                    }
                case Ellipsoid.Airy1830:
                    {
                        return new EllipsoidParameters(
                           6377563.396,
                           1.0 / 299.3249646);
                    }
                case Ellipsoid.Everest1830:
                    {
                        return new EllipsoidParameters(
                            6377298.556,
                            1.0 / 300.8017);
                    }
                case Ellipsoid.TemporarySiteAustralia:
                    {
                        return new EllipsoidParameters(
                            6378137.00,
                            0.0033528106718306487);
                    }
                default:
                    {
                        return new EllipsoidParameters(
                            6378137.00,
                            0.003352810681225);
                    }
            }

        }
    }
}
