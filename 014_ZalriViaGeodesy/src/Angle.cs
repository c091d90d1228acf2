using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
#pragma warning disable 618
namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents an angle value and providing convert methods between different angle units.
    /// </summary>
    public readonly struct Angle : IEquatable<Angle>
    {
        /// <summary>
        /// The angle value can be converted to any <see cref="AngleUnit"/> values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double value;

        /// <summary>
        /// Initializes a new instance of the <see cref="Angle"/> in radians.
        /// </summary>
        /// <param name="radians">The angle value in radians.</param>
        public Angle(double radians) : this(radians, AngleUnit.Radian)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Angle"/>.
        /// </summary>
        /// <param name="value">The angle value.</param>
        /// <param name="unit">The unit of <paramref name="value"/>.</param>
        public Angle(double value, AngleUnit unit)
        {
            // The value is always stored in radians whatever unit it arrives in, so equality,
            // hashing and the double conversions all work on radians.
            this.value = ToRadian(value, unit);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Angle"/>.
        /// </summary>
        /// <param name="degrees">The degrees of angle value.</param>
        /// <param name="arcMinutes">The arc-minutes of angle value.</param>
        /// <param name="arcSeconds">The arc-seconds of angle value.</param>
        public Angle(short degrees, byte arcMinutes, double arcSeconds)
        {
            // Each part is checked only against its own bound, so 360° 60′ 60″ is accepted and
            // yields just over one full turn.
            if (Math.Abs(degrees) > 360) throw new ArgumentOutOfRangeException(nameof(degrees));
            if (Math.Abs(arcMinutes) > 60) throw new ArgumentOutOfRangeException(nameof(arcMinutes));
            if (Math.Abs(arcSeconds) > 60) throw new ArgumentOutOfRangeException(nameof(arcSeconds));
            // The sign comes from the first non-zero part, so a negative minute or second counts
            // only when every larger part is zero. Example: (0, 0, -30) gives -30″, but (1, 0,
            // -30) gives +1°0′30″ because magnitudes are added.
            int sign = Math.Sign(degrees);
            if (sign == 0) sign = Math.Sign(arcMinutes);
            if (sign == 0) sign = Math.Sign(arcSeconds);
            // Example: (-12, 30, 36) becomes -(12 + 0.5 + 0.01) = -12.51 degrees before conversion
            // to radians.
            this.value = ToRadian((Math.Abs(degrees) + Math.Abs(arcMinutes / 60.0) + Math.Abs(arcSeconds / 3600.0)) * sign, AngleUnit.Degree);
        }

        /// <summary>
        /// Gets a mapping of supported angle units for <see cref="Angle"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public static IDictionary<AngleUnit, string> SupportedAngleUnits => new Dictionary<AngleUnit, string>()
        {
            { AngleUnit.MilliarcSecond, "mas" },
            { AngleUnit.Radian, "rad" },
            { AngleUnit.Degree, "deg" },
            { AngleUnit.ArcMinute, "′" },
            { AngleUnit.ArcSecond, "″" },
            { AngleUnit.Grad, "gra" },
            { AngleUnit.DegreeMinuteSecond, "°′″" },
            { AngleUnit.DegreeMinuteSecondHemisphere, "°′″ X" },
            { AngleUnit.Microradian, "μr" },
            { AngleUnit.SexagesimalDms, "d:m:s" },
            { AngleUnit.SexagesimalDM, "d:m" },
            { AngleUnit.CentesimalMinute, "c′" },
            { AngleUnit.CentesimalSecond, "c″" },
            { AngleUnit.Mil6400, "mil(6400)" },
            { AngleUnit.DegreeMinute, "°′" },
            { AngleUnit.DegreeHemisphere, "°" },
            { AngleUnit.HemisphereDegree, $"X°" },
            { AngleUnit.DegreeMinuteHemisphere, "°′" },
            { AngleUnit.HemisphereDegreeMinute, "X°′" },
            { AngleUnit.HemisphereDegreeMinuteSecond, "X°′″" },
            { AngleUnit.SexagesimalDmss,"d:m:s:s" },
        };

        /// <summary>
        /// Gets angle value in <see cref="Radian"/>.
        /// </summary>
        public double Value => this.value;

        /// <summary>
        /// Gets the angle unit.
        /// </summary>
        public AngleUnit ValueUnit => AngleUnit.Radian;

        /// <summary>
        /// Converts the specified <see cref="Angle"/> to be a <see cref="double"/> value.
        /// </summary>
        /// <param name="angle">An instance of <see cref="Angle"/> to be converted.</param>
        /// <returns>An instance of <see cref="double"/> has be converted to from the <paramref name="angle"/>.</returns>
        public static implicit operator double(Angle angle) => angle.Value;

        /// <summary>
        /// Converts the specified <see cref="double"/> value to a instance of <see cref="Angle"/>.
        /// </summary>
        /// <param name="angle">The <see cref="double"/> value to be converted.</param>
        /// <returns>An instance of <see cref="Angle"/> has be converted to from the <paramref name="angle"/>.</returns>
        public static implicit operator Angle(double angle) => new Angle(angle, AngleUnit.Radian);

        /// <summary>
        /// Determines whether two specified <see cref="Angle"/> have the same value.
        /// </summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns><c>true</c> if the value of <paramref name="left"/> is the same as the value of <paramref name="right"/>; otherwise, <c>false</c>.</returns>
        public static bool operator ==(Angle left, Angle right) => left.Equals(right);

        /// <summary>
        /// Determines whether two specified <see cref="Angle"/> have different values.
        /// </summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns><c>true</c> if the value of <paramref name="left"/> is different from the value of <paramref name="right"/>; otherwise, <c>false</c>.</returns>
        public static bool operator !=(Angle left, Angle right) => !left.Equals(right);

        /// <summary>
        /// Converts the specified angle value to a value in <see cref="Radian"/> units.
        /// </summary>
        /// <param name="angle">The angle value to be converted.</param>
        /// <param name="sourceUnit">The unit of <paramref name="angle"/> which will be converted.</param>
        /// <returns>The value in <see cref="Radian"/> units converted from <paramref name="angle"/>.</returns>
        public static double ToRadian(double angle, AngleUnit sourceUnit)
        {
            // All degree-based units, whether with minutes, seconds, hemisphere or sexagesimal
            // layout, share the plain degree factor; their differences matter only when
            // formatting, not for the stored numeric value.
            switch (sourceUnit)
            {
                case AngleUnit.Degree: return angle * 0.017453292519943295;
                case AngleUnit.DegreeHemisphere: return angle * 0.017453292519943295;
                case AngleUnit.DegreeMinute: return angle * 0.017453292519943295;
                case AngleUnit.DegreeMinuteHemisphere: return angle * 0.017453292519943295;
                case AngleUnit.DegreeMinuteSecond: return angle * 0.017453292519943295;
                case AngleUnit.DegreeMinuteSecondHemisphere: return angle * 0.017453292519943295;
                case AngleUnit.HemisphereDegree: return angle * 0.017453292519943295;
                case AngleUnit.HemisphereDegreeMinute: return angle * 0.017453292519943295;
                case AngleUnit.HemisphereDegreeMinuteSecond: return angle * 0.017453292519943295;
                case AngleUnit.SexagesimalDM: return angle * 0.017453292519943295;
                case AngleUnit.SexagesimalDms: return angle * 0.017453292519943295;
                case AngleUnit.SexagesimalDmss: return angle * 0.017453292519943295;
                // Factors derive from π/180 for degrees: one arc-minute is that divided by 60, one
                // arc-second divided by 3600, and one milliarcsecond divided by 3,600,000.
                case AngleUnit.ArcMinute: return angle * 0.0002908882086657216;
                case AngleUnit.ArcSecond: return angle * 4.84813681109536E-06;
                case AngleUnit.MilliarcSecond: return angle * 4.84813681109536E-09;
                case AngleUnit.Microarcsecond: return angle * 4.84813681109536E-12;
                case AngleUnit.TenthMicroarcsecond: return angle * 4.84813681109536E-13;
                case AngleUnit.HundredthMicroarcsecond: return angle * 4.84813681109536E-14;
                // A full turn is 6400 mils here, so one mil is 2π/6400 ≈ 0.00098175 rad.
                case AngleUnit.Mil6400: return angle * 0.0009817477042468104;
                case AngleUnit.Radian: return angle;
                case AngleUnit.Microradian: return angle * 1E-06;
                // A full turn is 400 grads, so one grad is π/200; centesimal minutes and seconds
                // divide that by 100 and 10,000.
                case AngleUnit.Grad: return angle * 0.015707963267948967;
                case AngleUnit.CentesimalMinute: return angle * 0.00015707963267948968;
                case AngleUnit.CentesimalSecond: return angle * 1.5707963267948969E-06;
                // Any unit without a case here, including enum values added later, is rejected
                // rather than silently treated as radians.
                default: throw new ArgumentOutOfRangeException(nameof(sourceUnit));
            }
        }

        /// <summary>
        /// Converts the specified angle value to a value in target unit.
        /// </summary>
        /// <param name="angle">The angle value in <see cref="Radian"/> unit to be converted.</param>
        /// <param name="targetUnit">The target unit which <paramref name="angle"/> will be converted to.</param>
        /// <returns>The angle value in <paramref name="targetUnit"/> converted from <paramref name="angle"/></returns>
        public static double FromRadian(double angle, AngleUnit targetUnit)
        {
            // This switch must stay the exact inverse of ToRadian; every factor is the reciprocal
            // of its counterpart, e.g. 180/π ≈ 57.29578 for the degree family.
            switch (targetUnit)
            {
                case AngleUnit.Degree: return angle * 57.29577951308232;
                case AngleUnit.DegreeHemisphere: return angle * 57.29577951308232;
                case AngleUnit.DegreeMinute: return angle * 57.29577951308232;
                case AngleUnit.DegreeMinuteHemisphere: return angle * 57.29577951308232;
                case AngleUnit.DegreeMinuteSecond: return angle * 57.29577951308232;
                case AngleUnit.DegreeMinuteSecondHemisphere: return angle * 57.29577951308232;
                case AngleUnit.HemisphereDegree: return angle * 57.29577951308232;
                case AngleUnit.HemisphereDegreeMinute: return angle * 57.29577951308232;
                case AngleUnit.HemisphereDegreeMinuteSecond: return angle * 57.29577951308232;
                case AngleUnit.SexagesimalDM: return angle * 57.29577951308232;
                case AngleUnit.SexagesimalDms: return angle * 57.29577951308232;
                case AngleUnit.SexagesimalDmss: return angle * 57.29577951308232;
                case AngleUnit.ArcMinute: return angle * 3437.7467707849396;
                case AngleUnit.ArcSecond: return angle * 206264.80624709636;
                case AngleUnit.MilliarcSecond: return angle * 2.0626480624709633E+08;
                case AngleUnit.Microarcsecond: return angle * 2.0626480624709633E+11;
                case AngleUnit.TenthMicroarcsecond: return angle * 2.0626480624709633E+12;
                case AngleUnit.HundredthMicroarcsecond: return angle * 2.0626480624709633E+13;
                case AngleUnit.Mil6400: return angle * 1018.5916357881301;
                case AngleUnit.Radian: return angle;
                case AngleUnit.Microradian: return angle * 1E+06;
                case AngleUnit.Grad: return angle * 63.66197723675813;
                case AngleUnit.CentesimalMinute: return angle * 6366.197723675813;
                case AngleUnit.CentesimalSecond: return angle * 636619.7723675813;
                // Units missing a case throw, matching ToRadian, so an unsupported unit fails in
                // both directions.
                default: throw new ArgumentOutOfRangeException(nameof(targetUnit));
            }
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns><c>true</c> if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => (obj is Angle asAngle) && Equals(asAngle);

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns><c>true</c> if the current object is equal to the <paramref name="other"/> parameter; otherwise, <c>false</c>.</returns>
        public bool Equals(Angle other) => this.Value.Equals(other.Value);

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode() => this.Value.GetHashCode();

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation. 
        /// </summary>
        /// <returns>The string representation of the value of this instance, consisting of a sequence of digits ranging from 0 to 9 with no leading zeroes.</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified format.
        /// </summary>
        /// <param name="format">A format string containing formatting specifications.</param>
        /// <returns>The string representation of the value of this instance, formatted with <paramref name="format"/> and the <see cref="CultureInfo.CurrentCulture"/>.</returns>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified culture-specific format information. 
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of this instance as specified by provider. </returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified format and culture-specific format information
        /// </summary>
        /// <param name="format">A format string containing formatting specifications.</param>
        /// <param name="formatProvider">An System.IFormatProvider that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of this instance as specified by format and provider.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast assumes the provider is a CultureInfo; any other IFormatProvider throws
            // InvalidCastException here. The value is always handed over in radians, so the
            // formatter is told the source unit is Radian.
            var formatInfo = new AngleFormatInfo(AngleUnit.Radian, (CultureInfo)formatProvider);
            // The caller's format is wrapped as a composite item so AngleFormatInfo receives it as
            // the format specifier for the single argument.
            string fmt = "{0:" + format + "}";
            return string.Format(formatInfo, fmt, Value);
        }
    }
}
