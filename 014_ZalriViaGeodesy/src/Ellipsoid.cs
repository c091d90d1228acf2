namespace ZalriVia.Geodesy {
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using System.Text;
	
	public sealed class Ellipsoid {
		/// <summary>
		/// π held as a decimal so that the area and volume stay in decimal arithmetic from start to
		/// finish.
		/// </summary>
		private static readonly decimal Pi = new decimal(1102470953, 185874565, 1703060790, false, 28);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string catalogEntry;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double eccentricity;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double eccentricitySquared;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double flattening;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double inverseFlattening;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double meridionalCircumference;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string catalog;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double secondEccentricitySquared;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double semiMajorAxis;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double semiMinorAxis;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double thirdFlattening;

		/// <summary>Initializes a new instance of the <seealso cref="T:Geodesy.Ellipsoid" /> class.</summary>
		/// <param name="parameters">The ellipsoid parameters.</param>
		public Ellipsoid(EllipsoidParameters parameters) {
			this.semiMajorAxis = parameters.SemiMajorAxis;
			// A sphere is stored with an infinite inverse flattening, giving a flattening of 0. An
			// inverse flattening of 0 would make the flattening infinite.
			this.flattening = 1.0 / parameters.InverseFlattening;
			this.catalog = parameters.Name;
			this.catalogEntry = parameters.SpatialReferenceId;
			// Every later derived value depends on the flattening, so the flattening must be set
			// before them. In the same way, eccentricity (line 45) reads EccentricitySquared,
			// which must already be assigned.
			this.eccentricitySquared = (2.0 - this.Flattening) * this.Flattening;
			this.eccentricity = Math.Sqrt(this.EccentricitySquared);
			this.inverseFlattening = parameters.InverseFlattening;
			this.semiMinorAxis = this.SemiMajorAxis * (1.0 - this.Flattening);
			this.thirdFlattening = this.Flattening / (2.0 - this.Flattening);
			// A series in e to the sixth power, taken only to that order. The value is 2πa times
			// the same leading coefficient that GetMeridionalLengthFromEquator uses.
			this.meridionalCircumference = 2.0 * this.SemiMajorAxis * (1.0 - 0.25 * Math.Pow(this.eccentricity, 2.0) - 3.0 * Math.Pow(this.eccentricity, 4.0) / 64.0 - 5.0 * Math.Pow(this.eccentricity, 6.0) / 256.0) * Math.PI;
			// Second eccentricity squared: e'² = e²/(1 − f)². It becomes infinite as f approaches
			// 1.
			this.secondEccentricitySquared = this.Flattening * (2.0 - this.Flattening) / Math.Pow(1.0 - this.Flattening, 2.0);
		}

		/// <summary>Gets the authalic radius of the <seealso cref="T:Geodesy.Ellipsoid" />.</summary>
		/// <seealso cref="M:Geodesy.Ellipsoid.GetAuthalicLatitude(System.Double)" />
		public double AuthalicRadius {
			get {
				// Closed form of the authalic radius. It divides by e, so a sphere (e = 0) is taken
				// separately and gives a.
				if (this.Eccentricity == 0.0) {
					return this.SemiMajorAxis;
				}
				double num = (1.0 - this.EccentricitySquared) * (1.0 / (1.0 - this.EccentricitySquared) - 1.0 / (2.0 * this.Eccentricity) * Math.Log((1.0 - this.Eccentricity) / (1.0 + this.Eccentricity)));
				double num2 = this.SemiMajorAxis * Math.Sqrt(num * 0.5);
				return num2;
			}
		}

		/// <summary>
		/// Gets the aspect ratio of the <seealso cref="T:Geodesy.Ellipsoid" />'s semi axes.
		/// </summary>
		public double AspectRatio {
			get {
				double num = 1.0;
				double num2 = num - this.Flattening;
				return num2;
			}
		}

		/// <summary>
		/// Gets the angular eccentricity of the <seealso cref="T:Geodesy.Ellipsoid" />
		/// </summary>
		public double AngularEccentricity {
			get {
				double num = 1.0;
				double num2 = Math.Acos(num - this.Flattening);
				return num2;
			}
		}

		/// <summary>
		/// Gets the eccentricity of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double Eccentricity {
			get {
				double result = this.eccentricity;
				return result;
			}
		}

		/// <summary>
		/// Gets the eccentricity squared of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double EccentricitySquared {
			get {
				double result = this.eccentricitySquared;
				return result;
			}
		}

		/// <summary>
		/// Gets the equatorial circumference of the <seealso cref="T:Geodesy.Ellipsoid" />
		/// </summary>
		public double EquatorialCircumference {
			get {
				const double TwoPi = 6.283185307179586;
				double num = TwoPi;
				double num2 = num * this.SemiMajorAxis;
				return num2;
			}
		}

		/// <summary>
		/// Gets the flattening of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double Flattening {
			get {
				double result = this.flattening;
				return result;
			}
		}

		/// <summary>
		/// Gets the inverse flattening of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double InverseFlattening {
			get {
				double result = this.inverseFlattening;
				return result;
			}
		}

		public double LinearEccentricity {
			get {
				// sqrt(a² − b²), which equals a·e. It is zero for a sphere.
				double num = Math.Sqrt(Math.Pow(this.SemiMajorAxis, 2.0) - Math.Pow(this.SemiMinorAxis, 2.0));
				return num;
			}
		}

		/// <summary>Gets the mean radius of the <seealso cref="T:Geodesy.Ellipsoid" />.</summary>
		public double MeanRadius {
			get {
				double num = 1.0;
				// Mean radius R1 = (2a + b)/3, written as a(1 − f/3) because b = a(1 − f).
				double num2 = num - this.Flattening / 3.0;
				double num3 = num2 * this.SemiMajorAxis;
				return num3;
			}
		}

		/// <summary>
		/// Gets the meridional circumference of the <seealso cref="T:Geodesy.Ellipsoid" />
		/// </summary>
		public double MeridionalCircumference {
			get {
				double result = this.meridionalCircumference;
				return result;
			}
		}

		/// <summary>
		/// Gets the name of the ellipsoid.
		/// </summary>
		/// <returns>
		/// The name of the ellipsoid.
		/// </returns>
		public string Name {
			get {
				string result = this.catalog;
				return result;
			}
		}

		/// <summary>
		/// Gets the second eccentricity of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double SecondEccentricity {
			get {
				double result = Math.Sqrt(this.SecondEccentricitySquared);
				return result;
			}
		}

		/// <summary>
		/// Gets the second eccentricity squared of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double SecondEccentricitySquared {
			get {
				double result = this.secondEccentricitySquared;
				return result;
			}
		}

		/// <summary>
		/// Gets the second flattening of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double SecondFlattening {
			get {
				double numerator = this.Flattening;
				double num = 1.0;
				double num2 = numerator / (num - this.Flattening);
				return num2;
			}
		}

		/// <summary>
		/// Gets the semi-major axis of the <seealso cref="T:Geodesy.Ellipsoid" />. 
		/// </summary>
		public double SemiMajorAxis {
			get {
				double result = this.semiMajorAxis;
				return result;
			}
		}

		/// <summary>
		/// Gets the semi-minor axis of the <seealso cref="T:Geodesy.Ellipsoid" />. 
		/// </summary>
		public double SemiMinorAxis {
			get {
				double result = this.semiMinorAxis;
				return result;
			}
		}

		/// <summary>
		/// Gets the surface area of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public decimal SurfaceArea {
			get {
				// The area is computed in decimal so that squaring a large axis keeps more
				// significant digits than double would. Every cast from double to decimal throws
				// OverflowException when the value falls outside the decimal range.
				decimal axis = (decimal)SemiMajorAxis;
				decimal num;
				// A zero flattening makes the eccentricity zero, and the general formula would
				// divide by it, so the sphere case 4·π·a² is taken separately.
				if (Flattening == 0.0) {
					decimal num2 = (decimal)this.SemiMajorAxis;
					num = Decimal.Multiply(4, Decimal.Multiply(Pi, Decimal.Multiply(num2, num2)));
				} else {
					// Oblate case: area = 2πa²·(1 + (1 − e²)/e · atanh e). For a = 1 and e → 0 the
					// factor tends to 2, which gives back 4πa².
					decimal num3 = Decimal.Add(Decimal.One, Decimal.Multiply(Decimal.Divide(Decimal.Subtract(Decimal.One, (decimal)this.EccentricitySquared), (decimal)this.Eccentricity), (decimal)Atanh(this.Eccentricity)));

					num = Decimal.Multiply(2, Decimal.Multiply(Pi, Decimal.Multiply(num3, Decimal.Multiply(axis, axis))));
				}
				return num;
			}
		}

		/// <summary>
		/// Gets the third eccentricity of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double ThirdEccentricity {
			get {
				double result = Math.Sqrt(this.ThirdEccentricitySquared);
				return result;
			}
		}

		/// <summary>
		/// Gets the third eccentricity squared of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double ThirdEccentricitySquared {
			get {
				// e''² = f(2 − f)/(2 − 2f + f²), which is the same as (a² − b²)/(a² + b²).
				double num = this.Flattening * (2.0 - this.Flattening) / (2.0 - 2.0 * this.Flattening + Math.Pow(this.Flattening, 2.0));
				return num;
			}
		}

		/// <summary>
		/// Gets the third flattening of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double ThirdFlattening {
			get {
				double result = this.thirdFlattening;
				return result;
			}
		}

		/// <summary>
		/// Gets the volume of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public decimal Volume {
			get {
				decimal axis = (decimal)SemiMajorAxis;
				decimal num = (decimal)SemiMinorAxis;
				// Volume = 4/3·π·a²·b. The factor b is divided by 3 before the multiplication.
				decimal num2 = Decimal.Multiply(4, Decimal.Multiply(Pi, Decimal.Multiply(axis, Decimal.Multiply(axis, Decimal.Divide(num, 3m)))));
				return num2;
			}
		}

		/// <summary>
		/// Gets the volumetric radius of the <seealso cref="T:Geodesy.Ellipsoid" />.
		/// </summary>
		public double VolumetricRadius {
			get {
				double num = Math.Pow(this.SemiMajorAxis, 2.0);
				// Radius of the sphere that has the same volume: cube root of a²·b.
				double num2 = Math.Pow(num * this.SemiMinorAxis, 1.0 / 3.0);
				return num2;
			}
		}

		/// <summary>
		/// Rebuilds the defining parameters, using the stored inverse flattening and not 1/f, so
		/// the original value round-trips exactly.
		/// </summary>
		public EllipsoidParameters Parameters {
			get {
				Length semiMajorAxis = (Length)this.SemiMajorAxis;
				double inverseFlattening = this.InverseFlattening;
				EllipsoidParameters result = new EllipsoidParameters(semiMajorAxis, inverseFlattening, this.Name, this.catalogEntry);
				return result;
			}
		}

		/// <summary>
		/// Truncated series in e² up to e⁶. Its coefficients are folded into Horner form in cos 2φ
		/// so that only one sin and one cos are evaluated.
		/// </summary>
		public double GetAuthalicLatitude(double geographicLatitude) {
			double eccentricitySquared = this.EccentricitySquared;
			double num = Math.Pow(eccentricitySquared, 2.0);
			double num2 = Math.Pow(eccentricitySquared, 3.0);
			double num3 = -(eccentricitySquared / 3.0) - 31.0 * num / 180.0 - 59.0 * num2 / 560.0;
			double num4 = 17.0 * num / 360.0 + 61.0 * num2 / 1260.0;
			double num5 = -383.0 * num2 / 45360.0;
			// Converts the multiple-angle series into Horner form: sin2φ·(A + cos2φ·(2B +
			// cos2φ·4C)). This reproduces A·sin2φ + B·sin4φ + C·sin6φ.
			double value = num3 - num5;
			double value2 = 2.0 * num4;
			double value3 = 4.0 * num5;
			double value4 = Math.Sin(2.0 * geographicLatitude);
			double value5 = Math.Cos(2.0 * geographicLatitude);
			double num6 = geographicLatitude + value4 * (value + value5 * (value2 + value5 * value3));
			return num6;
		}

		/// <summary>
		/// Gets the conformal latitude of an <seealso cref="Angle" /> at
		/// the specified geographic latitude.
		/// </summary>
		/// <param name="geographicLatitude">
		/// The geographic latitude to calculate the conformal latitude at.
		/// </param>
		/// <returns>
		/// The conformal latitude.
		/// </returns>
		/// <remarks>
		/// The difference between geographic latitude and conformal latitude is analogous to the difference between geodetic latitude and geocentric latitude.
		/// </remarks>
		public double GetConformalLatitude(double geographicLatitude) {
			// Conformal latitude χ = asin(tanh ψ), with ψ the isometric latitude. At ±90° the
			// value of ψ is infinite, and tanh then returns ±1.
			double isometricLatitude = this.GetIsometricLatitude(geographicLatitude);
			double num = Math.Tanh(isometricLatitude);
			double num2 = Math.Asin(num);
			return num2;
		}

		/// <summary>
		/// Gets the conformal radius.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>
		/// The conformal radii.
		/// </returns>
		/// <seealso cref="M:Geodesy.Ellipsoid.GetConformalLatitude"/>
		public double GetConformalRadius(double geographicLatitude) {
			double radiusOfCurvatureInTheMeridian = this.GetRadiusOfCurvatureInTheMeridian(geographicLatitude);
			double radiusOfCurvatureInThePrimeVertical = this.GetRadiusOfCurvatureInThePrimeVertical(geographicLatitude);
			// The conformal radius is the geometric mean of M and N.
			double radius = Math.Sqrt(radiusOfCurvatureInTheMeridian * radiusOfCurvatureInThePrimeVertical);
			return radius;
		}

		public Loxodrome GetLoxodrome(GeographicPoint first, GeographicPoint second) {
			if (first == null) {
				throw new ArgumentNullException("first");
			}
			if (second == null) {
				throw new ArgumentNullException("second");
			}
			Loxodrome result = Loxodrome.GetLoxodrome(this, first, second);
			return result;
		}

		public Orthodrome GetOrthodrome(GeographicPoint first, GeographicPoint second) {
			// Only a flattening of exactly zero, a sphere, is accepted here; any other ellipsoid
			// is rejected before the point arguments are checked.
			if (Flattening != 0.0) {
				throw new NotSupportedException("Ellipsoid.Flattening");
			}
			if (first == null) {
				throw new ArgumentNullException("first");
			}
			if (second == null) {
				throw new ArgumentNullException("second");
			}
			Orthodrome result = Orthodrome.Calculate0(this, first, second);
			return result;
		}

		/// <summary>
		/// Gets a Geodesic's solution inverse.
		/// </summary>
		/// <param name="first">The first point.</param>
		/// <param name="second">The second point.</param>
		/// <returns>
		/// A <seealso cref="T:Geodesy.Geodesic" />'s solution inverse.
		/// </returns>
		public Geodesic GetGeodesicInverse(GeographicPoint first, GeographicPoint second) {
			if (first == null) {
				throw new ArgumentNullException("first");
			}
			if (second == null) {
				throw new ArgumentNullException("second");
			}
			Geodesic result = Geodesic.GetGeodesic(this, first, second);
			return result;
		}

		/// <summary>
		/// Gets a Geodesic's solution direct.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="offset">The offset.</param>
		/// <returns>
		/// A <seealso cref="T:Geodesy.Geodesic" />'s solution direct.
		/// </returns>
		public GeographicPoint GetGeodesicDirect(GeographicPoint source, SphericalCoordinates offset) {
			if (source == null) {
				throw new ArgumentNullException("source");
			}
			if (offset == null) {
				throw new ArgumentNullException("offset");
			}
			// Only a purely horizontal offset is accepted; an elevation other than NaN is
			// rejected.
			if (!Double.IsNaN(offset.Elevation)) {
				throw new NotSupportedException();
			}
			GeographicPoint result = Geodesic.GetDestination(this, source, offset);
			return result;
		}

		/// <summary>Gets the geocentric latitude at the specified geographic latitude.</summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>The geocentric latitude.</returns>
		public double GetGeocentricLatitude(double geographicLatitude) {
			double num = 1.0;
			double num2 = num - this.EccentricitySquared;
			double num3 = geographicLatitude;
			// tan ψ = (1 − e²)·tan φ. At exactly ±π/2 the tangent is huge but finite, so the
			// result stays close to ±π/2.
			double num4 = Math.Atan(num2 * Math.Tan(num3));
			return num4;
		}

		/// <summary>
		/// Gets the distance from the Global Coordinate System origin to the surface of the <seealso cref="T:Geodesy.Ellipsoid" /> based on the given geographic latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>The radius of the Ellipsoid at the given geographic latitude.</returns>
		public double GetGeocentricRadius(double geographicLatitude) {
			// Geocentric radius r = sqrt(((a²cosφ)² + (b²sinφ)²)/((a cosφ)² + (b sinφ)²)). It
			// gives a at the equator and b at the poles.
			double num = Math.Pow(Math.Pow(this.SemiMajorAxis, 2.0) * Math.Cos(geographicLatitude), 2.0) + Math.Pow(Math.Pow(this.SemiMinorAxis, 2.0) * Math.Sin(geographicLatitude), 2.0);
			double num2 = Math.Pow(this.SemiMajorAxis * Math.Cos(geographicLatitude), 2.0) + Math.Pow(this.SemiMinorAxis * Math.Sin(geographicLatitude), 2.0);
			double num3 = Math.Sqrt(num / num2);
			return num3;
		}

		/// <summary>
		/// Gets the isometric latitude of a <seealso cref="Angle" /> at the specified geographic latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>
		/// An isometric latitude.
		/// </returns>
		public double GetIsometricLatitude(double geographicLatitude) {
			double eccentricity = this.Eccentricity;
			double value = Math.Sin(geographicLatitude);
			// ψ = atanh(sin φ) − e·atanh(e·sin φ). It becomes infinite at the poles because of the
			// log of zero inside Atanh.
			double num = Atanh(value) - eccentricity * Atanh(eccentricity * value);
			return num;
		}

		/// <summary>
		/// Gets the latitude angle from an authalic latitude.
		/// </summary>
		/// <param name="authalicLatitude">The authalic latitude.</param>
		/// <returns>
		/// The latitude.
		/// </returns>
		/// <seealso cref="M:Geodesy.Ellipsoid.GetAuthalicLatitude"/>
		public double GetLatitudeFromAuthalicLatitude(double authalicLatitude) {
			double eccentricitySquared = this.EccentricitySquared;
			double num = Math.Pow(eccentricitySquared, 2.0);
			double num2 = Math.Pow(eccentricitySquared, 3.0);
			// Inverse of the authalic series, with its own coefficients up to e⁶. It is not an
			// exact inverse of GetAuthalicLatitude, so a round trip agrees only to series
			// precision.
			double num3 = eccentricitySquared / 3.0 + 31.0 * num / 180.0 + 517.0 * num2 / 5040.0;
			double num4 = 23.0 * num / 360.0 + 251.0 * num2 / 3780.0;
			double num5 = 761.0 * num2 / 45360.0;
			double value = num3 - num5;
			double value2 = 2.0 * num4;
			double value3 = 4.0 * num5;
			double value4 = Math.Sin(2.0 * authalicLatitude);
			double value5 = Math.Cos(2.0 * authalicLatitude);
			double num6 = authalicLatitude + value4 * (value + value5 * (value2 + value5 * value3));
			return num6;
		}

		/// <summary>
		/// Gets the latitude from a conformal latitude.
		/// </summary>
		/// <param name="conformalLatitude">The conformal latitude.</param>
		/// <returns>A geographic latitude.</returns>
		/// <seealso cref="M:Geodesy.Ellipsoid.GetConformalLatitude"/>
		public double GetLatitudeFromConformalLatitude(double conformalLatitude) {
			Double result = default(Double);
			Double result2 = default(Double);
			Double result3 = default(Double);
			Double result4 = default(Double);
			double eccentricitySquared = this.EccentricitySquared;
			result2 = Math.Pow(this.EccentricitySquared, 2.0);
			result = Math.Pow(this.EccentricitySquared, 3.0);
			result3 = Math.Pow(this.EccentricitySquared, 4.0);
			// Inverse conformal series, taken to e⁸. It is folded into Horner form in cos 2χ using
			// the same identity as the other series.
			double value = 0.5 * eccentricitySquared + 5.0 * result2 / 24.0 + result / 12.0 + 13.0 * result3 / 360.0;
			double value2 = 7.0 * result2 / 48.0 + 29.0 * result / 240.0 + 811.0 * result3 / 11520.0;
			result4 = 7.0 * result / 120.0 + 81.0 * result3 / 1120.0;
			result3 = 4279.0 * result3 / 161280.0;
			// Converting sin-multiple terms into powers of cos 2χ removes the higher-order
			// coefficient from the lower terms; this is why the e⁶ term is subtracted here.
			double value3 = value - result4;
			double value4 = 2.0 * value2 - 4.0 * result3;
			double value5 = 4.0 * result4;
			double value6 = 8.0 * result3;
			double value7 = Math.Sin(2.0 * conformalLatitude);
			double value8 = Math.Cos(2.0 * conformalLatitude);
			double num = conformalLatitude + value7 * (value3 + value8 * (value4 + value8 * (value5 + value6 * value8)));
			return num;
		}

		/// <summary>
		/// Gets the latitude from geocentric latitude.
		/// </summary>
		/// <param name="geocentricLatitude">The geocentric latitude.</param>
		/// <returns>The geographic latitude.</returns>
		/// <seealso cref="M:Geodesy.Ellipsoid.GetGeocentricLatitude"/>
		public double GetLatitudeFromGeocentricLatitude(double geocentricLatitude) {
			double num = geocentricLatitude;
			double num2 = Math.Tan(num);
			double num3 = 1.0;
			// The inverse of GetGeocentricLatitude, obtained by dividing by (1 − e²) where that
			// method multiplies.
			double num4 = Math.Atan(num2 / (num3 - this.EccentricitySquared));
			return num4;
		}

		/// <summary>
		/// Gets the latitude from isometric latitude.
		/// </summary>
		/// <param name="isometricLatitude">The isometric latitude.</param>
		/// <returns>The geographic latitude.</returns>
		/// <remarks>This is a transcendental equation, which is solved iteratively by the fixed-point method.</remarks>
		public double GetLatitudeFromIsometricLatitude(double isometricLatitude) {
			// Starts from the spherical value (eccentricity zero), which is a sound first guess
			// because the ellipsoid correction is small.
			double result = 2.0 * Math.Atan(Math.Pow(2.718281828459045, isometricLatitude)) - (Math.PI / 2);
			for(int i = 0; i < 50; i++) {
				// Fixed-point step: the latitude is recomputed from the previous guess through the
				// e·sin(φ) factor, so each pass feeds the last result back in.
				double num2 = 2.0 * Math.Atan(Math.Pow(2.718281828459045, isometricLatitude) * Math.Pow((1.0 + this.Eccentricity * Math.Sin(result)) / (1.0 - this.Eccentricity * Math.Sin(result)), this.Eccentricity * 0.5)) - (Math.PI / 2);
				// Stops once two successive values differ by less than this tolerance in radians.
				if (Math.Abs(num2 - result) < 1.7453292519943295E-10) {
					return num2;
				}
				result = num2;
			}
			// Gives up after 50 passes without converging rather than returning an unconverged
			// value.
			throw new ArithmeticException();
		}

		/// <summary>
		/// Gets the latitude from parametric latitude.
		/// </summary>
		/// <param name="parametricLatitude">The parametric latitude.</param>
		/// <returns>The geographic latitude.</returns>
		public double GetLatitudeFromParametricLatitude(double parametricLatitude) {
			double num = parametricLatitude;
			double num2 = Math.Tan(num);
			double num3 = 1.0;
			// The inverse of GetParametricLatitude, obtained by dividing by sqrt(1 − e²).
			double num4 = Math.Atan(num2 / Math.Sqrt(num3 - this.EccentricitySquared));
			return num4;
		}

		/// <summary>
		/// Gets the latitude from rectifying latitude.
		/// </summary>
		/// <param name="rectifyingLatitude">The rectifying latitude.</param>
		/// <returns>The geographic latitude.</returns>
		public double GetLatitudeFromRectifyingLatitude(double rectifyingLatitude) {
			Double result = default(Double);
			Double result2 = default(Double);
			Double result3 = default(Double);
			Double result4 = default(Double);
			// n here is the third flattening written through e²: (1 − sqrt(1 − e²))/(1 + sqrt(1 −
			// e²)) equals f/(2 − f).
			double num = (1.0 - Math.Sqrt(1.0 - this.EccentricitySquared)) / (1.0 + Math.Sqrt(1.0 - this.EccentricitySquared));
			result = Math.Pow(num, 2.0);
			result2 = Math.Pow(num, 3.0);
			result3 = Math.Pow(num, 4.0);
			double value = 1.5 * num - 27.0 * result2 / 32.0;
			double value2 = 21.0 * result / 16.0 - 55.0 * result3 / 32.0;
			result4 = 151.0 * result2 / 96.0;
			result3 = 1097.0 * result3 / 512.0;
			double value3 = value - result4;
			double value4 = 2.0 * value2 - 4.0 * result3;
			double value5 = 4.0 * result4;
			double value6 = 8.0 * result3;
			double value7 = Math.Sin(2.0 * rectifyingLatitude);
			double value8 = Math.Cos(2.0 * rectifyingLatitude);
			double num2 = rectifyingLatitude + value7 * (value3 + value8 * (value4 + value8 * (value5 + value6 * value8)));
			return num2;
		}

		/// <summary>
		/// Gets the arc length of the meridian from the equator to the specified geographic latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>An arc length.</returns>
		public double GetMeridionalLengthFromEquator(double geographicLatitude) {
			double num;
			// Leading coefficient of the meridian arc series. Times a·φ it gives the mean arc, and
			// at φ = π/2 four times the arc agrees with MeridionalCircumference.
			double num2 = 1.0 - 0.25 * Math.Pow(this.Eccentricity, 2.0) - 3.0 * Math.Pow(this.Eccentricity, 4.0) / 64.0 - 5.0 * Math.Pow(this.Eccentricity, 6.0) / 256.0;
			// The sin 2φ, 4φ and 6φ coefficients are collected in this and the next two lines,
			// then folded into Horner form in cos 2φ.
			double num3 = -(3.0 * Math.Pow(this.Eccentricity, 2.0) / 8.0) - 3.0 * Math.Pow(this.Eccentricity, 4.0) / 32.0 - 45.0 * Math.Pow(this.Eccentricity, 6.0) / 1024.0;
			double num4 = 15.0 * Math.Pow(this.Eccentricity, 4.0) / 256.0 + 45.0 * Math.Pow(this.Eccentricity, 6.0) / 1024.0;
			num = -35.0 * Math.Pow(this.Eccentricity, 6.0) / 3072.0;
			double value = num3 - num;
			double value2 = 2.0 * num4;
			double value3 = 4.0 * num;
			double value4 = Math.Sin(2.0 * geographicLatitude);
			double value5 = Math.Cos(2.0 * geographicLatitude);
			double num5 = this.SemiMajorAxis * (num2 * geographicLatitude + value4 * (value + value5 * (value2 + value5 * value3)));
			return num5;
		}

		/// <summary>
		/// Gets the length of the parallel at the specified latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>A length.</returns>
		public double GetParallelLength(double geographicLatitude) {
			// The default spans a full 2π of longitude, so the result is the whole parallel's
			// circumference. The distance argument is in radians.
			double result = this.GetParallelLength(geographicLatitude, 6.283185307179586);
			return result;
		}

		/// <summary>
		/// Gets the length of the parallel at the specified latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <param name="longitudinalDistance">The longitudinal distance.</param>
		/// <returns>A length.</returns>
		public double GetParallelLength(double geographicLatitude, double longitudinalDistance) {
			double radiusOfParallel = this.GetRadiusOfParallel(geographicLatitude);
			double num = longitudinalDistance;
			double num2 = radiusOfParallel * num;
			return num2;
		}

		/// <summary>
		/// Get the parametric  actually reduced latitude from geographic latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>The reduced latitude.</returns>
		public double GetParametricLatitude(double geographicLatitude) {
			double num = 1.0;
			double num2 = Math.Sqrt(num - this.EccentricitySquared);
			double num3 = geographicLatitude;
			double num4 = Math.Atan(num2 * Math.Tan(num3));
			return num4;
		}

		/// <summary>
		/// Gets the radius of curvature on the surface of the <seealso cref="T:Geodesy.Ellipsoid" /> at the specified azimuth, based on the given geographic latitude.
		/// </summary>
		/// <remarks>The radius of curvature has different values for different azimuths at any particular location on the Ellipsoid, except at the poles where it has the same value for all azimuths.</remarks>
		public double GetRadiusOfCurvature(double geographicLatitude, double azimuth) {
			double num = 1.0;
			double value = azimuth;
			// Euler's formula: 1/R = cos²α/M + sin²α/N. Azimuth 0 gives M and azimuth π/2 gives N.
			double value2 = Math.Pow(Math.Cos(value), 2.0);
			double radiusOfCurvatureInTheMeridian = this.GetRadiusOfCurvatureInTheMeridian(geographicLatitude);
			double value3 = Math.Pow(Math.Sin(azimuth), 2.0);
			double radiusOfCurvatureInThePrimeVertical = this.GetRadiusOfCurvatureInThePrimeVertical(geographicLatitude);
			double num2 = num / (value2 / radiusOfCurvatureInTheMeridian + value3 / radiusOfCurvatureInThePrimeVertical);
			return num2;
		}

		/// <summary>
		/// Gets the radius of curvature in the meridian.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>The radius of curvature.</returns>
		/// <remarks>
		/// At any point, the meridian radius is the radius of the ellipse that best fits the ellipsoid in the north-south direction at that point. It is directed normal to the parallel and is thus at right angles to the east-west radius of curvature.
		/// </remarks>
		public double GetRadiusOfCurvatureInTheMeridian(double geographicLatitude) {
			double value = this.SemiMajorAxis;
			double value2 = 1.0;
			double value3 = value * (value2 - this.EccentricitySquared);
			double value4 = 1.0;
			// M = a(1 − e²)/(1 − e²sin²φ)^1.5. It is smallest at the equator and largest at the
			// poles.
			double num = value3 / Math.Pow(value4 - this.EccentricitySquared * Math.Pow(Math.Sin(geographicLatitude), 2.0), 1.5);
			return num;
		}

		/// <summary>
		/// Gets the radius of the parallel at the specified geographic latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>A radius</returns>
		public double GetRadiusOfParallel(double geographicLatitude) {
			double radiusOfCurvatureInThePrimeVertical = this.GetRadiusOfCurvatureInThePrimeVertical(geographicLatitude);
			double value = geographicLatitude;
			// The radius of a parallel is N·cos φ. It falls to near zero at the poles.
			double num = radiusOfCurvatureInThePrimeVertical * Math.Cos(value);
			return num;
		}

		/// <summary>
		/// Gets the radius of curvature in the prime vertical.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>A radius.</returns>
		/// <remarks>This prime vertical radius is normal to both the meridian (i.e. the north-south radius) and the surface of the ellipsoid.</remarks>
		public double GetRadiusOfCurvatureInThePrimeVertical(double geographicLatitude) {
			double value = this.SemiMajorAxis;
			double value2 = 1.0;
			double value3 = this.EccentricitySquared;
			double value4 = geographicLatitude;
			// N = a/sqrt(1 − e²sin²φ). It equals a at the equator.
			double num = value / Math.Sqrt(value2 - value3 * Math.Pow(Math.Sin(value4), 2.0));
			return num;
		}

		/// <summary>
		/// Gets the rectifying latitude.
		/// </summary>
		/// <param name="geographicLatitude">The geographic latitude.</param>
		/// <returns>The rectifying latitude.</returns>
		public double GetRectifyingLatitude(double geographicLatitude) {
			Double result = default(Double);
			Double result2 = default(Double);
			Double result3 = default(Double);
			Double result4 = default(Double);
			// Uses the same n as the inverse function. The forward coefficients differ in sign and
			// size, so the pair inverts only to series precision.
			double num = (1.0 - Math.Sqrt(1.0 - this.EccentricitySquared)) / (1.0 + Math.Sqrt(1.0 - this.EccentricitySquared));
			result = Math.Pow(num, 2.0);
			result2 = Math.Pow(num, 3.0);
			result3 = Math.Pow(num, 4.0);
			double value = -(1.5 * num) + 9.0 * result2 / 16.0;
			double value2 = 15.0 * result / 16.0 - 15.0 * result3 / 32.0;
			result4 = -35.0 * result2 / 48.0;
			result3 = 315.0 * result3 / 512.0;
			double value3 = value - result4;
			double value4 = 2.0 * value2 - 4.0 * result3;
			double value5 = 4.0 * result4;
			double value6 = 8.0 * result3;
			double value7 = Math.Sin(2.0 * geographicLatitude);
			double value8 = Math.Cos(2.0 * geographicLatitude);
			double arg = geographicLatitude + value7 * (value3 + value8 * (value4 + value8 * (value5 + value6 * value8)));
			return arg;
		}

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		/// <returns>A string that represents this instance.</returns>
		public override string ToString() {
			string result = this.ToString(CultureInfo.CurrentCulture);
			return result;
		}

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		/// <param name="provider">The <see cref="T:System.IFormatProvider" /> used to convert this object to a <see cref="T:System.String" />.</param>
		/// <returns>A string that represents this instance.</returns>
		public string ToString(IFormatProvider provider) {
			StringBuilder stringBuilder = new StringBuilder("Ellipsoid (");
			// The provider is cast straight to CultureInfo, so any other IFormatProvider throws
			// InvalidCastException, and null makes the cast yield null.
			stringBuilder.AppendFormat(new LengthFormatInfo((CultureInfo)provider), "Semi-major Axis : {0}, ", SemiMajorAxis);
			stringBuilder.Append("Inverse flattening : ");
			// For a sphere the inverse flattening is shown as "Infinity" in place of a formatted
			// number.
			stringBuilder.Append(Flattening != 0.0 ? this.InverseFlattening.ToString("F3", provider) : "Infinity");
			string result2;
			// A null Name throws NullReferenceException here. An empty name leaves out the
			// parenthesised part.
			if (this.Name.Length > 0) {
				stringBuilder.Append(", (");
				stringBuilder.Append(this.Name);
				stringBuilder.Append(')');
				result2 = stringBuilder.ToString();
			} else {
				result2 = stringBuilder.ToString();
			}
			return result2;
		}

		private static double Atanh(double value) {
			// Atanh is computed from its log form because .NET Standard 2.0 has no Math.Atanh. It
			// returns ±Infinity at ±1 and NaN beyond that range.
			return 0.5 * Math.Log((1.0 + value) / (1.0 - value));
		}
	}
}
