/*
 * Groups the constant and rate parts of a geocentric transformation with an ellipsoid and the
 * reference epoch they apply at, and stores the epoch as a decimal year. A DateTime epoch is
 * converted by ToDecimalYear before the second constructor stores the values, and equality
 * compares all four members.
 */
namespace ZalriVia.GnssPositioning
{
    using System;
    using ZalriVia.Geodesy;
    using ZalriVia.Geodesy.GeographicTransformations;

    /// <summary>
    /// Represents the epoch dependent parameters used in the reference epoch of a plate-fixed reference frame.
    /// </summary>
    public readonly struct DatumTransformationParameters : IEquatable<DatumTransformationParameters>
    {
        public DatumTransformationParameters(GeocentricTransformationParameters constant, GeocentricTransformationParameters velocity, Ellipsoid ellipsoid, DateTime epoch)
            : this(constant, velocity, ellipsoid, ToDecimalYear(epoch))
        { }

        public DatumTransformationParameters(GeocentricTransformationParameters constant, GeocentricTransformationParameters velocity, Ellipsoid ellipsoid, double epoch)
        {
            this.Constant = constant;
            this.Velocity = velocity;
            this.Ellipsoid = ellipsoid;
            this.Epoch = epoch;
        }

        /// <summary>
        /// Gets constant transformation parameters of the ITRF transformation.
        /// </summary>
        public GeocentricTransformationParameters Constant { get; }

        /// <summary>
        /// Gets velocity transformation parameters of the ITRF transformation.
        /// </summary>
        public GeocentricTransformationParameters Velocity { get; }

        /// <summary>
        /// Gets the reference ellipsoid that ITRF is using.
        /// </summary>
        public Ellipsoid Ellipsoid { get; }

        /// <summary>
        /// Gets reference epoch for transformation parameters.
        /// </summary>
        public double Epoch { get; }

        public static bool operator ==(DatumTransformationParameters left, DatumTransformationParameters right) => left.Equals(right);

        public static bool operator !=(DatumTransformationParameters left, DatumTransformationParameters right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DatumTransformationParameters a && this.Equals(a);

        /// <summary>
        /// Epoch is compared with exact double equality, so epochs that differ only by rounding are
        /// not equal.
        /// </summary>
        public bool Equals(DatumTransformationParameters other) => this.Constant.Equals(other.Constant)
                                                                   && this.Velocity.Equals(other.Velocity)
                                                                   && this.Ellipsoid.Equals(other.Ellipsoid)
                                                                   && this.Epoch.Equals(other.Epoch);

        public override int GetHashCode() => this.Constant.GetHashCode() ^ this.Velocity.GetHashCode() ^ this.Ellipsoid.GetHashCode() ^ this.Epoch.GetHashCode();

        /// <summary>
        /// Returns the year plus the fraction of it that has elapsed: the whole days before the
        /// given day over the days in the year, plus that day's seconds over the seconds in the
        /// year. Noon on day 183 of a 365-day year gives year + 182/365 + 43200/31536000 = year +
        /// 0.4986 + 0.0014 = year + 0.5000.
        /// </summary>
        private static double ToDecimalYear(DateTime epoch)
        {
            ushort daysPerYear = 365;
            // An epoch whose Kind is Unspecified is treated as local time and shifted to UTC; the
            // leap-year test then uses the UTC year.
            var universal = epoch.ToUniversalTime();
            if (DateTime.IsLeapYear(universal.Year))
            {
                daysPerYear++;
            }
            // Even in a leap year, 366 × 86400 = 31,622,400, which fits easily in an int.
            var secondsPerYAear = daysPerYear * 86400;
            return universal.Year + (double)(universal.DayOfYear - 1) / daysPerYear + universal.TimeOfDay.TotalSeconds / secondsPerYAear;
        }
    }
}
