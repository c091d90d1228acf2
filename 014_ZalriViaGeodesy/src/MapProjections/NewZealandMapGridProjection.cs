using System;
using System.Diagnostics;
using System.Numerics;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// The New Zealand Map Grid (coordinate operation method 9811): a complex polynomial of the
    /// latitude and longitude differences from the natural origin, on the International 1924
    /// ellipsoid, which the projection fixes.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.NewZealandMapGrid)]
    [MapProjection(MapProjectionSurface.Other, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
    public sealed class NewZealandMapGridProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>Semi-major axis of the International 1924 ellipsoid.</summary>
        private const double SemiMajorAxis = 6378388d;

        /// <summary>Inverse flattening of the International 1924 ellipsoid.</summary>
        private const double InverseFlattening = 297d;

        /// <summary>Latitude series: the isometric latitude difference from the latitude difference in units of 10^5 arc-seconds.</summary>
        private static readonly double[] A = { 0.6399175073, -0.1358797613, 0.063294409, -0.02526853, 0.0117879, -0.0055161, 0.0026906, -0.001333, 0.00067, -0.00034 };

        /// <summary>Complex series from the isometric coordinates to the grid.</summary>
        private static readonly Complex[] B =
        {
            new Complex(0.7557853228, 0d), new Complex(0.249204646, 0.003371507), new Complex(-0.001541739, 0.041058560),
            new Complex(-0.10162907, 0.01727609), new Complex(-0.26623489, -0.36249218), new Complex(-0.6870983, -1.1651967),
        };

        /// <summary>Complex series giving the first estimate of the reverse.</summary>
        private static readonly Complex[] C =
        {
            new Complex(1.3231270439, 0d), new Complex(-0.577245789, -0.007809598), new Complex(0.508307513, -0.112208952),
            new Complex(-0.15094762, 0.18200602), new Complex(1.01418179, 1.64497696), new Complex(1.9660549, 2.5127645),
        };

        /// <summary>Latitude series of the reverse.</summary>
        private static readonly double[] D = { 1.5627014243, 0.5185406398, -0.03333098, -0.1052906, -0.0368594, 0.007317, 0.01220, 0.00394, -0.0013 };

        /// <summary>Latitude difference of one unit of the series: 10^5 arc-seconds, in radians.</summary>
        private static readonly double LatitudeUnit = Angle.ToRadian(1e5, AngleUnit.ArcSecond);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly NewZealandMapGridProjectionParameters parameters;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid ellipsoid = new Ellipsoid(new EllipsoidParameters(SemiMajorAxis, InverseFlattening));

        /// <summary>
        /// Initializes a new instance of the <see cref="NewZealandMapGridProjection"/> class.
        /// </summary>
        /// <param name="projection">The natural origin and the false easting and northing.</param>
        public NewZealandMapGridProjection(NewZealandMapGridProjectionParameters projection)
            : base(projection, new EllipsoidParameters(SemiMajorAxis, InverseFlattening), CoordinateOperationMethod.NewZealandMapGrid)
        {
            parameters = projection;
        }

        /// <inheritdoc/>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            var latitude = (point.Latitude - parameters.NaturalOrigin.Latitude) / LatitudeUnit;
            double psi = 0d, power = 1d;
            for (var i = 0; i < A.Length; i++)
            {
                power *= latitude;
                psi += A[i] * power;
            }

            var z = Polynomial(B, new Complex(psi, point.Longitude - parameters.NaturalOrigin.Longitude));
            return new TopocentricPoint(parameters.Offset.Easting + (SemiMajorAxis * z.Imaginary), parameters.Offset.Northing + (SemiMajorAxis * z.Real), point.Altitude, point.Epoch, SystemParameters);
        }

        /// <inheritdoc/>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            var z = new Complex((point.Northing - parameters.Offset.Northing) / SemiMajorAxis, (point.Easting - parameters.Offset.Easting) / SemiMajorAxis);
            var zeta = Polynomial(C, z);
            // Two Newton steps on z = Σ B[n] ζ^(n+1) refine the first estimate.
            for (var iteration = 0; iteration < 2; iteration++)
            {
                Complex numerator = z, denominator = Complex.Zero, power = Complex.One;
                for (var n = 0; n < B.Length; n++)
                {
                    denominator += (n + 1) * B[n] * power;
                    power *= zeta;
                    numerator += n * B[n] * power;
                }

                zeta = numerator / denominator;
            }

            double latitude = 0d, term = 1d;
            for (var i = 0; i < D.Length; i++)
            {
                term *= zeta.Real;
                latitude += D[i] * term;
            }

            return new GeographicPoint((Angle)(parameters.NaturalOrigin.Latitude + (latitude * LatitudeUnit)), (Angle)(parameters.NaturalOrigin.Longitude + zeta.Imaginary), (Length)point.Height, point.Epoch);
        }

        /// <summary>
        /// The ratio of a short grid distance along the parallel to the same distance on the ellipsoid.
        /// </summary>
        public override double GetScaleFactor(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            const double step = 1e-6;
            var west = ConvertForward(new GeographicPoint(point.Latitude, point.Longitude - step, AngleUnit.Radian));
            var east = ConvertForward(new GeographicPoint(point.Latitude, point.Longitude + step, AngleUnit.Radian));
            var grid = Math.Sqrt(Math.Pow(east.Easting - west.Easting, 2d) + Math.Pow(east.Northing - west.Northing, 2d));
            return grid / (ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude) * Math.Cos(point.Latitude) * 2d * step);
        }

        /// <summary>
        /// The angle from grid north to true north at the point, from a short step along the meridian.
        /// </summary>
        public override double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            const double step = 1e-6;
            var south = ConvertForward(new GeographicPoint(point.Latitude - step, point.Longitude, AngleUnit.Radian));
            var north = ConvertForward(new GeographicPoint(point.Latitude + step, point.Longitude, AngleUnit.Radian));
            return Math.Atan2(north.Easting - south.Easting, north.Northing - south.Northing);
        }

        /// <summary>
        /// Σ coefficients[n] · x^(n+1).
        /// </summary>
        private static Complex Polynomial(Complex[] coefficients, Complex x)
        {
            Complex result = Complex.Zero, power = Complex.One;
            foreach (var coefficient in coefficients)
            {
                power *= x;
                result += coefficient * power;
            }

            return result;
        }
    }
}
