using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZalriVia.Geodesy
{
    /// <summary>Represents a collection of method parameters.</summary>
    public sealed class CoordinateOperationParameterCollection : IEnumerable, IEnumerable<CoordinateOperationParameterEntry>, ICollection<CoordinateOperationParameterEntry>
    {
        /// <summary>
        /// The list starts non-null. Count still tolerates null and reports 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IList<CoordinateOperationParameterEntry> source = new List<CoordinateOperationParameterEntry>();

        /// <summary>Gets a value indicating whether the <see cref="CoordinateOperationParameterCollection"/> is read-only.</summary>
        public bool IsReadOnly => true;

        /// <summary>Gets the number of elements contained in the <see cref="CoordinateOperationParameterCollection"/>.</summary>
        public int Count
        {
            get
            {
                CoordinateOperationParameterCollection instance = this;
                return instance.source?.Count ?? 0;
            }
        }

        /// <summary>Gets the geodetic datum transformation parameter entry at the specified index.</summary>
        public CoordinateOperationParameterEntry this[int index]
        {
            get
            {
                CoordinateOperationParameterCollection instance = this;
                return instance.source[index];
            }
        }

        /// <summary>Adds an entry of a parameter with a value that is not a number, as a collection initializer gives it.</summary>
        public void Add(CoordinateOperationParameter parameter, object nonNumericalValue) => Add(new CoordinateOperationParameterEntry(parameter, nonNumericalValue));

        /// <summary>Gets the first entry of the specified parameter.</summary>
        /// <exception cref="InvalidOperationException">The collection holds no entry of <paramref name="parameter"/>.</exception>
        public CoordinateOperationParameterEntry this[CoordinateOperationParameter parameter] => source.First(e => e.Parameter == parameter);

        /// <summary>
        /// This is a linear scan that returns the first entry for the parameter, so later
        /// duplicates are never found. An absent parameter throws KeyNotFoundException instead of
        /// returning a default entry.
        /// </summary>
        internal CoordinateOperationParameterEntry Locate(CoordinateOperationParameter parameter)
        {
            CoordinateOperationParameterEntry entry = default;
            bool found = default;

            foreach (CoordinateOperationParameterEntry candidate in source)
            {
                entry = candidate;
                found = entry.Parameter == parameter;

                if (found)
                {
                    return entry;
                }
            }

            throw new KeyNotFoundException();
        }

        /// <summary>Adds an item to the <see cref="CoordinateOperationParameterCollection"/>.</summary>
        public void Add(CoordinateOperationParameterEntry item)
        {
            // Add is the only mutator that works even though IsReadOnly reports true. Clear and
            // Remove always throw NotSupportedException.
            if (source == null)
            {
                source = new List<CoordinateOperationParameterEntry>();
            }

            source.Add(item);
        }

        /// <summary>Removes parameter values from the <see cref="CoordinateOperationParameterCollection"/>.</summary>
        public void Clear() => throw new NotSupportedException();

        /// <summary>Gets a value indicating whether the <see cref="CoordinateOperationParameterCollection"/> contains a specific entry.</summary>
        public bool Contains(CoordinateOperationParameterEntry item)
        {
            CoordinateOperationParameterCollection instance = this;
            // Membership uses the entry's own Equals, not reference identity.
            return instance.source.Any(item.Equals);
        }

        /// <summary>Copies the elements of the <see cref="CoordinateOperationParameterCollection"/> to an array, starting at a particular array index.</summary>
        public void CopyTo(CoordinateOperationParameterEntry[] array, int arrayIndex)
        {
            CoordinateOperationParameterCollection instance = this;
            instance.source.CopyTo(array, arrayIndex);
        }

        /// <summary>Removes the first occurrence of an entry from the <see cref="CoordinateOperationParameterCollection"/>.</summary>
        public bool Remove(CoordinateOperationParameterEntry item) => throw new NotSupportedException();

        IEnumerator<CoordinateOperationParameterEntry> global::System.Collections.Generic.IEnumerable<global::ZalriVia.Geodesy.CoordinateOperationParameterEntry>.GetEnumerator()
        {
            CoordinateOperationParameterCollection instance = this;
            return instance.source.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            CoordinateOperationParameterCollection instance = this;
            return instance.source.GetEnumerator();
        }
    }

    /// <summary>Defines the formatting information used when presenting a collection of geodetic datum transformation parameters.</summary>
    public sealed class CoordinateOperationParameterCollectionFormatInfo : IFormatProvider, ICustomFormatter
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ParameterValueFormatInfo valueFormatter;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ParameterFormatInfo parameterFormatter = new ParameterFormatInfo(ParameterFormatPattern.Symbol);

        /// <summary>Initializes new instance of the <see cref="CoordinateOperationParameterCollectionFormatInfo"/> type using the specified culture-specific format information.</summary>
        public CoordinateOperationParameterCollectionFormatInfo(CultureInfo culture) => valueFormatter = new ParameterValueFormatInfo(culture);

        /// <summary>Converts the value of a specified object to an equivalent string representation using a geodetic datum transformation parameter collection formatting conventions.</summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            CoordinateOperationParameterCollection collection = default;
            string result;
            CoordinateOperationParameter parameter;

            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (formatProvider == null)
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            // Returning null when the provider is not this instance lets string.Format fall back
            // to default formatting.
            if (!Equals(formatProvider))
            {
                return null;
            }

            // Any argument other than a parameter collection is formatted with its plain ToString.
            if ((collection = arg as CoordinateOperationParameterCollection) == null)
            {
                return arg.ToString();
            }

            result = string.Empty;

            foreach (CoordinateOperationParameterEntry entry in collection)
            {
                if (result.Length > 0 && result[result.Length - 1] != ' ')
                {
                    result += "\u2008";
                }

                switch (parameter = entry.Parameter)
                {
                    case CoordinateOperationParameter.OperationDirection:
                    case CoordinateOperationParameter.DependencyVersion:
                    case CoordinateOperationParameter.TransformationIdentifier:
                    case CoordinateOperationParameter.EllipsoidalHeightDifferenceFile:
                    case CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile:
                    case CoordinateOperationParameter.LatitudeDifferenceFile:
                    case CoordinateOperationParameter.LongitudeDifferenceFile:
                    case CoordinateOperationParameter.EastingAndNorthingDifferenceFile:
                    case CoordinateOperationParameter.GeoidModelFile:
                    case CoordinateOperationParameter.GeocentricTranslationFile:
                    case CoordinateOperationParameter.VerticalOffsetFile:
                        // File and identifier parameters print their raw value. A null value
                        // appends nothing.
                        result += entry.NonNumericalValue?.ToString();
                        break;
                    case CoordinateOperationParameter.InterpolationMethod:
                        string methodName;
                        // The value must be a boxed GridInterpolationMethod, or the cast throws. A
                        // method with no localized name appends nothing.
                        if (Localizer.GridInterpolationMethods().TryGetValue((GridInterpolationMethod)entry.NonNumericalValue, out methodName))
                        {
                            result += methodName;
                        }
                        break;
                    default:
                        // Numeric parameters render as "symbol = value" using the two dedicated
                        // formatters.
                        result = result + string.Format(parameterFormatter, "{0}", entry) + " = " + string.Format(valueFormatter, "{0}", entry);
                        break;
                }
            }

            return result;
        }

        /// <summary>Gets an instance of custom formatter.</summary>
        public object GetFormat(Type formatType)
        {
            if (formatType == null)
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            // This instance is offered only as an ICustomFormatter. Other format types get null.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
