using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Defines the parameters of a time dependent geocentric transformation.
    /// </summary>
    public readonly struct TimeDependentGeocentricTransformationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<TimeDependentGeocentricTransformationParameters>
    {
        /// <summary>
        /// The spatial reference system identifier.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string id;

        /// <summary>
        /// The constant transformation terms.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformationParameters constant;

        /// <summary>
        /// The rates of change per year of the geocentric transformation terms.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformationParameters rateOfChange;

        /// <summary>
        /// The epoch at which the coordinates of the area of interest are stated.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double epoch;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDependentGeocentricTransformationParameters"/> structure with constant terms, their rates of change and a reference epoch for a spatial reference system.
        /// </summary>
        /// <param name="constant">
        /// The constant transformation terms.
        /// </param>
        /// <param name="rateOfChange">
        /// The rate of change per year of the geocentric transformation terms.
        /// </param>
        /// <param name="timeReference">
        /// The epoch at which the coordinates of the area of interest are stated.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The spatial reference system identifier.
        /// </param>
        public TimeDependentGeocentricTransformationParameters(GeocentricTransformationParameters constant, GeocentricTransformationParameters rateOfChange, double timeReference, string spatialReferenceId = "")
        {
            // Values are stored as given; no check is made on the epoch or the rates.
            this.constant = constant;
            this.rateOfChange = rateOfChange;
            this.epoch = timeReference;
            this.id = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference system identifier.
        /// </summary>
        public string SpatialReferenceId
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the collection of associated parameters.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get 
            {
                // Lists seven constant terms, seven rates and the epoch, fifteen entries in a
                // fixed order used by the formatted text.
                var result = new CoordinateOperationParameterCollection();
                // Constant terms come before rates so each rate follows the block of terms it
                // changes.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.XAxisTranslation, Constant.Translation.X));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.YAxisTranslation, Constant.Translation.Y));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ZAxisTranslation, Constant.Translation.Z));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.XAxisRotation, Constant.Rotation.X));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.YAxisRotation, Constant.Rotation.Y));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ZAxisRotation, Constant.Rotation.Z));
                // The scale difference is listed after the three rotations in both blocks.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleDifference, Constant.ScaleDifference));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfXAxisTranslation, RateOfChange.Translation.X));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfYAxisTranslation, RateOfChange.Translation.Y));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfZAxisTranslation, RateOfChange.Translation.Z));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfXAxisRotation, RateOfChange.Rotation.X));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfYAxisRotation, RateOfChange.Rotation.Y));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfZAxisRotation, RateOfChange.Rotation.Z));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RateOfChangeOfScaleDifference, RateOfChange.ScaleDifference));
                // The reference epoch is the last entry; rates apply per year relative to it.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.TimeReference, TimeReference));
                return result;
            }
        }

        /// <summary>
        /// Returns the constant transformation terms.
        /// </summary>
        /// <value>
        /// The constant transformation terms.
        /// </value>
        internal GeocentricTransformationParameters Constant
        {
            get { return constant; }
        }

        /// <summary>
        /// Returns the rate of change per year of the geocentric transformation terms.
        /// </summary>
        /// <value>
        /// The rate of change per year of the geocentric transformation terms.
        /// </value>
        internal GeocentricTransformationParameters RateOfChange
        {
            get { return rateOfChange; }
        }

        /// <summary>
        /// Returns the epoch at which the coordinates of the area of interest are stated.
        /// </summary>
        /// <value>
        /// The epoch at which the coordinates of the area of interest are stated.
        /// </value>
        internal double TimeReference
        {
            get { return epoch; }
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="left">
        /// The left object.
        /// </param>
        /// <param name="right">
        /// The right object.
        /// </param>
        /// <returns>
        /// <b>true</b> if both instances of the <see cref="TimeDependentGeocentricTransformationParameters"/> structure are identical; otherwise <b>false</b>.
        /// </returns>
        public static bool operator ==(TimeDependentGeocentricTransformationParameters left, TimeDependentGeocentricTransformationParameters right)
        {
            // Delegates to the typed Equals, so the operators follow the same rules as Equals.
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two objects for inequality.
        /// </summary>
        /// <param name="left">
        /// The left object.
        /// </param>
        /// <param name="right">
        /// The right object.
        /// </param>
        /// <returns>
        /// <b>true</b> if two instances of the <see cref="TimeDependentGeocentricTransformationParameters"/> structure are different; otherwise <b>false</b>.
        /// </returns>
        public static bool operator !=(TimeDependentGeocentricTransformationParameters left, TimeDependentGeocentricTransformationParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Returns a value indicating whether the current instance of the <see cref="TimeDependentGeocentricTransformationParameters"/> structure is equal to another object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare to the current instance.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>obj</i> is an instance of <see cref="TimeDependentGeocentricTransformationParameters"/> and equals the value of the current instance; otherwise <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A boxed instance of another type, or null, yields false rather than throwing.
            return obj is TimeDependentGeocentricTransformationParameters && Equals((TimeDependentGeocentricTransformationParameters)obj);
        }

        /// <summary>
        /// Returns a value indicating whether the current instance of the <see cref="TimeDependentGeocentricTransformationParameters"/> structure is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The object to compare to the current instance.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>other</i> equals the value of the current instance; otherwise <b>false</b>.
        /// </returns>
        public bool Equals(TimeDependentGeocentricTransformationParameters other)
        {
            // The spatial reference identifier is not compared, so instances differing only in
            // identifier are equal.
            return Constant.Equals(other.Constant)
                && RateOfChange.Equals(other.RateOfChange)
                && TimeReference.Equals(other.TimeReference);
        }

        /// <summary>
        /// Returns the hash code for the current instance of the <see cref="TimeDependentGeocentricTransformationParameters"/> structure.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The identifier takes no part in the hash, matching equality, which ignores it.
            return Constant.GetHashCode()
                 ^ RateOfChange.GetHashCode()
                 ^ TimeReference.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="TimeDependentGeocentricTransformationParameters"/> object.
        /// </summary>
        /// <returns>
        /// The string representation.
        /// </returns>
        public override string ToString()
        {
            // Uses the current culture, so decimal separators in the text vary with the thread's
            // culture.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="TimeDependentGeocentricTransformationParameters"/> object using the specified format.
        /// </summary>
        /// <param name="format">
        /// The format to use or <b>null</b> to use the default format.
        /// </param>
        /// <returns>
        /// The string representation.
        /// </returns>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="TimeDependentGeocentricTransformationParameters"/> object using a specified culture-specific format.
        /// </summary>
        /// <param name="formatProvider">
        /// An <see cref="IFormatProvider"/> to supply culture-specific formatting information, or <b>null</b> to obtain the format information from the current locale setting of the operating system.
        /// </param>
        /// <returns>
        /// The string representation.
        /// </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="TimeDependentGeocentricTransformationParameters"/> object using the specified format and format provider.
        /// </summary>
        /// <param name="format">
        /// The format to use or <b>null</b> to use the default format.
        /// </param>
        /// <param name="formatProvider">
        /// An <see cref="IFormatProvider"/> to supply culture-specific formatting information, or <b>null</b> to obtain the format information from the current locale setting of the operating system.
        /// </param>
        /// <returns>
        /// The string representation.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A provider that is not a CultureInfo becomes null here, and the formatter receives
            // null.
            var numberFormatInfo = formatProvider as CultureInfo;
            var formatter = new CoordinateOperationParameterCollectionFormatInfo(numberFormatInfo);
            // An empty or null format gives "{0:}", the default parameter list format.
            var parameterListFormat = "{0:" + format + "}";
            return string.Format(formatter, parameterListFormat, Parameters);
        }
    }
}
