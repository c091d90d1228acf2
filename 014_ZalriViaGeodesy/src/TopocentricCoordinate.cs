using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents a coordinate with a topocentric reference.
    /// </summary>
    public readonly struct TopocentricCoordinate : IEquatable<TopocentricCoordinate>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LengthUnit lengthUnit;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string unitSymbol;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double value;

        /// <summary>
        /// The symbol is required because both equality and the hash code read it.
        /// </summary>
        internal TopocentricCoordinate(double value, LengthUnit lengthUnit, string unitSymbol)
        {
	        this.value = value;
	        this.lengthUnit = lengthUnit;
	        this.unitSymbol = unitSymbol ?? throw new ArgumentNullException(nameof(unitSymbol));
        }

        /// <summary>
        /// Gets the value multiplied by the conversion factor of its <see cref="Unit"/>.
        /// </summary>
        /// <returns>The converted value of this instance.</returns>
        public double Value
        {
            get
            {
                var self = this;
                // Value is the stored number converted from its unit to meters. RawValue is the number
                // exactly as stored, with no conversion.
                return Length.ToMeter(self.RawValue(), self.Unit);
            }
        }

        /// <summary>
        /// Gets the <see cref="LengthUnit"/> of this instance.
        /// </summary>
        /// <returns><see cref="LengthUnit"/> of this instance.</returns>
        public LengthUnit Unit
        {
            get
            {
                var self = this;
                return self.lengthUnit;
            }
        }

        /// <summary>
        /// Gets the length unit abbreviation of the topocentric coordinate.
        /// </summary>
        /// <returns>
        /// The length unit abbreviation of this <see cref="TopocentricCoordinate"/> as <see cref="String"/>.
        /// </returns>
        /// <seealso cref="Symbol"/>
        public string Abbreviation
        {
            get
            {
                ref readonly TopocentricCoordinate self = ref this;
                // Abbreviation returns the symbol given at construction. Symbol looks it up from
                // the unit, so the two can differ.
                return self.unitSymbol;
            }
        }

        /// <summary>
        /// Gets the symbol of the length unit.
        /// </summary>
        /// <returns>The symbol of the length unit of this <see cref="TopocentricCoordinate"/>.</returns>
        /// <seealso cref="Abbreviation"/>
        public string Symbol
        {
            get
            {
                ref readonly TopocentricCoordinate self = ref this;
                return LengthFormatInfo.UnitAbbreviations[self.Unit];
            }
        }

        /// <summary>
        /// The coordinate as a <see cref="Length"/>, that is in meters.
        /// </summary>
        internal Length ToLength() => new Length(RawValue(), Unit);

        internal double RawValue()
        {
	        var self = this;
	        return self.value;
        }

        /// <summary>
        /// Compare two <see cref="TopocentricCoordinate"/> for equality.
        /// </summary>
        /// <param name="left">The left <see cref="TopocentricCoordinate"/> to compare.</param>
        /// <param name="right">The right <see cref="TopocentricCoordinate"/> to compare.</param>
        /// <returns><c>true</c> if both <see cref="TopocentricCoordinate"/> objects are equal,
        /// <c>false</c> otherwise.</returns>
        public static bool operator ==(TopocentricCoordinate left, TopocentricCoordinate right) => left.Equals(right);

        /// <summary>
        /// Compare two <see cref="TopocentricCoordinate"/> for inequality.
        /// </summary>
        /// <param name="left">The left <see cref="TopocentricCoordinate"/> to compare.</param>
        /// <param name="right">he right <see cref="TopocentricCoordinate"/> to compare.</param>
        /// <returns><c>false</c> if both <see cref="TopocentricCoordinate"/> objects are equal,
        /// <c>true</c> otherwise.</returns>
        public static bool operator !=(TopocentricCoordinate left, TopocentricCoordinate right) => !left.Equals(right);

        /// <summary>
        /// Whether the instance is equal to object.
        /// </summary>
        /// <param name="obj">Object to compare to this instance.</param>
        /// <returns><c>true</c> if this instance is equal to the object, otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => obj is TopocentricCoordinate other && Equals(other);

        /// <summary>
        /// Whether the instance is equal to another length.
        /// </summary>
        /// <param name="other">The length instance to compare with.</param>
        /// <returns><c>true</c> if this instance is value-equal to the passed length, otherwise, <c>false</c>.</returns>
        public bool Equals(TopocentricCoordinate other) => RawValue().Equals(other.RawValue()) && Unit.Equals(other.Unit) && string.Equals(Abbreviation, other.Abbreviation, StringComparison.Ordinal);

        /// <summary>
        /// Creates a hash code for this instance.
        /// </summary>
        /// <returns>The hashcode of this instance.</returns>
        public override int GetHashCode()
        {
            double value = RawValue();
            LengthUnit unit = Unit;
            return value.GetHashCode() ^ unit.GetHashCode() ^ (Abbreviation?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// Returns the <see cref="String"/> representation of this instance.
        /// </summary>
        /// <returns>The <see cref="String"/> representation of this instance.</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns the <see cref="String"/> representation of this instance, in the specified format.
        /// </summary>
        /// <param name="format">Custom numeric format string.</param>
        /// <returns>The <see cref="String"/> representation of this instance, in the specified format.</returns>
        /// <exception cref="FormatException">
        /// <paramref name="format"/> is not <see cref="String.Empty"/> or a valid
        /// standard numeric format string.
        /// </exception>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns the <see cref="String"/> representation of this instance, in the specified <see cref="CultureInfo"/>s.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The <see cref="String"/> representation of this instance, in the specified <see cref="CultureInfo"/>s.</returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Returns the <see cref="String"/> representation of this instance, in the specified format and using the
        /// specified <see cref="CultureInfo"/>s for formatting information.
        /// </summary>
        /// <param name="format">Custom numeric format string.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The <see cref="String"/> representation of this instance, in the specified format using the
        /// the specified <see cref="CultureInfo"/>s for formatting information.</returns>
        /// <exception cref="FormatException">
        /// <paramref name="format"/> is not <see cref="String.Empty"/> or a valid
        /// standard numeric format string.
        /// </exception>
        public string ToString(string format, IFormatProvider formatProvider) => RawValue().ToString(format, formatProvider);
    }
}
