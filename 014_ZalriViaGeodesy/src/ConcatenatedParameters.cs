/*
 * Builds one parameter collection by copying every entry of the first collection and then every
 * entry of the second into a new collection, in that order, and pairs it with an empty spatial
 * reference id. Both inputs are only read. The three shorter ToString overloads fill in an empty
 * format or the current culture and pass to the four-argument overload. That overload places the
 * caller's format between two strings returned by d.gk, then formats the collection with a format
 * info built from the culture.
 */
namespace ZalriVia.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Joins the parameters of two coordinate operations into one collection.
    /// </summary>
    internal readonly struct ConcatenatedParameters
        : ICoordinateOperationParameters, IFormattable
    {
        private readonly CoordinateOperationParameterCollection parameters;
        private readonly string spatialReferenceId;

        public ConcatenatedParameters(
            CoordinateOperationParameterCollection first,
            CoordinateOperationParameterCollection second)
        {
            // A fresh collection is filled, so adding entries here never changes either argument;
            // entries of first come before entries of second.
            this.parameters = new CoordinateOperationParameterCollection();
            foreach (var entry in first)
            {
                this.parameters.Add(entry);
            }

            foreach (var entry in second)
            {
                this.parameters.Add(entry);
            }

            // Joined parameters carry no spatial reference of their own, so the id is always
            // empty.
            this.spatialReferenceId = string.Empty;
        }

        public CoordinateOperationParameterCollection Parameters => this.parameters;

        public string SpatialReferenceId => this.spatialReferenceId;

        public override string ToString()
        {
            return this.ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        public string ToString(string format)
        {
            return this.ToString(format, CultureInfo.CurrentCulture);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            return this.ToString(string.Empty, formatProvider);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider must be a CultureInfo or null; any other IFormatProvider makes this
            // cast throw InvalidCastException.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            var compositeFormat = string.Concat(d.gk(-88285958), format, d.gk(-88285968));
            return string.Format(formatInfo, compositeFormat, this.Parameters);
        }
    }
}
