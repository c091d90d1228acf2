namespace ZalriVia.Geodesy.PolynomialTransformations
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// Value type with array fields: copies of an instance share the same coefficient arrays, so
    /// nothing outside the type may write into the arrays returned by GetCoefficientsA or
    /// GetCoefficientsB.
    /// </summary>
    [SuppressMessage("Recommendation", "CA1815:Override equals and operator equals on value types", Justification = "")]
    public readonly struct SimplePolynomialParameters : ICoordinateOperationParameters, IFormattable, IEquatable<SimplePolynomialParameters>
    {
#region Instance Constructors

        /// <param name="coefficientsA">The geographic coordinate deltas polynomial coefficients.</param>
        /// <param name="coefficientsB">The geographic coordinate deltas polynomial coefficients.</param>
        /// <param name="direction">The operation direction. The default is <see cref="CoordinateOperationDirection.Forward"/>.</param>
        /// <param name="spatialReferenceId">The system identifier associated with the coefficients. The default is <see cref="String.Empty"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="coefficientsA"/> or <paramref name="coefficientsB"/> are <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="coefficientsA"/> and <paramref name="coefficientsB"/> do not have the same number of elements.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="direction"/> is not valid.</exception>.
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "No external services are used in this influence chain.")]
        public SimplePolynomialParameters(ICollection<double> coefficientsA, ICollection<double> coefficientsB, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Both null checks run before the counts are compared, so a null collection throws
            // ArgumentNullException rather than failing when Count is read.
            if (coefficientsA == null)
            {
                throw new ArgumentNullException(nameof(coefficientsA));
            }

            if (coefficientsB == null)
            {
                throw new ArgumentNullException(nameof(coefficientsB));
            }

            // The size match is checked before the count of six, so collections of unequal length
            // report the size mismatch even when neither has six elements.
            if (coefficientsA.Count != coefficientsB.Count)
            {
                throw new ArgumentException(Resources.Instance.MessageCollectionsMustBeTheSameSize);
            }

            // Only Forward and Reverse are accepted; any other value cast to the enum throws here,
            // before anything is stored.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // Exactly six coefficients per set are accepted, and with the size check above both
            // sets hold six. Parameters names them from ten-entry tables, so only the first six
            // names of each table are ever used.
            if (coefficientsA.Count != 6)
            {
                throw new ArgumentException(Resources.Instance.MessageInvalidNumberOfCoefficients);
            }

            // The input collections are copied into new arrays, so later changes to the caller's
            // collections do not reach this instance.
            this.coefficientsA = new List<double>(coefficientsA).ToArray();
            this.coefficientsB = new List<double>(coefficientsB).ToArray();
            this.direction = direction;
            // A null spatialReferenceId is stored as given; only the default argument supplies an
            // empty string.
            this.spatialReferenceId = spatialReferenceId;
        }

#endregion

#region Instance Properties/Indexers

        /// <summary>
        /// Gets the system identifier associated with the coefficients.
        /// </summary>
        /// <value>
        /// The system identifier associated with the coefficients; otherwise, <see cref="String.Empty"/>.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "What a silly warning")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "No external services are used in this influence chain.")]
        public string SpatialReferenceId
        {
            get
            {
                return this.spatialReferenceId;
            }
        }

#endregion

#region Instance Methods

        /// <summary>
        /// Returns the stored array itself, not a copy; a caller that writes into it changes this
        /// instance and every copy of it.
        /// </summary>
        internal double[] GetCoefficientsA()
        {
            return this.coefficientsA;
        }

        internal double[] GetCoefficientsB()
        {
            return this.coefficientsB;
        }

        internal CoordinateOperationDirection GetDirection()
        {
            return this.direction;
        }

#endregion

#region ICoordinateOperationParameters Properties

        /// <summary>
        /// Provides parameters and their values for the operation.
        /// </summary>
        /// <value>
        /// A collection of parameters and their values for the operation.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "What a silly warning")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "No external services are used in this influence chain.")]
        public CoordinateOperationParameterCollection Parameters
        {
            // Builds a new collection on every read. For six coefficients per set it holds 13
            // entries: A0 through AU0V2, then B0 through BU0V2, then the operation direction last.
            get
            {
                const CoordinateOperationParameter a0 = CoordinateOperationParameter.A0;
                const CoordinateOperationParameter au1V0 = CoordinateOperationParameter.AU1V0;
                const CoordinateOperationParameter au0V1 = CoordinateOperationParameter.AU0V1;
                const CoordinateOperationParameter au2V0 = CoordinateOperationParameter.AU2V0;
                const CoordinateOperationParameter au1V1 = CoordinateOperationParameter.AU1V1;
                const CoordinateOperationParameter au0V2 = CoordinateOperationParameter.AU0V2;
                const CoordinateOperationParameter au3V0 = CoordinateOperationParameter.AU3V0;
                const CoordinateOperationParameter au2V1 = CoordinateOperationParameter.AU2V1;
                const CoordinateOperationParameter au1V2 = CoordinateOperationParameter.AU1V2;
                const CoordinateOperationParameter au0V3 = CoordinateOperationParameter.AU0V3;
                // Array order gives the name of each coefficient by position: constant term first,
                // then first-order, second-order and third-order terms. Changing this order
                // renames the stored values.
                CoordinateOperationParameter[] coefficientDeltaABaseParameters = {a0, au1V0, au0V1, au2V0, au1V1, au0V2, au3V0, au2V1, au1V2, au0V3};

                const CoordinateOperationParameter b0 = CoordinateOperationParameter.B0;
                const CoordinateOperationParameter bu1V0 = CoordinateOperationParameter.BU1V0;
                const CoordinateOperationParameter bu0V1 = CoordinateOperationParameter.BU0V1;
                const CoordinateOperationParameter bu2V0 = CoordinateOperationParameter.BU2V0;
                const CoordinateOperationParameter bu1V1 = CoordinateOperationParameter.BU1V1;
                const CoordinateOperationParameter bu0V2 = CoordinateOperationParameter.BU0V2;
                const CoordinateOperationParameter bu3V0 = CoordinateOperationParameter.BU3V0;
                const CoordinateOperationParameter bu2V1 = CoordinateOperationParameter.BU2V1;
                const CoordinateOperationParameter bu1V2 = CoordinateOperationParameter.BU1V2;
                const CoordinateOperationParameter bu0V3 = CoordinateOperationParameter.BU0V3;
                CoordinateOperationParameter[] coefficientDeltaBBaseParameters = {b0, bu1V0, bu0V1, bu2V0, bu1V1, bu0V2, bu3V0, bu2V1, bu1V2, bu0V3};

                var coefficientDeltaAParameters = 0;
                var result = new CoordinateOperationParameterCollection();
                // The running index matches each coefficient to the name at the same position in
                // the table above; more than ten coefficients would index past the table.
                foreach (double c in this.GetCoefficientsA())
                {
                    result.Add(new CoordinateOperationParameterEntry(coefficientDeltaABaseParameters[coefficientDeltaAParameters++], c));
                }

                var coefficientDeltaBParameters = 0;
                foreach (double c in this.GetCoefficientsB())
                {
                    result.Add(new CoordinateOperationParameterEntry(coefficientDeltaBBaseParameters[coefficientDeltaBParameters++], c));
                }

                // Direction is listed after both coefficient sets. The spatial reference id is not
                // listed, so two instances that differ only in that id produce the same parameter
                // list.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, this.GetDirection()));
                return result;
            }
        }

#endregion

#region Object Overrides: Equals, GetHashCode, ToString

        /// <summary>
        /// Determines whether the specified types are equal.
        /// </summary>
        /// <param name="left">The <see cref="SimplePolynomialParameters"/> compared on the left side.</param>
        /// <param name="right">The <see cref="SimplePolynomialParameters"/> compared on the right side.</param>
        /// <returns>
        /// <see langword="true"/> if both values are equal; otherwise, <see langword="false" />.
        /// </returns>
        public static bool operator ==(SimplePolynomialParameters left, SimplePolynomialParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified types are not equal.
        /// </summary>
        /// <param name="left">The <see cref="SimplePolynomialParameters"/> compared on the left side.</param>
        /// <param name="right">The <see cref="SimplePolynomialParameters"/> compared on the right side.</param>
        /// <returns>
        /// <see langword="true"/> if both values are not equal; otherwise, <see langword="false" />.
        /// </returns>
        public static bool operator !=(SimplePolynomialParameters left, SimplePolynomialParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a <see cref="SimplePolynomialParameters"/> object, have the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="obj" /> is a <see cref="SimplePolynomialParameters"/> object and its value is the same as this instance;
        /// otherwise, <see langword="false" />.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is SimplePolynomialParameters && this.Equals((SimplePolynomialParameters)obj);
        }

        /// <summary>
        /// Determines whether this instance and another <see cref="SimplePolynomialParameters"/> object have the same value.
        /// </summary>
        /// <param name="other">The <see cref="SimplePolynomialParameters"/> to compare to this instance.</param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="other" /> has the same value as this instance; otherwise, <see langword="false" />.
        /// </returns>
        public bool Equals(SimplePolynomialParameters other)
        {
            // The coefficient arrays are compared by contents, so two instances built separately
            // from the same values are equal. Direction and spatial reference id take no part in
            // this comparison.
            return StructuralComparisons.StructuralEqualityComparer.Equals(this.GetCoefficientsA(), other.GetCoefficientsA())
                && StructuralComparisons.StructuralEqualityComparer.Equals(this.GetCoefficientsB(), other.GetCoefficientsB());
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Array hash codes are content-based, like the comparison in Equals, so equal
            // instances get equal hash codes. Direction and the spatial reference id take no part
            // here, as in Equals.
            return StructuralComparisons.StructuralEqualityComparer.GetHashCode(this.GetCoefficientsA()) ^ StructuralComparisons.StructuralEqualityComparer.GetHashCode(this.GetCoefficientsB());
        }

        /// <summary>
        /// Converts this instance to its equivalent string representation.
        /// </summary>
        /// <returns>
        /// The string representation of the value of this instance.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Temp for hopefully IFormattable")]
        public override string ToString()
        {
            return this.ToString(string.Empty, CultureInfo.CurrentCulture);
        }

#endregion

#region IFormattable Methods

        /// <summary>
        /// Converts this instance to its equivalent string representation using the formatting conventions of the current culture.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "No external services are used in this influence chain.")]
        public string ToString(string format)
        {
            return this.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts this instance to its equivalent string representation using the specified format.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting.</param>
        /// <returns>
        /// The string representation of the value of this instance as specified by the provider.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "No external services are used in this influence chain.")]
        public string ToString(IFormatProvider formatProvider)
        {
            return this.ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Converts this instance to its equivalent string representation using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting.</param>
        /// <returns>
        /// The string representation of the value of this instance as specified by format and provider.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "No external services are used in this influence chain.")]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object)", Justification = "This is an output only method")]
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast throws InvalidCastException when formatProvider is a provider that is not a
            // CultureInfo. A null provider passes the cast as null.
            var parameterCollectionFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

            // The format string is placed inside a composite format item, so an empty format
            // yields "{0:}" and the parameter collection is formatted with its default format.
            return string.Format(parameterCollectionFormatInfo, "{0:" + format + "}", this.Parameters);
        }

#endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] coefficientsA;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] coefficientsB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;
    }
}
