namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Globalization;

    /// <summary>
    /// One network operator entry as reported by a cellular modem. Instances are ordered by name
    /// and then by radio access technology.
    /// </summary>
    public struct UmtsNetwork : IEquatable<UmtsNetwork>, IComparable<UmtsNetwork>
    {
        private readonly UmtsNetworkStatus status;
        private readonly string name;
        private readonly string shortName;
        private readonly string id;
        private readonly UmtsNetworkRadioAccessTechnology radioAccessTechnology;

        /// <summary>
        /// Values are stored as given, with no parsing or checks.
        /// </summary>
        internal UmtsNetwork(UmtsNetworkStatus status, string name, string shortName, string id, UmtsNetworkRadioAccessTechnology radioAccessTechnology)
        {
            this.status = status;
            this.name = name;
            this.shortName = shortName;
            this.id = id;
            this.radioAccessTechnology = radioAccessTechnology;
        }

        /// <summary>
        /// Parses one comma-separated entry with at least five fields; any fields beyond the fifth
        /// are ignored. With fewer than five fields, every string becomes empty and both enums
        /// become Unknown.
        /// </summary>
        internal UmtsNetwork(string data)
        {
            // Splits on every comma with no quote handling, so field positions hold only while the
            // quoted values themselves contain no commas.
            var values = data.Split(new char[] { ',' });
            // <Status>,<Name>,<Short Name(16 bit CID (24 bit CID for TD-SCDMA))>,<Identification(PLMN-ID)>,<Radio Interface Type>
            if (values.Length < 5)
            {
                this.status = UmtsNetworkStatus.Unknown;
                this.name = string.Empty;
                this.shortName = string.Empty;
                this.id = string.Empty;
                this.radioAccessTechnology = UmtsNetworkRadioAccessTechnology.Unknown;
                return;
            }

            // Each quoted field loses its first and last character, so a five-character field made
            // of a quote, ABC and a quote becomes ABC. Status uses the second character of field
            // 0, and radio technology uses the first character of field 4, each minus '0'. A '2'
            // therefore maps to enum value 2, with no check that the enum defines it.
            try
            {
                // Network status.
                this.status = (UmtsNetworkStatus)(values[0][1] - '0');
                // Name qouted as JSON string, strip off quotes.
                this.name = values[1].Substring(1, values[1].Length - 2);
                // Short name qouted as JSON string, strip off quotes.
                this.shortName = values[2].Substring(1, values[2].Length - 2);
                // ID qouted as JSON string, strip off quotes.
                this.id = values[3].Substring(1, values[3].Length - 2);
                // Radio access technology.
                this.radioAccessTechnology = (UmtsNetworkRadioAccessTechnology)(values[4][0] - '0');
            }
            catch (SystemException)
            {
                // Same fallback state as the short-input path, so a rejected entry cannot be told
                // apart from a too-short one.
                this.status = UmtsNetworkStatus.Unknown;
                this.name = string.Empty;
                this.shortName = string.Empty;
                this.id = string.Empty;
                this.radioAccessTechnology = UmtsNetworkRadioAccessTechnology.Unknown;
            }
        }

        /// <summary>
        /// Gets the status of the UMTS network.
        /// </summary>
        public UmtsNetworkStatus Status
        {
            get { return this.status; }
        }

        /// <summary>
        /// Gets the full name for the network operator.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Gets the abreviated name for the network operator.
        /// </summary>
        public string ShortName
        {
            get { return this.shortName; }
        }

        /// <summary>
        /// Gets the network operator identification number, a combination between the country code followed by by the network operator code (PLMN).
        /// </summary>
        public string Identification
        {
            get { return this.id; }
        }
        
        /// <summary>
        /// Gets the radio access technology device is currently using. Each radio communication technology has different methods for allowing connectivity to a cellular network.
        /// </summary>
        public UmtsNetworkRadioAccessTechnology RadioAccessTechnology
        {
            get { return this.radioAccessTechnology; }
        }

        /// <summary>
        /// Determine wether two UMTS network objects have the same values.
        /// </summary>
        /// <param name="left">Object on the left hand side of the operand.</param>
        /// <param name="right">Object on the right hand side of the operand.</param>
        /// <returns>True if value of left equals value for right, false otherwise.</returns>
        public static bool operator ==(UmtsNetwork left, UmtsNetwork right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determine wether two UMTS network objects have different values.
        /// </summary>
        /// <param name="left">Object on the left hand side of the operand.</param>
        /// <param name="right">Object on the right hand side of the operand.</param>
        /// <returns>True if value of left is different than value for right, false otherwise.</returns>
        public static bool operator !=(UmtsNetwork left, UmtsNetwork right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determine if an UMTS network object is less than another UMTS network object by comparing their names.
        /// </summary>
        /// <param name="left">Object on the left hand side of the operand.</param>
        /// <param name="right">Object on the right hand side of the operand.</param>
        /// <returns>True if name of left is less than name of right, false otherwise.</returns>
        public static bool operator <(UmtsNetwork left, UmtsNetwork right)
        {
            return left.CompareTo(right) < 0;
        }

        /// <summary>
        /// Determine if an UMTS network object is larger than another UMTS network object by comparing their names.
        /// </summary>
        /// <param name="left">Object on the left hand side of the operand.</param>
        /// <param name="right">Object on the right hand side of the operand.</param>
        /// <returns>True if name of left is larger than name of right, false otherwise.</returns>
        public static bool operator >(UmtsNetwork left, UmtsNetwork right)
        {
            return left.CompareTo(right) > 0;
        }

        /// <summary>
        /// Gets the decoded UMTS network values in a human readable form.
        /// </summary>
        /// <returns>Human readable UMTS network values.</returns>
        public override string ToString()
        {
            // The enum member name is upper-cased with the invariant culture, so this part of the
            // text does not vary with the user's locale.
            return this.name + " (" + this.radioAccessTechnology.ToString().ToUpper(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Determine wether an object has the same value as this instance.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if objects hold the same value, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is UmtsNetwork))
            {
                return false;
            }

            return this.Equals((UmtsNetwork)obj);
        }

        /// <summary>
        /// Determine wether a UMTS network object has the same value as this instance.
        /// </summary>
        /// <param name="other">UMTS network object to compare with.</param>
        /// <returns>True if objects hold the same value, false otherwise.</returns>
        public bool Equals(UmtsNetwork other)
        {
            // Compares all five fields with ordinal string equality.
            return this.status == other.status &&
                this.name == other.name &&
                this.shortName == other.shortName &&
                this.id == other.id &&
                this.radioAccessTechnology == other.radioAccessTechnology;
        }

        /// <summary>
        /// Compares the name of this instance to a specified UMTS network name.
        /// </summary>
        /// <param name="other">UMTS network object to compare with.</param>
        /// <returns>A value indicating the relative order of the compared objects.</returns>
        public int CompareTo(UmtsNetwork other)
        {
            // Uses the current culture, so sort order can change with the thread culture. Status,
            // short name and identification are ignored here, so CompareTo can return 0 for
            // entries that Equals reports as different.
            int comparison = string.Compare(this.name, other.name, StringComparison.CurrentCulture);
            if (comparison != 0)
            {
                return comparison;
            }

            return this.radioAccessTechnology.CompareTo(other.radioAccessTechnology);
        }

        /// <summary>
        /// The hashcode for this instance.
        /// </summary>
        /// <returns>Integer hashcode.</returns>
        public override int GetHashCode()
        {
            // Combines exactly the fields that Equals compares, so equal entries always hash
            // alike.
            return this.status.GetHashCode() ^
                this.name.GetHashCode() ^
                this.shortName.GetHashCode() ^
                this.id.GetHashCode() ^
                this.radioAccessTechnology.GetHashCode();
        }
    }
}
