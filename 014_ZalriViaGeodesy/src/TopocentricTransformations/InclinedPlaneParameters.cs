namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;

    /// <summary>
    /// A coordinate operation (method 9662). Represents the inclined plane change of a height (or depth) reference surface between well known points
    /// </summary>
    public readonly struct InclinedPlaneParameters
        : ICoordinateOperationParameters, IFormattable, IEquatable<InclinedPlaneParameters>
    {
        /// <summary>
        /// The underlying spatial reference identifier for the set of parameters
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// The origin of source
        /// </summary> 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint origin;

        /// <summary>
        /// The vertical difference
        /// </summary> 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double verticalOffset;

        /// <summary>
        /// The easting inclination
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double eastingInclination;

        /// <summary>
        /// The northing inclination
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double northingInclination;

        /// <summary>
        /// Initializes a new instance of the <see cref="InclinedPlaneParameters"/> class.
        /// </summary>
        /// <param name="origin">The origin</param>
        /// <param name="verticalOffset">The vertical offset</param>
        /// <param name="inclinationInEasting">The inclination in easting</param>
        /// <param name="inclinationInNorthing">The inclination in northing</param>
        /// <param name="spatialReferenceId">The deriving spatial reference identifier</param>
        [SuppressMessage("Design", "CC0091:Use static method", Justification = "Because of nullability of <paramref name=\"spatialReferenceId\"/>")]
        [CoordinateOperationMethod(CoordinateOperationMethod.InclinedPlane)]
        public InclinedPlaneParameters(TopocentricPoint origin, Length verticalOffset, ScaleFactor inclinationInEasting, ScaleFactor inclinationInNorthing, string spatialReferenceId = "")
        {
            this.origin = origin;
            this.verticalOffset = (double)verticalOffset;
            // The inclinations are kept as the scale factor minus one, so a factor of 1.00002 is
            // stored as 0.00002 and a factor of 1 means no tilt.
            this.eastingInclination = (double)inclinationInEasting - 1D;
            this.northingInclination = (double)inclinationInNorthing - 1D;
            // This identifier is not part of equality or the hash, so two sets that differ only
            // here compare equal.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// metres and the inclinations (as scale factors), in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.InclinedPlane)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.NorthingOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.VerticalOffset)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.InclinationInEasting)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.InclinationInNorthing)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
        internal InclinedPlaneParameters(double eastingOrigin, double northingOrigin, double verticalOffset, double inclinationInEasting, double inclinationInNorthing, string spatialReferenceId)
            : this(new TopocentricPoint(eastingOrigin, northingOrigin), verticalOffset, inclinationInEasting, inclinationInNorthing, spatialReferenceId)
        {
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        [Pure]
        [CLSCompliant(false)]
        [return: NotNull]
        public CoordinateOperationParameterCollection Parameters
        {
            [DebuggerHidden, DebuggerStepThrough]
            get
            {
                // A new collection is built on every read, so changes made to it never reach this
                // instance.
                CoordinateOperationParameterCollection entries = new CoordinateOperationParameterCollection();
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingOrigin, this.Origin().Easting));
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingOrigin, this.Origin().Northing));
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffset, this.VerticalOffset()));
                // One is added back here so that the listed value is the scale factor originally
                // given, not the stored slope.
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInEasting, 1D + this.EastingInclination(), ParameterKind.ScaleFactor, "inclination in easting", string.Empty));
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInNorthing, 1D + this.NorthingInclination(), ParameterKind.ScaleFactor, "inclination in northing", string.Empty));
                return entries;
            }
        }

        /// <summary>
        /// Gets the spatial reference identifier for the set of parameters.
        /// </summary>
        /// <value>
        /// The spatial reference identifier.
        /// </value>
        [Pure]
        [CLSCompliant(false)]
        [return: NotNull]
        public string SpatialReferenceId
        {
            [DebuggerHidden, DebuggerStepThrough]
            get
            {
                string result = this.spatialReferenceId;
                return result;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is zero.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is zero; otherwise, <c>false</c>.
        /// </value>
        [Pure]
        public bool IsZero
        {
            [DebuggerHidden, DebuggerStepThrough]
            get
            {
                // Because the inclinations are stored minus one, an instance is zero when both
                // given factors were exactly 1, with no offset and the origin at zero easting and
                // northing; the origin height is not checked.
                bool result = this.Origin().Easting == 0D && this.Origin().Northing == 0D && this.VerticalOffset() == 0D && this.EastingInclination() == 0D && this.NorthingInclination() == 0D;
                return result;
            }
        }

        /// <summary>
        /// Origin of source CRS (easting-like, northing-like)
        /// </summary>
        /// <returns>The origin</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal TopocentricPoint Origin()
        {
            TopocentricPoint result = this.origin;
            return result;
        }

        /// <summary>
        /// Change in the vertical offset between the two height reference surfaces
        /// </summary>
        /// <returns>The change in the vertical offset</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal double VerticalOffset()
        {
            double result = this.verticalOffset;
            return result;
        }

        /// <summary>
        /// The inclination in easting
        /// </summary>
        /// <returns>The inclination in easting</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal double EastingInclination()
        {
            double result = this.eastingInclination;
            return result;
        }

        /// <summary>
        /// The inclination in northing
        /// </summary>
        /// <returns>The inclination in northing</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal double NorthingInclination()
        {
            double result = this.northingInclination;
            return result;
        }

        /// <summary>
        /// The equals operator
        /// </summary>
        /// <param name="left">The left point</param>
        /// <param name="right">The right point</param>
        /// <returns>The result of the operator</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public static bool operator ==(InclinedPlaneParameters left, InclinedPlaneParameters right)
        {
            bool result = left.Equals(right);
            return result;
        }

        /// <summary>
        /// The not equals operator
        /// </summary>
        /// <param name="left">The left point</param>
        /// <param name="right">The right point</param>
        /// <returns>The result of the operator</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public static bool operator !=(InclinedPlaneParameters left, InclinedPlaneParameters right)
        {
            bool result = !left.Equals(right);
            return result;
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// True if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public override bool Equals([NotNullWhen(true)] object? obj)
        {
            bool result = obj is InclinedPlaneParameters otherInclinedPlaneParameters ? this.Equals(otherInclinedPlaneParameters) : false;
            return result;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public bool Equals(InclinedPlaneParameters other)
        {
            // Doubles are compared exactly, so values that differ only by rounding are unequal;
            // the spatial reference identifier is ignored.
            bool result = this.Origin().Equals(other.Origin()) && this.VerticalOffset().Equals(other.VerticalOffset()) &&
                this.EastingInclination().Equals(other.EastingInclination()) &&
                this.NorthingInclination().Equals(other.NorthingInclination());
            return result;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// The hash code for this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public override int GetHashCode()
        {
            // Hashes are combined with exclusive-or, matching the fields used by Equals so that
            // equal instances hash alike.
            int result = this.Origin().GetHashCode() ^ this.VerticalOffset().GetHashCode() ^ this.EastingInclination().GetHashCode() ^ this.NorthingInclination().GetHashCode();
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public override string ToString()
        {
            string result = this.ToString(string.Empty, System.Globalization.CultureInfo.CurrentCulture);
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <param name="format">The format</param>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public string ToString(string format)
        {
            string result = this.ToString(format, System.Globalization.CultureInfo.CurrentCulture);
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public string ToString(IFormatProvider formatProvider)
        {
            string result = this.ToString(string.Empty, formatProvider);
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <param name="format">The format</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        [return: NotNull]
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other kind of provider, or null, makes
            // this throw.
            var f = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The braces are doubled to escape them, so with format "G" the template is "{ {0:G}
            // }" and the output is wrapped in literal braces.
            string template = string.Concat("{{ {0:", format, "} }}");
            string result = string.Format(f, template, this.Parameters);
            return result;
        }
    }
}
