namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Globalization;

    using ZalriVia.GnssPositioning.UmtsModule;

    /// <summary>
    /// The current network status information.
    /// </summary>
    public struct UmtsCurrentNetwork : IEquatable<UmtsCurrentNetwork>
    {
        private UmtsNetworkSelectionMode mode;
        private NetworkOperatorNameFormat format;
        private string operatorName;
        private UmtsNetworkRadioAccessTechnology radioAccessTechnology;

        /// <summary>
        /// Initializes a new instance of the <see cref="UmtsCurrentNetwork" /> struct.
        /// </summary>
        /// <param name="mode">The operator selection mode.</param>
        /// <param name="operatorName">Name of the operator.</param>
        /// <param name="radioAccessTechnology">The radio access technology.</param>
        internal UmtsCurrentNetwork(UmtsNetworkSelectionMode mode, string operatorName, UmtsNetworkRadioAccessTechnology radioAccessTechnology)
        {
            this.mode = mode;
            // This constructor always records the Long name format. Equals compares format, so it
            // matches a parsed value only when that one also reported Long.
            this.format = NetworkOperatorNameFormat.Long;
            this.operatorName = operatorName;
            this.radioAccessTechnology = radioAccessTechnology;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UmtsCurrentNetwork" /> struct.
        /// </summary>
        /// <param name="data">The string representation of the current network status information.</param>
        internal UmtsCurrentNetwork(string data)
        {
            // Splitting on both ',' and ':' leaves the text before the colon in fields[0], so the
            // values start at index 1. Quotes are not honoured, so the later fields line up only
            // if the operator name contains no comma or colon.
            string[] fields = data.Split(new[] { ',', ':' });

            // Initialize to defaults before parsing.
            this.mode = UmtsNetworkSelectionMode.Unknown;
            this.format = NetworkOperatorNameFormat.Unknown;
            this.operatorName = string.Empty;
            this.radioAccessTechnology = UmtsNetworkRadioAccessTechnology.Unknown;

            // Exactly two fields means only the mode was reported. With three or four fields, or
            // no separator at all, every value keeps its default. The two-field mode parse sits
            // outside the try block, so a non-numeric mode throws FormatException to the caller.
            if (fields.Length == 2)
            {
                // Sometimes the network status information won't have all of the fields, so set the ones it does have.
                this.mode = (UmtsNetworkSelectionMode)int.Parse(fields[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
            else if (fields.Length >= 5)
            {
                // Not all of the network status information has all four fields, so make sure we only parse those that do.
                try
                {
                    // Fields are assigned in order, so after a FormatException the values parsed
                    // before it stay and the rest keep their defaults. Only FormatException is
                    // caught, so a byte field above 255 throws OverflowException out of the
                    // constructor. Fields past the fifth are ignored.
                    this.mode = (UmtsNetworkSelectionMode)int.Parse(fields[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                    // NumberStyles.None allows no whitespace or sign, so these fields must be bare
                    // digits, unlike the trimmed mode.
                    this.format = (NetworkOperatorNameFormat)byte.Parse(fields[2], NumberStyles.None, CultureInfo.InvariantCulture);
                    // Quotes are removed wherever they occur, and then the surrounding whitespace
                    // is trimmed.
                    this.operatorName = fields[3].Replace("\"", string.Empty).Trim();
                    this.radioAccessTechnology = (UmtsNetworkRadioAccessTechnology)byte.Parse(fields[4], NumberStyles.None, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    ////Don't worry flubbing a single status parse.
                }
            }
        }

        /// <summary>
        /// Gets the operator selection mode.
        /// </summary>
        public UmtsNetworkSelectionMode Mode
        {
            get
            {
                return this.mode;
            }
        }

        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public string OperatorName
        {
            get
            {
                return this.operatorName;
            }
        }

        /// <summary>
        /// Gets the radio access technology.
        /// </summary>
        public UmtsNetworkRadioAccessTechnology RadioAccessTechnology
        {
            get
            {
                return this.radioAccessTechnology;
            }
        }

        /// <summary>
        /// Implements the operator that compares two <see cref="UmtsCurrentNetwork" /> objects for equality.
        /// </summary>
        /// <param name="left">The first <see cref="UmtsCurrentNetwork" /> to compare.</param>
        /// <param name="right">The second <see cref="UmtsCurrentNetwork" /> to compare.</param>
        /// <returns>If the objects are identical, returns <c>true</c>; otherwise, returns <c>false</c>.</returns>
        public static bool operator ==(UmtsCurrentNetwork left, UmtsCurrentNetwork right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator that compares two <see cref="UmtsCurrentNetwork" /> objects for inequality.
        /// </summary>
        /// <param name="left">The first <see cref="UmtsCurrentNetwork" /> to compare.</param>
        /// <param name="right">The second <see cref="UmtsCurrentNetwork" /> to compare.</param>
        /// <returns>If the objects are non-identical, returns <c>true</c>; otherwise, returns <c>false</c>.</returns>
        public static bool operator !=(UmtsCurrentNetwork left, UmtsCurrentNetwork right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is UmtsCurrentNetwork))
            {
                return false;
            }

            return this.Equals((UmtsCurrentNetwork)obj);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(UmtsCurrentNetwork other)
        {
            // The operator name comparison is ordinal and case-sensitive.
            return this.mode == other.mode && this.format == other.format && this.operatorName == other.operatorName && this.radioAccessTechnology == other.radioAccessTechnology;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>String that represents the current object.</returns>
        public override string ToString()
        {
            // Example layout: the operator name followed by the radio access technology's enum
            // name, upper-cased, in parentheses.
            return this.operatorName + " (" + this.radioAccessTechnology.ToString().ToUpper(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Returns a hash code as an <see cref="Int32" /> value for the current object.
        /// </summary>
        /// <returns>A value that can be used for indexing objects in collections based on system hash tables.</returns>
        public override int GetHashCode()
        {
            return this.mode.GetHashCode() ^ this.format.GetHashCode() ^ this.operatorName.GetHashCode() ^ this.radioAccessTechnology.GetHashCode();
        }
    }
}
