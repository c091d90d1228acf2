/*
 * Projects geographic points to grid easting and northing and back, on an ellipsoid, with a
 * transverse cylindrical conformal mapping. Algorithm chooses between two formula sets: a series
 * in the third flattening (Jhs) and a power series in the longitude difference (Snyder). The
 * constructor checks the method and then precomputes the ellipsoid- and origin-dependent constants
 * into fields, so each per-point method only evaluates short series. ConvertForward,
 * ConvertReverse and GetScaleFactor dispatch on the algorithm field, and GetGridConvergence uses
 * one formula for both. EastingPrefix replaces the parameter struct with a shifted false easting,
 * and later conversions read that struct.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Implements a Transverse Mercator Transform.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.TransverseMercator)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TransverseMercatorSouthOrientated)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
    public sealed class TransverseMercatorProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        #region Constructors

        /// <summary>
        /// The order of steps matters. referenceEllipsoid is built before any series coefficient.
        /// The forward coefficients exist before originMeridianArc, because its default branch
        /// reads them. projectionParameters is assigned before the switch on the origin latitude.
        /// An unsupported method throws ArgumentOutOfRangeException after the base constructor has
        /// run but before the cached constants are computed.
        /// </summary>
        public TransverseMercatorProjection(TransverseMercatorProjectionParameters projection, EllipsoidParameters ellipsoid, CoordinateOperationMethod method = CoordinateOperationMethod.TransverseMercator) : base(projection, ellipsoid, method)
        {
            this.algorithm = TransverseMercatorProjectionAlgorithm.Jhs;
            // The discarded switch only validates method; either accepted value passes through
            // unchanged.
            _ = method switch
            {
                CoordinateOperationMethod.TransverseMercator => CoordinateOperationMethod.TransverseMercator,
                CoordinateOperationMethod.TransverseMercatorSouthOrientated => CoordinateOperationMethod.TransverseMercatorSouthOrientated,
                _ => throw new ArgumentOutOfRangeException(nameof(method))
            };
            this.projectionParameters = projection;
            // The original false easting is kept apart so that EastingPrefix always adds the
            // prefix to this value, not to an already prefixed easting.
            this.unprefixedEasting = projection.Offset.Easting;
            this.referenceEllipsoid = new Ellipsoid(ellipsoid);
            // South-orientated instances report a westing, southing, height axis order through
            // SystemParameters. The formulas below stay the same, and every result point is built
            // with these SystemParameters.
            if (this.Method == CoordinateOperationMethod.TransverseMercatorSouthOrientated)
            {
                var axisOrder = new TopocentricSystemParameters(LengthUnit.Meter, new System.Collections.Generic.List<TopocentricAxis>() { TopocentricAxis.Westing, TopocentricAxis.Southing, TopocentricAxis.Height });
                this.SystemParameters = axisOrder;
            }
            // The rectifying radius is A = a/(1+n)·(1 + n²/4 + n⁴/64), where n is the third
            // flattening. It turns the unitless Jhs series values into metres.
            this.rectifyingRadius = ellipsoid.SemiMajorAxis / (1 + this.referenceEllipsoid.ThirdFlattening) * (1 + Math.Pow(this.referenceEllipsoid.ThirdFlattening, 2) / 4 + Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4) / 64);
            // There are four forward coefficients, each a polynomial in the third flattening
            // truncated at n⁴. Index i multiplies the terms in 2(i+1) times the angle, both in
            // ConvertForwardJhs and in the origin arc below.
            this.forwardSeriesCoefficients = new[]
            {
                (0.5 * this.referenceEllipsoid.ThirdFlattening) - (2.0 / 3.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 2)) + (5.0 / 16.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 3)) + (41.0 / 180.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4)),
                (13.0 / 48.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 2)) - (3.0 / 5.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 3)) + (557.0 / 1440.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4)),
                (61.0 / 240.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 3)) - (103.0 / 140.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4)), (49561.0 / 161280.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4))
            };
            // These are the reverse counterparts read by ConvertReverseJhs. The first one shares
            // its n and n² terms with the forward set and differs from n³ on.
            this.reverseSeriesCoefficients = new[]
            {
                (0.5 * this.referenceEllipsoid.ThirdFlattening) - (2.0 / 3.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 2)) + (37.0 / 96.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 3)) - (1 / 360.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4)),
                (1.0 / 48.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 2)) + (1.0 / 15.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 3)) - (437.0 / 1440.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4)),
                (17.0 / 480.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 3)) - (37.0 / 840.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4)), (4397.0 / 161280.0 * Math.Pow(this.referenceEllipsoid.ThirdFlattening, 4))
            };
            // NaN is only a placeholder; each arm of the switch below assigns a value.
            this.originMeridianArc = Double.NaN;
            // The cases match only exact doubles. The pole cases give ±A·π/2 directly, so Math.Tan
            // is not evaluated at ±π/2. Latitude 0 gives 0, which the default branch would also
            // yield.
            switch (this.projectionParameters.NaturalOrigin.Latitude)
            {
                case -Math.PI / 2:
                    this.originMeridianArc = -this.rectifyingRadius * (Math.PI / 2);
                    break;

                case 0:
                    this.originMeridianArc = 0;
                    break;

                case Math.PI / 2:
                    this.originMeridianArc = this.rectifyingRadius * (Math.PI / 2);
                    break;

                default:
                    // The default branch repeats the forward Jhs steps with zero longitude
                    // difference: isometric latitude, then conformal latitude, then the sine
                    // series. As a result, ConvertForwardJhs at the natural origin reproduces
                    // exactly this arc.
                    var psiOrigin = MathFunctions.Asinh(Math.Tan(this.projectionParameters.NaturalOrigin.Latitude)) - (this.referenceEllipsoid.Eccentricity * MathFunctions.Atanh(this.referenceEllipsoid.Eccentricity * Math.Sin(this.projectionParameters.NaturalOrigin.Latitude)));
                    var thetaOrigin = Math.Atan(Math.Sinh(psiOrigin));
                    var deltak = thetaOrigin;
                    deltak += this.forwardSeriesCoefficients[0] * Math.Sin(2 * thetaOrigin);
                    deltak += this.forwardSeriesCoefficients[1] * Math.Sin(4 * thetaOrigin);
                    deltak += this.forwardSeriesCoefficients[2] * Math.Sin(6 * thetaOrigin);
                    deltak += this.forwardSeriesCoefficients[3] * Math.Sin(8 * thetaOrigin);
                    this.originMeridianArc = this.rectifyingRadius * deltak;
                    break;
            }
            // Here n holds the first eccentricity, so the factor is 1 − e²/4 − 3e⁴/64 − 5e⁶/256.
            // ConvertReverseSnyder divides a meridian length by a times this factor to get the
            // angle its footpoint series expands around.
            var n = this.referenceEllipsoid.Eccentricity;
            this.meridianArcFactor = 1 - (0.25 * Math.Pow(n, 2)) - ((3 * Math.Pow(n, 4)) / 64) - ((5 * Math.Pow(n, 6)) / 256);
            // This is M0, the meridian length from the equator to the origin latitude. The Snyder
            // forward subtracts it, and the Snyder reverse adds it back.
            this.originMeridionalLength = this.referenceEllipsoid.GetMeridionalLengthFromEquator(this.projectionParameters.NaturalOrigin.Latitude);
            // prevN is (1 − √(1−e²))/(1 + √(1−e²)). u1 to u4 are the coefficients of sin2μ, sin4μ,
            // sin6μ and sin8μ in the footpoint latitude series.
            var prevN = (1 - Math.Sqrt(1 - this.referenceEllipsoid.EccentricitySquared)) / (1 + Math.Sqrt(1 - this.referenceEllipsoid.EccentricitySquared));
            var u1 = (3.0 / 2 * prevN) - (Math.Pow(prevN, 3) * 27 / 32);
            var u2 = (21.0 / 16 * Math.Pow(prevN, 2)) - (Math.Pow(prevN, 4) * 55 / 32);
            var u3 = Math.Pow(prevN, 3) * 151 / 96;
            var u4 = Math.Pow(prevN, 4) * 1097 / 512;
            // Writing sin4μ, sin6μ and sin8μ as sin2μ times polynomials in c = cos2μ gives
            // sin2μ·[(u1−u3) + c(2u2−4u4) + c²(4u3) + c³(8u4)]. These four values are that
            // bracket's coefficients, evaluated in nested form in ConvertReverseSnyder.
            this.footpointCoefficient1 = u1 - u3;
            this.footpointCoefficient2 = (2 * u2) - (4 * u4);
            this.footpointCoefficient3 = 4 * u3;
            this.footpointCoefficient4 = 8 * u4;
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Built from the ellipsoid parameters, it supplies the eccentricities, the third
        /// flattening, the radii of curvature and the meridian lengths.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid referenceEllipsoid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] forwardSeriesCoefficients;

        /// <summary>
        /// This is metres per radian of the series results. It converts the Jhs values to grid
        /// distances and back.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double rectifyingRadius;

        /// <summary>
        /// This is A·ξ at the natural origin. The Jhs forward northing subtracts it, and the Jhs
        /// reverse adds it back.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double originMeridianArc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] reverseSeriesCoefficients;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double meridianArcFactor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double originMeridionalLength;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double footpointCoefficient1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double footpointCoefficient2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double footpointCoefficient3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double footpointCoefficient4;

        /// <summary>
        /// This field is not readonly because EastingPrefix replaces it. The offset is always read
        /// through this field, so a new prefix applies to every later call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransverseMercatorProjectionParameters projectionParameters;

        /// <summary>
        /// The getter only echoes this value; the arithmetic happens once, in the setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte eastingPrefix;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double unprefixedEasting;

        /// <summary>
        /// The constructor and the Algorithm setter store only Jhs or Snyder here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransverseMercatorProjectionAlgorithm algorithm;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="TransverseMercatorProjection" /> algorithm.
        /// </summary>
        /// <value>
        /// An enumeration of the possible values for the <see cref="TransverseMercatorProjection" /> algorithm. The default is <see cref="TransverseMercatorProjectionAlgorithm.Jhs" />.
        /// </value>
        /// <exception cref="ArgumentException">
        /// The value is neither <see cref="TransverseMercatorProjectionAlgorithm.Jhs" /> nor <see cref="TransverseMercatorProjectionAlgorithm.Snyder" />.
        /// </exception>
        public TransverseMercatorProjectionAlgorithm Algorithm { get => this.algorithm; set => this.algorithm = value == TransverseMercatorProjectionAlgorithm.Jhs || value == TransverseMercatorProjectionAlgorithm.Snyder ? value : throw new ArgumentException("The value of"); }

        /// <summary>
        /// Setting the prefix adds value·10^k to the original false easting, where k is the ceiling
        /// of its base-10 logarithm. For a false easting of 500000, log10 is about 5.70, so k = 6,
        /// and prefix 3 gives 3500000. The base is always unprefixedEasting, so setting 3 and then
        /// 4 gives 4500000, not a sum of both.
        /// </summary>
        public byte EastingPrefix
        {
            get => this.eastingPrefix;
            set
            {
                this.eastingPrefix = value;
                var modifierPowerOfTen = Math.Ceiling(Math.Log(this.unprefixedEasting, 10));
                var modifier = this.unprefixedEasting + (value * Math.Pow(10, modifierPowerOfTen));
                // Only the easting changes. The cached constants depend only on the natural origin
                // and the ellipsoid, so they stay valid. The scale factor and spatial reference id
                // are copied, and the new offset carries no height.
                this.projectionParameters = new TransverseMercatorProjectionParameters(this.projectionParameters.NaturalOrigin, (ScaleFactor)this.projectionParameters.ScaleFactor, new TopocentricPoint(modifier, this.projectionParameters.Offset.Northing, LengthUnit.Meter), this.projectionParameters.SpatialReferenceId);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Converts the forward.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="NotSupportedException"></exception>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // The default arm throws NotSupportedException for any other value, which neither the
            // constructor nor the setter stores.
            return this.algorithm switch
            {
                TransverseMercatorProjectionAlgorithm.Jhs => this.ConvertForwardJhs(point),
                TransverseMercatorProjectionAlgorithm.Snyder => this.ConvertForwardSnyder(point),
                _ => throw new NotSupportedException()
            };
        }

        /// <summary>
        /// Converts the reverse.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="NotSupportedException"></exception>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // This is the same dispatch as ConvertForward, so forward and reverse use one formula
            // set as long as Algorithm is not changed between calls.
            return this.algorithm switch
            {
                TransverseMercatorProjectionAlgorithm.Jhs => this.ConvertReverseJhs(point),
                TransverseMercatorProjectionAlgorithm.Snyder => this.ConvertReverseSnyder(point),
                _ => throw new NotSupportedException()
            };
        }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="NotSupportedException"></exception>
        public override double GetScaleFactor(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            var scaleFactor = 0.0;
            switch (this.algorithm)
            {
                case TransverseMercatorProjectionAlgorithm.Jhs:
                {
                    // This is the approximation k0·(1 + ½cos²φ·Δλ²), with Δλ in radians. For Δλ =
                    // 0.05236 (3°), φ = 0 and k0 = 0.9996, it gives 0.9996 × 1.0013708 ≈ 1.00097.
                    // On the central meridian it returns k0 exactly.
                    var deltaLon = point.Longitude - this.projectionParameters.NaturalOrigin.Longitude;
                    scaleFactor = this.projectionParameters.ScaleFactor * (1 + (0.5 * Math.Pow(Math.Cos(point.Latitude), 2) * Math.Pow(deltaLon, 2)));
                    break;
                }

                case TransverseMercatorProjectionAlgorithm.Snyder:
                {
                    // The Snyder series runs in v = Δλ·cosφ up to v⁶, with t = tan²φ and c =
                    // e²cos²φ/(1−e²). At v = 0 it also reduces to k0.
                    var v = (point.Longitude - this.projectionParameters.NaturalOrigin.Longitude) * Math.Cos(point.Latitude);
                    var t = Math.Pow(Math.Tan(point.Latitude), 2);
                    var c = this.referenceEllipsoid.EccentricitySquared * Math.Pow(Math.Cos(point.Latitude), 2) / (1 - this.referenceEllipsoid.EccentricitySquared);
                    scaleFactor = this.projectionParameters.ScaleFactor * (1 + ((1 + c) * Math.Pow(v, 2) * 0.5) + (((5 - (4 * t)) + (42 * c) + (13 * Math.Pow(c, 2)) - (28 * this.referenceEllipsoid.EccentricitySquared)) * Math.Pow(v, 4) / 24) + (((61 - (148 * t)) + (16 * Math.Pow(t, 2))) * Math.Pow(v, 6) / 720));
                    break;
                }

                default: throw new NotSupportedException();
            }
            return scaleFactor;
        }

        /// <summary>
        /// Gets the meridian convergence angle.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public override double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // One formula serves both algorithms: γ ≈ Δλ·sinφ·(1 + ⅓·r(2r−1)·cos²φ·Δλ²), with r =
            // 1 + e′²cos²φ. It is zero on the central meridian and on the equator.
            var deltaLon = point.Longitude - this.projectionParameters.NaturalOrigin.Longitude;
            var r = 1 + (Math.Pow(Math.Cos(point.Latitude), 2) * this.referenceEllipsoid.SecondEccentricitySquared);
            var convergence = (deltaLon * Math.Sin(point.Latitude) * (1 + (1.0 / 3.0 * r * ((2 * r) - 1) * Math.Pow(Math.Cos(point.Latitude), 2) * Math.Pow(deltaLon, 2))));
            return convergence;
        }

        /// <summary>
        /// Converts a point forward using the <see cref="TransverseMercatorProjectionAlgorithm.Jhs" /> algorithm.
        /// </summary>
        private TopocentricPoint ConvertForwardJhs(GeographicPoint point)
        {
            var u = point.Latitude;
            var t = point.Longitude;
            // Isometric latitude: asinh(tan(lat)) - e * atanh(e * sin(lat)).
            var p = MathFunctions.Asinh(Math.Tan(u)) - (this.referenceEllipsoid.Eccentricity * MathFunctions.Atanh(this.referenceEllipsoid.Eccentricity * Math.Sin(u)));
            // theta1 is the conformal latitude. prime_delta and prime_theta are its transverse
            // spherical coordinates, measured from the origin meridian.
            var theta1 = Math.Atan(Math.Sinh(p));
            var prime_delta = MathFunctions.Atanh(Math.Cos(theta1) * Math.Sin(t - this.projectionParameters.NaturalOrigin.Longitude));
            var prime_theta = Math.Asin(Math.Sin(theta1) * Math.Cosh(prime_delta));
            // k and l add the four series terms to give the ellipsoidal η and ξ. Multiplied by A,
            // they become metres east of the central meridian and along it from the equator.
            var k = prime_delta;
            k += this.forwardSeriesCoefficients[0] * Math.Cos(2 * prime_theta) * Math.Sinh(2 * prime_delta);
            k += this.forwardSeriesCoefficients[1] * Math.Cos(4 * prime_theta) * Math.Sinh(4 * prime_delta);
            k += this.forwardSeriesCoefficients[2] * Math.Cos(6 * prime_theta) * Math.Sinh(6 * prime_delta);
            k += this.forwardSeriesCoefficients[3] * Math.Cos(8 * prime_theta) * Math.Sinh(8 * prime_delta);
            var l = prime_theta;
            l += this.forwardSeriesCoefficients[0] * Math.Sin(2 * prime_theta) * Math.Cosh(2 * prime_delta);
            l += this.forwardSeriesCoefficients[1] * Math.Sin(4 * prime_theta) * Math.Cosh(4 * prime_delta);
            l += this.forwardSeriesCoefficients[2] * Math.Sin(6 * prime_theta) * Math.Cosh(6 * prime_delta);
            l += this.forwardSeriesCoefficients[3] * Math.Sin(8 * prime_theta) * Math.Cosh(8 * prime_delta);
            // At the natural origin prime_delta is 0, so k = 0 and the easting equals the false
            // easting. There A·l equals originMeridianArc, so the northing equals the false
            // northing. Altitude and epoch pass through unchanged.
            var easting = this.projectionParameters.Offset.Easting + (this.projectionParameters.ScaleFactor * this.rectifyingRadius * k);
            var northing = this.projectionParameters.Offset.Northing + (this.projectionParameters.ScaleFactor * ((this.rectifyingRadius * l) - this.originMeridianArc));
            var result = new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
            return result;
        }

        private TopocentricPoint ConvertForwardSnyder(GeographicPoint point)
        {
            // v is Δλ·cosφ, t is tan²φ and n is e²cos²φ/(1−e²). m − mp is the meridian distance
            // from the origin latitude, and nday is the prime vertical radius of curvature.
            var v = (point.Longitude - this.projectionParameters.NaturalOrigin.Longitude) * Math.Cos(point.Latitude);
            var t = Math.Pow(Math.Tan(point.Latitude), 2);
            var n = this.referenceEllipsoid.EccentricitySquared * Math.Pow(Math.Cos(point.Latitude), 2) / (1 - this.referenceEllipsoid.EccentricitySquared);
            var m = this.referenceEllipsoid.GetMeridionalLengthFromEquator(point.Latitude);
            var mp = this.originMeridionalLength;
            var nday = this.referenceEllipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
            // The easting carries the odd powers of v up to v⁵, and the northing the even powers
            // up to v⁶. At v = 0 they reduce to the false easting, and to the false northing plus
            // k0·(m − mp).
            var easting = this.projectionParameters.Offset.Easting + (this.projectionParameters.ScaleFactor * nday * (v + (1 - t + n) * (Math.Pow(v, 3) / 6) + ((5 - (18 * t) + Math.Pow(t, 2) + (72 * n) - (58 * this.referenceEllipsoid.SecondEccentricitySquared)) * Math.Pow(v, 5) / 120)));
            var northing = this.projectionParameters.Offset.Northing + (this.projectionParameters.ScaleFactor * (m - mp + nday * Math.Tan(point.Latitude) * ((Math.Pow(v, 2) / 2) + ((5 - t + (9 * n) + (4 * Math.Pow(n, 2))) * Math.Pow(v, 4) / 24) + ((61 - (58 * t) + Math.Pow(t, 2) + (600 * n) - (330 * this.referenceEllipsoid.SecondEccentricitySquared)) * Math.Pow(v, 6) / 720))));
            var result = new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
            return result;
        }

        private GeographicPoint ConvertReverseJhs(TopocentricPoint point)
        {
            // Dividing the grid offsets by k0·A gives the unitless η and ξ. Adding
            // k0·originMeridianArc undoes its subtraction in ConvertForwardJhs, so both directions
            // share one northing origin.
            var deltaEasting = (point.Easting - this.projectionParameters.Offset.Easting) / (this.rectifyingRadius * this.projectionParameters.ScaleFactor);
            var deltaNorthing = (point.Northing - this.projectionParameters.Offset.Northing + (this.projectionParameters.ScaleFactor * this.originMeridianArc)) / (this.rectifyingRadius * this.projectionParameters.ScaleFactor);

            // Subtracting the reverse series recovers the transverse spherical values ξ′ and η′.
            var prime_theta = deltaNorthing;
            prime_theta -= this.reverseSeriesCoefficients[0] * Math.Sin(2 * deltaNorthing) * Math.Cosh(2 * deltaEasting);
            prime_theta -= this.reverseSeriesCoefficients[1] * Math.Sin(4 * deltaNorthing) * Math.Cosh(4 * deltaEasting);
            prime_theta -= this.reverseSeriesCoefficients[2] * Math.Sin(6 * deltaNorthing) * Math.Cosh(6 * deltaEasting);
            prime_theta -= this.reverseSeriesCoefficients[3] * Math.Sin(8 * deltaNorthing) * Math.Cosh(8 * deltaEasting);

            var prime_delta = deltaEasting;
            prime_delta -= this.reverseSeriesCoefficients[0] * Math.Cos(2 * deltaNorthing) * Math.Sinh(2 * deltaEasting);
            prime_delta -= this.reverseSeriesCoefficients[1] * Math.Cos(4 * deltaNorthing) * Math.Sinh(4 * deltaEasting);
            prime_delta -= this.reverseSeriesCoefficients[2] * Math.Cos(6 * deltaNorthing) * Math.Sinh(6 * deltaEasting);
            prime_delta -= this.reverseSeriesCoefficients[3] * Math.Cos(8 * deltaNorthing) * Math.Sinh(8 * deltaEasting);

            // t is the conformal latitude, and p is its isometric latitude.
            var t = Math.Asin(Math.Sin(prime_theta) / Math.Cosh(prime_delta));
            var p = MathFunctions.Asinh(Math.Tan(t));

            // This solves ψ = p + e·atanh(e·tanh ψ) for the geodetic isometric latitude by four
            // fixed substitutions starting from p, with no tolerance check. tanh ψ equals the sine
            // of the latitude that atan(sinh ψ) returns.
            var psiF = p;
            var iterations = 0;
            while (iterations < 4)
            {
                psiF = p + this.referenceEllipsoid.Eccentricity * MathFunctions.Atanh(this.referenceEllipsoid.Eccentricity * Math.Tanh(psiF));
                iterations++;
            }
            var tt = Math.Atan(Math.Sinh(psiF));

            // The longitude is the origin longitude plus asin(tanh η′ / cos t). Height and epoch
            // are copied from the input point.
            var l = this.projectionParameters.NaturalOrigin.Longitude + Math.Asin(Math.Tanh(prime_delta) / Math.Cos(t));
            var result = new GeographicPoint((Angle)tt, (Angle)l, (Length)point.Height, point.Epoch);
            return result;
        }

        private GeographicPoint ConvertReverseSnyder(TopocentricPoint point)
        {
            double ff, fpp, znu, zrho, zbb;
            // ii is the meridian length of the point: the origin length M0 plus the grid northing
            // difference divided by the scale factor.
            var ii = this.originMeridionalLength + ((point.Northing - this.projectionParameters.Offset.Northing) / this.projectionParameters.ScaleFactor);
            // zbb is μ. ff is then the footpoint latitude: μ plus sin2μ times the cubic in fpp =
            // cos2μ, whose coefficients the constructor prepared.
            zbb = ii / (this.referenceEllipsoid.SemiMajorAxis * this.meridianArcFactor);
            var sin2zbb = Math.Sin(2 * zbb);
            fpp = Math.Cos(2 * zbb);
            ff = zbb + (sin2zbb * (this.footpointCoefficient1 + (fpp * (this.footpointCoefficient2 + (fpp * (this.footpointCoefficient3 + (this.footpointCoefficient4 * fpp)))))));
            // znu is tan²φ1 and zrho is e′²cos²φ1. v is the easting difference divided by k0 and
            // by the prime vertical radius at the footpoint.
            znu = Math.Pow(Math.Tan(ff), 2);
            var v = (point.Easting - this.projectionParameters.Offset.Easting) / (this.referenceEllipsoid.GetRadiusOfCurvatureInThePrimeVertical(ff) * this.projectionParameters.ScaleFactor);
            zrho = this.referenceEllipsoid.SecondEccentricitySquared * Math.Pow(Math.Cos(ff), 2);
            // The latitude is the footpoint latitude minus ν1·tanφ1/ρ1 times a series in v up to
            // v⁶. The longitude then adds the odd series up to v⁵, divided by cosφ1. At the false
            // origin v = 0 and ii = M0, so the result is the footpoint latitude of M0 and the
            // origin longitude.
            var fd = ff - (this.referenceEllipsoid.GetRadiusOfCurvatureInThePrimeVertical(ff) * Math.Tan(ff) / this.referenceEllipsoid.GetRadiusOfCurvatureInTheMeridian(ff) * (Math.Pow(v, 2) * 0.5 - ((5 + (3 * znu) + (10 * zrho) - (4 * Math.Pow(zrho, 2)) - (9 * this.referenceEllipsoid.SecondEccentricitySquared)) * Math.Pow(v, 4) / 24) + ((61 + (90 * znu) + (298 * zrho) + (45 * Math.Pow(znu, 2)) - (252 * this.referenceEllipsoid.SecondEccentricitySquared) - (3 * Math.Pow(zrho, 2))) * Math.Pow(v, 6) / 720)));
            var lamf = this.projectionParameters.NaturalOrigin.Longitude + ((v - ((1 + (2 * znu) + zrho) * Math.Pow(v, 3) / 6) + ((5 - (2 * zrho) + (28 * znu) - (3 * Math.Pow(zrho, 2)) + (8 * this.referenceEllipsoid.SecondEccentricitySquared) + (24 * Math.Pow(znu, 2))) * Math.Pow(v, 5) / 120)) / Math.Cos(ff));
            var result = new GeographicPoint((Angle)fd, (Angle)lamf, (Length)point.Height, point.Epoch);
            return result;
        }

        #endregion Methods
    }
}
