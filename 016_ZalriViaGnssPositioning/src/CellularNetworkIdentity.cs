namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents identity for any cellular network.
    /// </summary>
    public readonly struct CellularNetworkIdentity : IEquatable<CellularNetworkIdentity>, IComparable<CellularNetworkIdentity>
    {
        /// <summary>
        /// No validation. The codes are kept as the given strings, so leading zeros such as "01"
        /// survive.
        /// </summary>
        internal CellularNetworkIdentity(string mobileCountryCode, string mobileNetworkCode)
        {
            this.MobileCountryCode = mobileCountryCode;
            this.MobileNetworkCode = mobileNetworkCode;
        }

        /// <summary>
        /// Gets mobile country code.
        /// </summary>
        public string MobileCountryCode { get; }

        /// <summary>
        /// Gets mobile network code.
        /// </summary>
        public string MobileNetworkCode { get; }

        public IList<string> IsoCountryCodes
        {
            get
            {
                // The embedded file is opened and read again on every access, with nothing cached.
                using (var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ZalriVia.GnssPositioning.Resources.MobileCountryCodes.csv"))
                {
                    using (var reader = new System.IO.StreamReader(stream))
                    {
                        // Rows must be separated by CRLF. Each row holds the mobile country code
                        // in the first column and semicolon-separated ISO codes in the second.
                        string[] rows = reader.ReadToEnd().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        string mobileCountryCode = this.MobileCountryCode;
                        // Only the first row whose first column equals the code exactly is used.
                        // Its second column is split into the returned list, so "a;b" gives two
                        // entries.
                        return rows.Select(countryCode => new
                        {
                            countryCode,
                            columns = countryCode.Split(new[] { ',' })
                        })
                               .Where(a => a.columns[0] == mobileCountryCode)
                               .Select(a => a.columns[1])
                               .ToList()
                               .FirstOrDefault()
                               ?.Split(new[] { ';' }) ?? new string[0];
                    }
                }
            }
        }

        /// <summary>
        /// Indicates the identity represents the same cellular network with another cellular network.
        /// </summary>
        /// <param name="left">The object to evaluate on the left side of the relational operator.</param>
        /// <param name="right">The object to evaluate on the right side of the relational operator.</param>
        public static bool operator ==(CellularNetworkIdentity left, CellularNetworkIdentity right) => left.Equals(right);

        /// <summary>
        /// Indicates the identity does not represent the same cellular network with another cellular network.
        /// </summary>
        /// <param name="left">The object to evaluate on the left side of the relational operator.</param>
        /// <param name="right">The object to evaluate on the right side of the relational operator.</param>
        public static bool operator !=(CellularNetworkIdentity left, CellularNetworkIdentity right) => !left.Equals(right);

        /// <summary>
        /// Indicates the identity is "smaller" than another cellular network.
        /// </summary>
        /// <param name="left">The object to evaluate on the left side of the relational operator.</param>
        /// <param name="right">The object to evaluate on the right side of the relational operator.</param>
        public static bool operator <(CellularNetworkIdentity left, CellularNetworkIdentity right) => left.CompareTo(right) < 0;

        /// <summary>
        /// Indicates the identity is "greater" than another cellular network.
        /// </summary>
        /// <param name="left">The object to evaluate on the left side of the relational operator.</param>
        /// <param name="right">The object to evaluate on the right side of the relational operator.</param>
        public static bool operator >(CellularNetworkIdentity left, CellularNetworkIdentity right) => left.CompareTo(right) > 0;

        public override bool Equals(object obj) => obj is CellularNetworkIdentity a && this.Equals(a);

        /// <summary>
        /// Uses ordinal string equality on both codes, so "01" and "1" are different networks.
        /// </summary>
        public bool Equals(CellularNetworkIdentity other) => this.MobileCountryCode.Equals(other.MobileCountryCode) && this.MobileNetworkCode.Equals(other.MobileNetworkCode);

        /// <summary>
        /// Orders by country code, then network code, comparing characters rather than numeric
        /// values. So "01" sorts after "001", and "99" sorts after "100".
        /// </summary>
        public int CompareTo(CellularNetworkIdentity other)
        {
            var order = string.Compare(this.MobileCountryCode, other.MobileCountryCode, StringComparison.Ordinal);
            if (order != 0)
            {
                return order;
            }
            order = string.Compare(this.MobileNetworkCode, other.MobileNetworkCode, StringComparison.Ordinal);
            return order;
        }

        public override int GetHashCode() => this.MobileCountryCode.GetHashCode() ^ this.MobileNetworkCode.GetHashCode();

        /// <summary>
        /// Joins the codes without a separator, e.g. "310" and "260" give "310260".
        /// </summary>
        public override string ToString() => this.MobileCountryCode + this.MobileNetworkCode;
    }
}
