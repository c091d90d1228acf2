using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents a scale factor and provides implicit conversion to and from <see cref="Double"/>.
    /// </summary>
    /// <example>
    /// Converting from <see cref="Double"/> to <see cref="ScaleFactor"/>:
    /// <code>
    /// double factorValue = 0.9996;
    /// ScaleFactor factor = factorValue;
    /// </code>
    /// Converting from <see cref="ScaleFactor"/> to <see cref="Double"/>: 
    /// <code>
    /// ScaleFactor factor = 0.9996;
    /// double factorValue = factor;
    /// </code>
    /// </example>
    public readonly struct ScaleFactor : IFormattable, IEquatable<ScaleFactor>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double value;

        /// <summary>
        /// The value is turned into unity once, here, and that is all the struct keeps. For
        /// example, 2 in parts per million is stored as 1.000002, and the unit passed in is not
        /// remembered.
        /// </summary>
        /// <summary>
        /// A scale factor given as a plain ratio (unity).
        /// </summary>
        public ScaleFactor(double value) : this(value, ScaleFactorUnit.Unity)
        {
        }

        public ScaleFactor(double value, ScaleFactorUnit unit)
        {
            this.value = ToUnity(value, unit);
        }

        /// <summary>
        /// Gets a collection of scale factor units and their abbreviations or symbols supported by this type.
        /// </summary>
        /// <value>A dictionary of scale factor units and their abbreviations.</value>
        public static IDictionary<ScaleFactorUnit, string> SupportedScaleFactorUnits => new Dictionary<ScaleFactorUnit, string>
        {
            { ScaleFactorUnit.PartsPerBillion, "1+ppb" },
            { ScaleFactorUnit.Unity, "1" },
            { ScaleFactorUnit.PartsPerMillion, "1+ppm" }
        };
 
        /// <summary>
        /// Gets a value representing the factor one.
        /// </summary>
        /// <remarks>Unlike the <see cref="default"/> keyword, represents a factor of one.</remarks>
        /// <value>The factor one.</value>
        /// <seealso cref="default"/>
        public static ScaleFactor Unity => new ScaleFactor(1.0d, ScaleFactorUnit.Unity);

        /// <summary>
        /// Gets the scale factor in its original unity-based unit.
        /// </summary>
        /// <value>The scale factor value in its original unity-based unit.</value>
        public double Value
        {
            get
            {
                ref readonly ScaleFactor self = ref this;
                return self.value;
            }
        }

        /// <summary>
        /// Gets the <see cref="ScaleFactorUnit"/> of the scale factor.
        /// </summary>
        /// <value>The <see cref="ScaleFactorUnit"/> of this scale factor.</value>
      	public ScaleFactorUnit ValueUnit => ScaleFactorUnit.Unity;

        /// <summary>
        /// Implicitly converts a <see cref="ScaleFactor"/> to <see cref="Double"/>.
        /// </summary>
        /// <param name="scaleFactor">The <see cref="ScaleFactor"/> to convert.</param>
        /// <returns>A representation of the unitless <see cref="ScaleFactor"/>.</returns>
        /// <seealso cref="double"/>
        public static implicit operator double(ScaleFactor scaleFactor) => scaleFactor.Value;

        /// <summary>
        /// Implicitly converts a <see cref="Double"/> to <see cref="ScaleFactor"/>.
        /// </summary>
        /// <param name="scaleFactor">The unitless scale factor to convert.</param>
        /// <returns>A representation of the <see cref="ScaleFactor"/>.</returns>
        /// <seealso cref="double"/>
        public static implicit operator ScaleFactor(double scaleFactor) => new ScaleFactor(scaleFactor, ScaleFactorUnit.Unity);

        /// <summary>
        /// Equality is exact double equality on the unity value, so factors built from ppm and from
        /// ppb that differ only by rounding compare unequal.
        /// </summary>
        public static bool operator ==(ScaleFactor left, ScaleFactor right) => left.Equals(right);

        public static bool operator !=(ScaleFactor left, ScaleFactor right) => !left.Equals(right);

        /// <summary>
        /// Converts a factor value in unity-based unit to one of the <see cref="ScaleFactorUnit"/>s.
        /// Parts-per-units factors are converted into <see cref="Double"/> representing the ppb or ppm value.
        /// For instance, the return value of the method with the <paramref name="scaleFactor"/>
        /// value <c>1.000002d</c> and <paramref name="targetUnit"/> <see cref="ScaleFactorUnit.PartsPerMillion"/> is 
        /// <c>2.0d</c>.
        /// </summary>
        /// <param name="scaleFactor">A value, in unity-based unit.</param>
        /// <param name="targetUnit">A <see cref="ScaleFactorUnit"/>.</param>
        /// <returns>The factor converted into the <paramref name="targetUnit"/> 
        /// and represented by a <see cref="Double"/>.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="targetUnit"/> is unknown.</exception>
        /// <seealso cref="ScaleFactorUnit"/>
        public static double FromUnity(double scaleFactor, ScaleFactorUnit targetUnit)
        {
            switch (targetUnit)
            {
                case ScaleFactorUnit.Unity:
                    return scaleFactor;
                case ScaleFactorUnit.PartsPerBillion:
                    // Only the deviation from one is scaled. For example, 1.0000005 gives 500 ppb,
                    // and 1.0 gives 0 in either parts unit.
                    return (scaleFactor - 1.0d) * 1e9;
                case ScaleFactorUnit.PartsPerMillion:
                    return (scaleFactor - 1.0d) * 1e6;
                default:
                    throw new ArgumentOutOfRangeException(nameof(targetUnit));
            }
        }

        /// <summary>
        /// Converts a scale factor value in ppb or ppm to a factor value in unity-based unit.
        /// </summary>
        /// <param name="scaleFactor">A value, in <paramref name="sourceUnit"/>s.</param>
        /// <param name="sourceUnit">A <see cref="ScaleFactorUnit"/>.</param>
        /// <returns>The factor converted into <see cref="ScaleFactorUnit.Unity"/> 
        /// and represented by a <see cref="Double"/>.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="sourceUnit"/> is unknown.</exception>
        /// <seealso cref="ScaleFactorUnit"/>
        public static double ToUnity(double scaleFactor, ScaleFactorUnit sourceUnit)
        {
            switch (sourceUnit)
            {
                case ScaleFactorUnit.Unity:
                    return scaleFactor;
                case ScaleFactorUnit.PartsPerBillion:
                    // This is the inverse of FromUnity. For example, -400 ppb becomes 0.9999996.
                    return 1.0d + scaleFactor * 1e-9;
                case ScaleFactorUnit.PartsPerMillion:
                    return 1.0d + scaleFactor * 1e-6;
                default:
                    throw new ArgumentOutOfRangeException(nameof(sourceUnit));
            }
        }

        public override bool Equals(object obj) => obj is ScaleFactor other && Equals(other);

        /// <summary>
        /// A NaN value equals itself here, because double.Equals treats NaN as equal to NaN, even
        /// though NaN == NaN is false for plain doubles.
        /// </summary>
        public bool Equals(ScaleFactor other) => Value.Equals(other.Value);

        public override int GetHashCode() => Value.GetHashCode();

		/// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <returns>A <see cref="String"/> representing the value of this instance.</returns>
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

		/// <summary>
		/// Converts the value of the current object to its equivalent string representation.
		/// </summary>
		/// <param name="format">A standard numeric format string.</param>
		/// <returns>The string representation of the value of the current instance.</returns>
		/// <exception cref="FormatException">
		/// <paramref name="format"/> is not <see cref="String.Empty"/> or a valid standard numeric format string.
		/// </exception>
		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

		/// <summary>
		/// Converts the value of the current object to its equivalent string representation.
		/// </summary>
		/// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
		/// <returns>The string representation of the value of the current object, as specified by <paramref name="formatProvider"/>.</returns>
		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

		/// <summary>
		/// Converts the value of the current object to its equivalent string representation.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
		/// <returns>The string representation of the value of the current instance.</returns>
		/// <exception cref="FormatException">
		/// <paramref name="format"/> is not <see cref="String.Empty"/> or a valid standard numeric format string.
		/// </exception>
		public string ToString(string format, IFormatProvider formatProvider)
        {
            const ScaleFactorUnit sourceUnit = ScaleFactorUnit.Unity;
            // The cast requires the provider to be a CultureInfo or null. Any other provider
            // throws InvalidCastException, and a null provider makes the ScaleFactorFormatInfo
            // constructor throw.
            var info = new ScaleFactorFormatInfo(sourceUnit, (CultureInfo)formatProvider);

            // The doubled braces emit literal braces, so a format of "F3" becomes the composite
            // string "{0:F3}", which sends the value through the custom formatter with that
            // format.
            string formatStr = $"{{0:{format}}}";
            string strFactor = string.Format(info, formatStr, value);

            return strFactor;
        }
    }
}
