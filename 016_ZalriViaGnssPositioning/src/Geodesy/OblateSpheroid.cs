namespace ZalriVia.GnssPositioning.Geodesy
{
    using System;
    using System.Globalization;
    using static System.Math;

    /// <summary>
    /// Represents an oblate ellipsoid also known as an oblate spheroid.
    /// </summary>
    /// <remarks>
    /// This structure does not encapsulate a datum transformation parameter set, instead it contains the parameters together which defines the shape of an ellipsoid.
    /// An ellipsoid is a quadric surface that is a three dimensional analogue of an ellipse.
    /// An oblate spheroid is an ellipsoid of revolution or rotation and can be generated
    /// by rotating an ellipse about its minor axis.
    /// </remarks>
    public struct OblateSpheroid
    {
        /// <summary>
        /// Only the semi-major axis, the flattening and the name are stored; every other property
        /// is derived from a and f on each call.
        /// </summary>
        private double a;
        private double f;
        private string name;

        /// <summary>
        /// Creates a new instance of the <see cref="OblateSpheroid"/> struct.
        /// </summary>
        /// <param name="semiMajorAxis">Length in meters of the semi-major axis of the ellipsoe.</param>
        /// <param name="inverseFlattening">The reciprocal value of the flattening, where flattening is calculated as the difference between the semi-major and semi-minor axes, divided by the semi-major axis of an oblate spheroid.</param>
        /// <param name="name">The name of the reference system</param>
        /// <remarks>Be carefull when passing the flattening value, <b>do not calculate it</b> as <c>1/invFlattening</c>, this can result in a non-exact value. For the WGS84 spheroid invFlattening should be passed as the exact <c>298.257223563</c>.</remarks>
        public OblateSpheroid(double semiMajorAxis, double inverseFlattening, string name)
        {
            this.a = semiMajorAxis;
            // Stores f as the reciprocal, so InverseFlattening is recomputed as 1/f and may differ
            // from the argument in the last bit. For WGS84, a = 6378137 and 1/f = 298.257223563
            // give f ≈ 0.0033528107. A negative inverse flattening makes b greater than a.
            this.f = 1D / inverseFlattening;
            this.name = name;
        }

        /// <summary>
        /// Gets the equatorial ("At the semi-major axis") radius of the ellipsoid.
        /// </summary>
        public double SemiMajorAxis
        {
            get { return this.a; }
        }

        /// <summary>
        /// Gets the flattening, a measure of how compressed an oblate spheroid is along its minor axis ("At the poles").
        /// </summary>
        /// <remarks>Flattening is normally a very small number and thus the inverse flattening is used very often, <see cref="InverseFlattening"/>.</remarks>
        public double Flattening
        {
            get { return this.f; }
        }

        /// <summary>
        /// Gets the second flattening of the ellipse - the ratio of the difference between the equatorial and polar radii to its polar radius <i>f</i> = (<i>a</i> &#8211; <i>b</i>) / <i>b</i>.
        /// </summary>
        public double SecondFlattening
        {
            // f/(1-f) equals (a-b)/b, because b = a(1-f).
            get { return (double)this.Flattening / (1D - this.Flattening); }
        }

        /// <summary>
        /// Gets the third flattening of the ellipse - the ratio of the difference between the equatorial and polar radii to their sum <i>f</i> = (<i>a</i> - <i>b</i>) / (<i>a</i> + <i>b</i>).
        /// </summary>
        /// <remarks>Though less frequently used than <see cref="Flattening"/> or <see cref="SecondFlattening"/> the third flattening affects several geodetic formulae.</remarks>
        public double ThirdFlattening
        {
            // f/(2-f) equals (a-b)/(a+b), because a+b = a(2-f).
            get { return (double)this.Flattening / (2D - this.Flattening); }
        }

        /// <summary>
        /// Gets the inverse flattening of this oblate spheroid, also known as the reciprocal of the flattening <i>1 / f</i>.
        /// </summary>
        public double InverseFlattening
        {
            get { return 1D / this.Flattening; }
        }

        /// <summary>
        /// Gets the name of this reference system.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Gets the semi minor axis (small radius) of this oblate spheroid.
        /// </summary>
        public double SemiMinorAxis
        {
            // For WGS84 this gives b ≈ 6356752.314 m.
            get { return this.SemiMajorAxis * (1D - this.Flattening); }
        }

        /// <summary>
        /// Gets the difference between semi major axis and semi minor axis - <i>a</i> &#8211; <i>b</i>.
        /// </summary>
        public double DifferenceBetweenAxisLengths
        {
            get { return this.SemiMajorAxis - this.SemiMinorAxis; }
        }

        /// <summary>
        /// Gets the ratio betwen semi major and semi minor axis (1  &#8211; <i>f</i>) or <i>b</i> / <i>a</i>, also known as the polar form factor.
        /// </summary>
        public double AxisRatio
        {
            get { return 1D - this.Flattening; }
        }

        /// <summary>
        /// Gets the arithmetic mean radius (the average length of the radius vector) of an oblate spheroid, also known as mean radius (2 * <i>a</i> + <i>b</i>) / 3.
        /// </summary>
        public double ArithmeticMeanRadius
        {
            // (1 - f/3)·a is the same as (2a+b)/3. For WGS84 it is about 6371008.8 m.
            get { return (1D - this.Flattening / 3D) * this.SemiMajorAxis; }
        }

        /// <summary>
        /// Gets the linear eccentricity of the ellipse, <i>Æ</i> = sqrt (<i>a<sup>2</sup></i> &#8211; <i>b<sup>2</sup></i>).
        /// </summary>
        public double LinearEccentricity
        {
            // The argument is negative when b > a, and Sqrt then returns NaN.
            get { return Sqrt(Pow(this.SemiMajorAxis, 2D) - Pow(this.SemiMinorAxis, 2D)); }
        }

        /// <summary>
        /// Gets the first (numerical) eccentricity of the ellipse - the standard measurement of how much an object tend to depart from a circular shape, defined as the ratio of the linear eccentricity to the semi-major axis <i>e</i> = sqrt ( <i>a<sup>2</sup></i> &#8211; <i>b<sup>2</sup></i> ) / <i>a</i>.
        /// </summary>
        /// <remarks>E is a dimensionless parameter.</remarks>
        public double Eccentricity
        {
            get { return Sqrt(this.EccentricitySquared); }
        }

        /// <summary>
        /// Gets the eccentricity squared of the ellipse, which is equal to <i>e</i> * <i>e</i>.
        /// </summary>
        public double EccentricitySquared
        {
            get
            {
                // f(2-f) equals (a²-b²)/a². For WGS84, e² ≈ 0.00669438.
                return (2D - this.Flattening) * this.Flattening;
            }
        }

        /// <summary>
        /// Gets the second eccentricity of the ellipse is defined as <i>e&prime; = Æ / b</i>.
        /// </summary>
        public double SecondEccentricity
        {
            get { return Sqrt(this.SecondEccentricitySquared); }
        }

        /// <summary>
        /// Gets the second eccentricity squared of the ellipse is defined as <i>(e&prime;)<sup>2</sup></i> - which is equal to a<sup>2</sup> / b<sup>2</sup>-1.
        /// </summary>
        public double SecondEccentricitySquared
        {
            // f(2-f)/(1-f)² equals (a²-b²)/b², computed from f alone.
            get { return (this.Flattening * (2D - this.Flattening)) / (Pow(1D - this.Flattening, 2D)); }
        }

        /// <summary>
        /// Gets the third eccentricity of the ellipse, the square root of <see cref="ThirdEccentricitySquared"/>.
        /// </summary>
        public double ThirdEccentricity
        {
            get { return Sqrt(this.ThirdEccentricitySquared); }
        }

        /// <summary>
        /// Gets the third eccentricity squared of the ellipse <i>N<sup>2</sup></i>  = (<i>a</i> &middot; <i>a</i> &mdash; <i>b</i> &middot; <i>b</i>) / (<i>a</i> &middot; <i>a</i> + <i>b</i> &middot; <i>b</i>).
        /// </summary>
        public double ThirdEccentricitySquared
        {
            // The denominator 2 - 2f + f² is 1 + (1-f)², which gives (a²-b²)/(a²+b²).
            get { return (this.Flattening * (2D - this.Flattening)) / (2D - (2D * this.Flattening) + (Pow(this.Flattening, 2D))); }
        }

        /// <summary>
        /// Gets the angular eccentricity of an oblate spheroid, which is the angle whose cosine is equal to <i>b</i> / <i>a</i>.
        /// </summary>
        public double AngularEccentricity
        {
            // The cosine of the result is b/a.
            get { return Acos(1D - this.Flattening); }
        }

        /// <summary>
        /// Gets the surface area of an oblate spheroid.
        /// </summary>
        /// <remarks>The surface area of an oblate spheroid without a polar ring of invalid points. Invalid points usually indicated by NaN.</remarks>
        /// <returns>The surface area of an oblate spheroid, <i>S = 2 &pi; ( <i>a</i><sup>2</sup> + b<sup>2</sup> / e atanh(e)</i> indicated in square meters or NaN if the revolution axis does not intersect the ellipse (( b &gt; a ).</returns>
        public double SurfaceArea
        {
            get
            {
                // Returns NaN when b > a, which happens only for a negative inverse flattening.
                // Because eccentricity is NaN there anyway, the result propagates to
                // RadiusOfSphereOfEqualSurfaceArea.
                if (this.SemiMinorAxis > this.SemiMajorAxis)
                {
                    return double.NaN;
                }

                return 2D * Math.PI * (Math.Pow(this.SemiMajorAxis, 2D) + Math.Pow(this.SemiMinorAxis, 2D) / this.Eccentricity * GeodeticParameters.AtanH(this.Eccentricity));
            }
        }

        /// <summary>
        /// Gets the radius of the sphere with the same surface area as an oblate spheroid.
        /// </summary>
        public double RadiusOfSphereOfEqualSurfaceArea
        {
            // 0.5·sqrt(S/π) equals sqrt(S/(4π)), the radius of a sphere with area S.
            get { return 0.5 * Sqrt(this.SurfaceArea / PI); }
        }

        /// <summary>
        /// Gets the volume of an oblate spheroid, which is <i>V = (4/3) &pi; a<sup>2</sup> b</i>.
        /// </summary>
        public double Volume
        {
            get { return PI * 4D / 3D * Pow(this.SemiMajorAxis, 2D) * this.SemiMinorAxis; }
        }

        /// <summary>
        /// Gets the radius of the sphere with the same volume as an oblate spheroid.
        /// </summary>
        public double RadiusOfSphereOfEqualVolume
        {
            // Taking the cube root of a²b gives the radius of the sphere with volume (4/3)πa²b.
            get { return Pow(Pow(this.SemiMajorAxis, 2D) * this.SemiMinorAxis, 1D / 3D); }
        }

        /// <summary>
        /// Gets the maximum circumference of this oblate spheroid.
        /// </summary>
        public double MaximumCircumference
        {
            get 
            {
                // Equatorial circumference. For WGS84 it is about 40075017 m.
                return 2D * Math.PI * this.SemiMajorAxis; 
            }
        }

        /// <summary>
        /// Gets the minumum circumference (an approximation) of this oblate spheroid.
        /// </summary>
        /// <remarks>There is no algebraic solution (contains no integrals)) of the form c=f(a,b). OBS! This is not quite the same as the equatorial circumference.</remarks>
        public double MinimumCircumference
        {
            get
            {
                // Ramanujan approximations.
                double h = Pow(SemiMajorAxis - SemiMinorAxis, 2D) / Pow(SemiMajorAxis + SemiMinorAxis, 2D);
                // Meridian ellipse perimeter from a and b, with h = ((a-b)/(a+b))². For WGS84 this
                // is about 40007863 m, roughly 67 km shorter than the maximum.
                return Math.PI * (SemiMajorAxis + SemiMinorAxis) * (1 + (3D * h) / (10D + Math.Sqrt(4D - 3D * h)));
            }
        }

        /// <summary>
        /// Gets the radius of the sphere with the minimum circumference of this oblate spheroid.
        /// </summary>
        public double RadiusOfSphereOfMinimumCircumference
        {
            get { return this.MinimumCircumference / (2D * Math.PI); }
        }

        /// <summary>
        /// Gets the difference between the maximum and minimum circumference of this oblate spheroid.
        /// </summary>
        public double DifferenceBetweenMaximumAndMinimumCircumference
        {
            get { return this.MaximumCircumference - this.MinimumCircumference; }
        }

        /// <summary>
        /// Gets the radius of carvature at the semi-major axis or radius poleward of the the latitude of the equator ("at the poles").
        /// </summary>
        public double RadiusOfCurvatureAtSemiMajorAxis
        {
            // a²/b. For WGS84 it is about 6399593.6 m, larger than a.
            get { return Pow(this.SemiMajorAxis, 2D) / this.SemiMinorAxis; }
        }

        /// <summary>
        /// Gets the radius of carvature at the semi-minor axis or the radius revolvered around the axis of the equator ("at the equator").
        /// </summary>
        public double RadiusOfCurvatureAtSemiMinorAxis
        {
            // b²/a. For WGS84 it is about 6335439.3 m, smaller than b.
            get { return Pow(this.SemiMinorAxis, 2D) / this.SemiMajorAxis; }
        }

        /// <summary>
        /// Gets the focal ring radius of this oblate spheroid.
        /// </summary>
        public double FocalRingRadius
        {
            get 
            {
                // Returns NaN when b > a, so the focal ring circumference and area are NaN as
                // well.
                if (this.SemiMinorAxis > this.SemiMajorAxis)
                {
                    return double.NaN;
                }

                return Sqrt(Pow(this.SemiMajorAxis, 2D) - Pow(this.SemiMinorAxis, 2D));
            }
        }

        /// <summary>
        /// Gets the focal ring circumference.
        /// </summary>
        public double FocalRingCircumference
        {
            get { return 2D * Math.PI * this.FocalRingRadius; }
        }

        /// <summary>
        /// Gets the focal ring area.
        /// </summary>
        public double FocalRingArea
        {
            get { return Math.PI * Pow(this.FocalRingRadius, 2D); }
        }

        /// <summary>
        /// Equals comparer.
        /// </summary>
        /// <param name="left">Oblate speheroid to compare.</param>
        /// <param name="right">Oblate speheroid to compare.</param>
        /// <returns>Returns true if they have same values, otherwise false.</returns>
        public static bool operator ==(OblateSpheroid left, OblateSpheroid right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Not Equals comparer.
        /// </summary>
        /// <param name="left">Oblate speheroid to compare.</param>
        /// <param name="right">Oblate speheroid to compare.</param>
        /// <returns>Returns false if have same values, otherwise true.</returns>
        public static bool operator !=(OblateSpheroid left, OblateSpheroid right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines if an object is equal to this oblate spheroid.
        /// </summary>
        /// <param name="obj">The object to compare with this oblate spheroid.</param>
        /// <returns><c>True</c> if argument is an oblate spheroid and is equal to this one, <c>false</c> otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is OblateSpheroid))
            {
                return false;
            }

            return this.Equals((OblateSpheroid)obj);
        }

        /// <summary>
        /// Determines if another oblate spheroid is equal to this oblate spheroid.
        /// </summary>
        /// <param name="other">The other oblate spheroid to compare with this oblate spheroid.</param>
        /// <returns><c>True</c> if argument is an oblate spheroid and is equal to this one, <c>false</c> otherwise.</returns>
        public bool Equals(OblateSpheroid other)
        {
            // Same when defined by the same a, f and name.
            return this.a == other.a && this.f == other.f && this.name == other.name;
        }

        /// <summary>
        /// Gets the hashcode for this oblate spheroid.
        /// </summary>
        /// <returns>The hashcode for this oblate spheroid.</returns>
        public override int GetHashCode()
        {
            // Combines exactly the fields that Equals compares, so equal spheroids hash alike.
            return this.a.GetHashCode() ^ this.f.GetHashCode() ^ (this.name?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// Gets the oblate spheroid as a string.
        /// </summary>
        /// <returns>String describing the oblate spheroid in current culture format.</returns>
        public override string ToString()
        {
            return this.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Gets the oblate spheroid as a string.
        /// </summary>
        /// <param name="provider">Format provider to use for converting numerical values.</param>
        /// <returns>String describing the oblate spheroid in the format of the given provider.</returns>
        public string ToString(IFormatProvider provider)
        {
            // Three decimals for a and nine for the recomputed 1/f. With the invariant culture,
            // WGS84 prints as "a=6378137.000 m 1/f=298.257223563".
            var output = string.Format(provider, "a={0} m 1/f={1}", this.a.ToString("F3", provider), this.InverseFlattening.ToString("F9", provider));
            // The name suffix is added only when the name is non-empty.
            if (!string.IsNullOrEmpty(this.name))
            {
                output += string.Format(provider, " ({0})", this.name);
            }

            return output;
        }
    }
}
