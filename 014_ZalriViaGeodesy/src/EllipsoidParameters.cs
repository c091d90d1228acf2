using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using ZalriVia.Geodesy.Wkt;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents the shape and size of an ellipsoid.
    /// </summary>
    public readonly struct EllipsoidParameters : IEquatable<EllipsoidParameters>
    {
        /// <summary>
        /// Stored as a plain double. A sphere is represented as positive infinity rather than zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double inverseFlattening;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double semiMajorAxis;

        /// <summary>
        /// Can be null if the caller passes null explicitly, since the constructor checks only
        /// name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="EllipsoidParameters"/> structure.
        /// </summary>
        /// <param name="semiMajorAxis">The semi-major axis (equatorial radius) of the ellipsoid.</param>
        /// <param name="inverseFlattening">The inverse flattening ratio or the distance between the focus points.</param>
        /// <param name="name">The name of the reference ellipsoid.</param>
        /// <param name="spatialReferenceId">The associated spatial coordinate reference system.</param>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
        /// <exception cref="NotSupportedException"><paramref name="inverseFlattening"/> is negative. </exception>
        public EllipsoidParameters(
            Length semiMajorAxis,
            double inverseFlattening,
            string name = "",
            string spatialReferenceId = "")
        {
            // Zero inverse flattening is normalized to positive infinity, meaning a flattening of
            // 1/∞ = 0, a sphere. This is why UnitSphere can pass the default value of 0 and still
            // get InverseFlattening = ∞.
            if (inverseFlattening == 0d)
            {
                inverseFlattening = double.PositiveInfinity;
            }
            else
            {
                // Any negative value is rejected. NaN passes, because both comparisons with NaN
                // are false, and is stored as is.
                if (inverseFlattening < 0d)
                {
                    throw new NotSupportedException(bb.acg());
                }
            }

            // The Length is converted to a raw double, so the stored semi-major axis carries no
            // unit. The caller must supply it in the base unit that Length converts to.
            this.semiMajorAxis = (double)semiMajorAxis;
            // This validation runs after the inverse-flattening checks, so a negative value
            // together with a null name reports NotSupportedException first.
            this.name = name ?? throw new ArgumentNullException(d.gk(-88289470));
            // Defaults to an empty string when omitted. It is not validated.
            this.spatialReferenceId = spatialReferenceId;
            this.inverseFlattening = inverseFlattening;
        }

        /// <summary>
        /// The parameters of a standard <see cref="ReferenceEllipsoid"/>, taken from <see cref="ReferenceEllipsoids"/>.
        /// </summary>
        /// <exception cref="KeyNotFoundException">The ellipsoid is not in <see cref="ReferenceEllipsoids"/>.</exception>
        public static implicit operator EllipsoidParameters(ReferenceEllipsoid ellipsoid) => ReferenceEllipsoids[ellipsoid];

        /// <summary>
        /// Gets all supported standard <see cref="ReferenceEllipsoid"/> values and their metadata.
        /// </summary>
        public static IDictionary<ReferenceEllipsoid, EllipsoidParameters> ReferenceEllipsoids
        {
            // Rebuilt on every access: a new dictionary is created and every token is processed
            // again each time. Callers that read it repeatedly should cache the result.
            get
            {
                string ellipsoidName;
                Dictionary<ReferenceEllipsoid, EllipsoidParameters> entries = new Dictionary<ReferenceEllipsoid, EllipsoidParameters>();
                // Only EllipsoidToken items are used, and any other token type is skipped.
                foreach (IToken token in WktParser.Parse(ai.lf()))
                {
                    if (!(token is EllipsoidToken entry))
                    {
                        continue;
                    }

                    // Known members get a fixed display name. Any other member falls back to the
                    // name carried by the token itself.
                    switch (entry.GetReferenceEllipsoid())
                    {
                        case ReferenceEllipsoid.Wgs84: ellipsoidName = bb.arx(); break;
                        case ReferenceEllipsoid.Wgs72: ellipsoidName = bb.arw(); break;
                        case ReferenceEllipsoid.AiryModified1849: ellipsoidName = bb.pd(); break;
                        case ReferenceEllipsoid.Airy1830: ellipsoidName = bb.pc(); break;
                        case ReferenceEllipsoid.AustralianNationalSpheroid: ellipsoidName = bb.px(); break;
                        case ReferenceEllipsoid.Bessel1841: ellipsoidName = bb.qk(); break;
                        case ReferenceEllipsoid.BesselModified1918: ellipsoidName = bb.ql(); break;
                        case ReferenceEllipsoid.BesselNamibia: ellipsoidName = bb.qm(); break;
                        case ReferenceEllipsoid.BesselNamibiaGlm: ellipsoidName = bb.qn(); break;
                        case ReferenceEllipsoid.AverageTerrestrialSystem1977: ellipsoidName = bb.py(); break;
                        case ReferenceEllipsoid.Clarke1858: ellipsoidName = bb.ta(); break;
                        case ReferenceEllipsoid.Clarke1866: ellipsoidName = bb.tb(); break;
                        case ReferenceEllipsoid.Clarke1866Michigan: ellipsoidName = bb.td(); break;
                        case ReferenceEllipsoid.Clarke1866AuthalicSphere: ellipsoidName = bb.tc(); break;
                        case ReferenceEllipsoid.Clarke1880: ellipsoidName = bb.te(); break;
                        case ReferenceEllipsoid.Clarke1880Arc: ellipsoidName = bb.tf(); break;
                        case ReferenceEllipsoid.Clarke1880Benoit: ellipsoidName = bb.tg(); break;
                        case ReferenceEllipsoid.Clarke1880Ign: ellipsoidName = bb.th(); break;
                        case ReferenceEllipsoid.Clarke1880InternationalFoot: ellipsoidName = bb.ti(); break;
                        case ReferenceEllipsoid.Clarke1880Rgs: ellipsoidName = bb.tj(); break;
                        case ReferenceEllipsoid.Clarke1880Sga1922: ellipsoidName = bb.tk(); break;
                        case ReferenceEllipsoid.Cgcs2000: ellipsoidName = bb.su(); break;
                        case ReferenceEllipsoid.Danish1876: ellipsoidName = bb.up(); break;
                        case ReferenceEllipsoid.Everest1830Adjustment1937: ellipsoidName = bb.wm(); break;
                        case ReferenceEllipsoid.Everest1830Definition: ellipsoidName = bb.wn(); break;
                        case ReferenceEllipsoid.Everest1830Definition1962: ellipsoidName = bb.wo(); break;
                        case ReferenceEllipsoid.Everest1830Definition1967: ellipsoidName = bb.wp(); break;
                        case ReferenceEllipsoid.Everest1830Definition1975: ellipsoidName = bb.wq(); break;
                        case ReferenceEllipsoid.Everest1830Modified: ellipsoidName = bb.wr(); break;
                        case ReferenceEllipsoid.Everest1830Rso1969: ellipsoidName = bb.ws(); break;
                        case ReferenceEllipsoid.Gem10C: ellipsoidName = bb.xq(); break;
                        case ReferenceEllipsoid.Grs1967: ellipsoidName = bb.zg(); break;
                        case ReferenceEllipsoid.Grs1967Modified: ellipsoidName = bb.zh(); break;
                        case ReferenceEllipsoid.Grs1980: ellipsoidName = bb.zi(); break;
                        case ReferenceEllipsoid.Grs1980AuthalicSphere: ellipsoidName = bb.zj(); break;
                        case ReferenceEllipsoid.Gsk2011: ellipsoidName = bb.zl(); break;
                        case ReferenceEllipsoid.Helmert1906: ellipsoidName = bb.zv(); break;
                        case ReferenceEllipsoid.Hough1960: ellipsoidName = bb.aap(); break;
                        case ReferenceEllipsoid.Hughes1980: ellipsoidName = bb.aau(); break;
                        case ReferenceEllipsoid.Iag1975: ellipsoidName = bb.aaw(); break;
                        case ReferenceEllipsoid.IndonesianNationalSpheroid: ellipsoidName = bb.abs(); break;
                        case ReferenceEllipsoid.International1924: ellipsoidName = bb.abv(); break;
                        case ReferenceEllipsoid.International1924AuthalicSphere: ellipsoidName = bb.abw(); break;
                        case ReferenceEllipsoid.Krassowsky1940: ellipsoidName = bb.ada(); break;
                        case ReferenceEllipsoid.Nwl9D: ellipsoidName = bb.aix(); break;
                        case ReferenceEllipsoid.Osu86F: ellipsoidName = bb.ajn(); break;
                        case ReferenceEllipsoid.Osu91A: ellipsoidName = bb.ajo(); break;
                        case ReferenceEllipsoid.Plessis1817: ellipsoidName = bb.aka(); break;
                        case ReferenceEllipsoid.PopularVisualizationSphere: ellipsoidName = bb.akq(); break;
                        case ReferenceEllipsoid.PZ90: ellipsoidName = bb.alg(); break;
                        case ReferenceEllipsoid.Sphere: ellipsoidName = bb.anw(); break;
                        case ReferenceEllipsoid.Struve1860: ellipsoidName = bb.aob(); break;
                        case ReferenceEllipsoid.WarOffice: ellipsoidName = bb.ars(); break;
                        case ReferenceEllipsoid.Zach1812: ellipsoidName = bb.asl(); break;
                        default: ellipsoidName = entry.Name; break;
                    }

                    // The axis is scaled into the base unit by the token's conversion factor. For
                    // example, 20926348 with a factor of 0.3048 gives 6378350.87. The identifier
                    // is a prefix followed by the numeric value of the enum, formatted with the
                    // invariant culture so it does not depend on locale.
                    EllipsoidParameters definition = new EllipsoidParameters((Length)(entry.SemiMajorAxis * entry.LengthUnit.ConversionFactor), entry.InverseFlattening, ellipsoidName, d.gk(-88287147) + ((int)entry.GetReferenceEllipsoid()).ToString(d.gk(-88285651), CultureInfo.InvariantCulture));
                    // Dictionary.Add throws ArgumentException if two tokens map to the same
                    // ReferenceEllipsoid. The getter therefore requires each member to appear at
                    // most once.
                    entries.Add(entry.GetReferenceEllipsoid(), definition);
                }

                return entries;
            }
        }

        /// <summary>
        /// Gets the unit sphere ellipsoid.
        /// </summary>
        public static EllipsoidParameters UnitSphere => new EllipsoidParameters((Length)1d, default, bb.aqa());

        /// <summary>
        /// Gets the inverse of flattening of the ellipsoid.
        /// </summary>
        public double InverseFlattening => inverseFlattening;

        /// <summary>
        /// Gets the name of the ellipsoid.
        /// </summary>
        public string Name => name;

        /// <summary>
        /// Gets the semi-major axis of the ellipsoid.
        /// </summary>
        public double SemiMajorAxis => semiMajorAxis;

        /// <summary>
        /// Gets the spatial reference system identifier of the ellipsoid.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Gets the parameters of this ellipsoid.
        /// </summary>
        public EllipsoidParameterCollection Parameters
        {
            get
            {
                // Only the two numeric parameters are included. Name and SpatialReferenceId are
                // left out, so Count is always 2.
                EllipsoidParameterCollection parameters = new EllipsoidParameterCollection
                {
                    new EllipsoidParameterEntry(EllipsoidParameter.SemiMajorAxis, SemiMajorAxis),
                    new EllipsoidParameterEntry(EllipsoidParameter.InverseFlattening, InverseFlattening)
                };
                return parameters;
            }
        }

        /// <summary>
        /// Determines whether two specified instances of <see cref="EllipsoidParameters"/> are equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <see langword="true"/> if the <paramref name="left"/> and <paramref name="right"/> parameters are equal;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public static bool operator ==(
            EllipsoidParameters left,
            EllipsoidParameters right)
        {
            // Compares only the axis and the inverse flattening, through Equals.
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances of <see cref="EllipsoidParameters"/> are not equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <see langword="true"/> if the <paramref name="left"/> and <paramref name="right"/> parameters are not equal;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public static bool operator !=(
            EllipsoidParameters left,
            EllipsoidParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the ellipsoid parameters (fields).
        /// </summary>
        /// <returns>An <see cref="ICollection{T}"/> collection containing the ellipsoid parameters.</returns>
        public static ICollection<EllipsoidParameterInformation> GetEllipsoidParameters()
        {
            // Lists all four parameters in a fixed order, including the two text fields that
            // Parameters leaves out.
            List<EllipsoidParameterInformation> parameters = new List<EllipsoidParameterInformation> {
                new EllipsoidParameterInformation(EllipsoidParameter.SemiMajorAxis),
                new EllipsoidParameterInformation(EllipsoidParameter.InverseFlattening),
                new EllipsoidParameterInformation(EllipsoidParameter.Name),
                new EllipsoidParameterInformation(EllipsoidParameter.SpatialReferenceId)
            };

            ICollection<EllipsoidParameterInformation> info = parameters;
            return info;
        }

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a <see cref="EllipsoidParameters"/> object, have the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if <c>obj</c> is a <see cref="EllipsoidParameters"/> object and its value is the same as this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) =>
            obj is EllipsoidParameters other && Equals(other);

        /// <summary>
        /// Determines whether this instance and another specified <see cref="EllipsoidParameters"/> object have the same value.
        /// </summary>
        /// <param name="other">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if the <paramref name="other"/> parameter has the same value as this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(EllipsoidParameters other) => SemiMajorAxis.Equals(other.SemiMajorAxis) && InverseFlattening.Equals(other.InverseFlattening);

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            double value = SemiMajorAxis;
            int semiMajorAxisHash = value.GetHashCode();
            value = InverseFlattening;
            // Only the fields that Equals compares are mixed into the hash.
            int result = semiMajorAxisHash ^ value.GetHashCode();
            return result;
        }

        /// <summary>
        /// Returns a string representation of the current instance, using the current culture.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the culture-sensitive representation of this <see cref="EllipsoidParameters"/>.</returns>
        public override string ToString() => ToString(CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string representation of the current instance, using the specified format provider.
        /// </summary>
        /// <param name="provider">An object that specifies culture-specific formatting information, or <see langword="null"/>to use the current culture.</param>
        /// <returns>A <see cref="string"/> containing the culture-sensitive representation of this <see cref="EllipsoidParameters"/>.</returns>
        public string ToString(IFormatProvider provider)
        {
            StringBuilder builder = new StringBuilder();

            // Formats each numeric parameter as symbol, separator, value, with the pairs separated
            // by single spaces. The order follows the Parameters property: semi-major axis first,
            // then inverse flattening.
            foreach (EllipsoidParameterEntry parameterEntry in Parameters)
            {
                EllipsoidParameterEntry parameter = parameterEntry;
                if (builder.Length > 0)
                {
                    builder.Append(' ');
                }

                string parameterName = string.Format(new ParameterFormatInfo(ParameterFormatPattern.Symbol), d.gk(-88287010), parameter);
                // A provider that is not a CultureInfo, or null, gives the current culture.
                string parameterValue = string.Format(new ParameterValueFormatInfo(provider as CultureInfo ?? CultureInfo.CurrentCulture), d.gk(-88287010), parameter);
                builder.Append(parameterName + d.gk(-88287020) + parameterValue);
            }

            // When the name is empty, the parenthesized name suffix is omitted entirely.
            if (string.IsNullOrEmpty(Name))
            {
                return builder.ToString();
            }

            builder.Append(d.gk(-88289603));
            builder.Append(Name);
            builder.Append(')');

            return builder.ToString();
        }
    }
}
