using System;
using System.Globalization;
using System.Text;

using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning {
    /// <summary>
    /// Provides support for IFormatProvider and ICustomFormatter interfaces to convert the current Attitude object to a string.
    /// </summary>
    public sealed class AttitudeFormatInfo : IFormatProvider, ICustomFormatter {

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with a number of decimal degrees
        /// </summary>
        public AttitudeFormatInfo() : this(AngleUnit.Degree, GeographicAxis.Unknown, CultureInfo.CurrentCulture) {
        }

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with a number of decimal degrees by its culture
        /// </summary>
        /// <param name="culture">Culture of numbers to represent</param>
        public AttitudeFormatInfo(CultureInfo culture) : this(AngleUnit.Degree, GeographicAxis.Unknown, culture) {
        }

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with specified unit
        /// </summary>
        /// <param name="unit">Unit of angles to represent</param>
        public AttitudeFormatInfo(AngleUnit unit) : this(unit, GeographicAxis.Unknown, CultureInfo.CurrentCulture) {
        }

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with number of decimal degree by its geographic axis
        /// </summary>
        /// <param name="axis">Axis to represent</param>
        public AttitudeFormatInfo(GeographicAxis axis) : this(AngleUnit.Degree, axis, CultureInfo.CurrentCulture) {
        }

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with a number of decimal degrees by its geographic axis and culture
        /// </summary>
        /// <param name="axis">Axis to represent</param>
        /// <param name="culture">Culture of numbers to represent</param>
        public AttitudeFormatInfo(GeographicAxis axis, CultureInfo culture) : this(AngleUnit.Degree, axis, culture) {
        }

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with an angle unit by its culture
        /// </summary>
        /// <param name="unit">Unit of angles to represent</param>
        /// <param name="culture">Culture of numbers to represent</param>
        public AttitudeFormatInfo(AngleUnit unit, CultureInfo culture) : this(unit, GeographicAxis.Unknown, culture) {
        }

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with an angle unit by its geographic axis
        /// </summary>
        /// <param name="unit">Unit of angles to represent</param>
        /// <param name="axis">Axis to represent</param>
        public AttitudeFormatInfo(AngleUnit unit, GeographicAxis axis) : this(unit, axis, CultureInfo.CurrentCulture) {
        }

        /// <summary>
        /// Unit of angles.
        /// </summary>
        public AngleUnit Unit { get; set; } = AngleUnit.Degree;
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        /// <summary>
        /// Initialise a new instance of AttitudeFormatInfo class with an angle unit by its culture
        /// </summary>
        /// <param name="unit">Unit of angles to represent</param>
        /// <param name="axis">Axis to represent</param>
        /// <param name="culture">Culture of numbers to represent</param>
        public AttitudeFormatInfo(AngleUnit unit, GeographicAxis axis, CultureInfo culture) {
            Unit = unit;
            Axis = axis;
            Culture = culture;
        }

        /// <summary>
        /// Axis to represent
        /// </summary>
        public GeographicAxis Axis { get; set; }

        /// <summary>
        /// Formats the specified Attitude to a string using the specified culture.
        /// </summary>
        /// <param name="format">Format string</param>
        /// <param name="arg">Object to format</param>
        /// <param name="formatProvider">An IFormatProvider object that supplies culture-specific formatting information.</param>
        /// <exception cref="ArgumentNullException">If the provided object is null</exception>
        public String Format(String format, Object arg, IFormatProvider formatProvider) {
            if(arg == null) {
                throw new ArgumentNullException("arg");
            }

            // ICustomFormatter convention: returning null when the provider is not this instance
            // lets the caller fall back to the argument's own formatting.
            if(!Equals(formatProvider)) {
                return null;
            }

            // An empty or null format becomes "N", which is passed unchanged to AngleFormatInfo
            // for each component.
            if (String.IsNullOrEmpty(format)) {
                format = "N";
            }

            // Only Attitude values get the ψ/ϕ/θ layout. Any other type falls through to its own
            // ToString.
            if (arg is Attitude a) {
                StringBuilder t = new StringBuilder();

                // A NaN component is treated as absent, so neither its label nor its value is
                // written.
                if (!float.IsNaN(a.Heading)) {
                    t.Append("ψ=");
                    t.AppendFormat(new AngleFormatInfo(Unit, Culture), "{0:" + format + "}", a.Heading);
                    // The "/s" suffix is added only when the attitude holds rates in degrees per
                    // second. The angle unit still comes from Unit, not from Rate.
                    if (a.Rate == TimeUnit.Second) {
                        t.Append("/s");
                    }
                }

                if (!float.IsNaN(a.Roll)) {
                    // The leading space separates roll from heading. When heading is NaN, the Trim
                    // below removes this space.
                    t.Append(" ϕ=");
                    t.AppendFormat(new AngleFormatInfo(Unit, Culture), "{0:" + format + "}", a.Roll);
                    if (a.Rate == TimeUnit.Second) {
                        t.Append("/s");
                    }
                }

                if (!float.IsNaN(a.Pitch)) {
                    t.Append(" θ=");
                    t.AppendFormat(new AngleFormatInfo(Unit, Culture), "{0:" + format + "}", a.Pitch);
                    if (a.Rate == TimeUnit.Second) {
                        t.Append("/s");
                    }
                }

                // Trim strips the leading space left when heading is absent, so roll and pitch
                // alone give "ϕ=… θ=…". If all three components are NaN, the result is an empty
                // string.
                return t.ToString().Trim();
            }

            // Non-Attitude arguments ignore format and culture entirely.
            return arg.ToString();
        }

        /// <summary>
        /// Gets a user defined object that specifies how to format the specified type.
        /// </summary>
        /// <exception cref="ArgumentNullException">If the provided format type is null</exception>
        public Object GetFormat(Type formatType) {
            if(formatType == null) {
                throw new ArgumentNullException("formatType");
            }

            // Only the ICustomFormatter request is answered. Any other format type gets null, so
            // default formatting applies.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
