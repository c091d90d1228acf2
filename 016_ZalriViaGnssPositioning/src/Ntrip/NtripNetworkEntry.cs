using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <summary>
    /// Network entry detail for a ZalriVia.GnssPositioning.Ntrip.NtripNetworkDetail.
    /// </summary>
    public readonly struct NtripNetworkEntry : IEquatable<NtripNetworkEntry>
    {
        /// <summary>
        /// Parses one semicolon-separated network line. Field 0 is never read; fields 1 to 7 map in
        /// order to identifier, operator, authentication, fee and the three web pages.
        /// </summary>
        internal NtripNetworkEntry(string line)
        {
            // Trimming before the split keeps a trailing carriage return or space out of the last
            // field, which may become Miscellaneous.
            var fields = line.Trim().Split(';');
            // A line with fewer than 9 fields yields an entry whose strings are all empty and
            // whose collections are both empty, instead of an index error.
            if (fields.Length < 9)
            {
                Identifier = string.Empty;
                OperatorName = string.Empty;
                Authentication = new Collection<NtripAuthentication>();
                Fee = new Collection<bool>();
                WebNetwork = string.Empty;
                WebStream = string.Empty;
                WebRegistration = string.Empty;
                Miscellaneous = string.Empty;
                return;
            }
            Identifier = fields[1];
            OperatorName = fields[2];
            Authentication = new Collection<NtripAuthentication>();
            // Field 3 may list several comma-separated methods; each adds exactly one entry, in
            // the same order.
            foreach (var item in fields[3].Trim().Split(','))
            {
                var auth = NtripAuthentication.None;
                // Only the first letter counts, regardless of case: a leading B is Basic, a
                // leading D is Digest, and any other letter stays None.
                switch (item.Length > 0 ? item.ToUpper(CultureInfo.InvariantCulture)[0] : '\0')
                {
                    case 'B':
                        auth = NtripAuthentication.Basic;
                        break;
                    case 'D':
                        auth = NtripAuthentication.Digest;
                        break;
                }
                Authentication.Add(auth);
            }
            Fee = new Collection<bool>();
            // Adds one flag per comma-separated item; a flag is true only when its item starts
            // with Y or y.
            foreach (var item in fields[4].Trim().Split(','))
                Fee.Add(item.Length > 0 && item.ToUpper(CultureInfo.InvariantCulture)[0] == 'Y');
            WebNetwork = fields[5];
            WebStream = fields[6];
            WebRegistration = fields[7];
            // NOTE: Total number of fields is fixed in a NetR9 entry, but documented and real world number of fields differs.
            // NOTE: Real world presence about a miscellaneous field is inconsistent too. "MISC" as if it were the last field
            // NOTE: followed by a carriage return, albeit only in documentation. Moreover, tailgating semicolon with or without
            // NOTE: MISC field and with or without carriage return in the received entries. How do we find Miscellaneous field?
            Miscellaneous = fields[fields.Length - 1];
            // Example: "NET;ID;Op;B;N;w1;w2;w3;misc;" splits into 10 fields with an empty last
            // one, so fields[8] "misc" is taken instead. With exactly 9 fields an empty last field
            // stays empty.
            if (Miscellaneous.Length == 0 && fields.Length > 9)  // NOTE: In case of trailing semicolon
                Miscellaneous = fields[fields.Length - 2];
        }
        /// <summary>
        /// Authentication methods.
        /// </summary>
        public ICollection<NtripAuthentication> Authentication { get; }
        /// <summary>
        /// FEE required status.
        /// </summary>
        public ICollection<bool> Fee { get; }
        /// <summary>
        /// Mountpoint identifier.
        /// </summary>
        public string Identifier { get; }
        /// <summary>
        /// Miscellaneous.
        /// </summary>
        public string Miscellaneous { get; }
        /// <summary>
        /// Operator's name.
        /// </summary>
        public string OperatorName { get; }
        /// <summary>
        /// Web address of the network.
        /// </summary>
        public string WebNetwork { get; }
        /// <summary>
        /// Web address of the registration page.
        /// </summary>
        public string WebRegistration { get; }
        /// <summary>
        /// Web address of the stream.
        /// </summary>
        public string WebStream { get; }
        /// <summary>
        /// Compares objects for equality.
        /// </summary>
        /// <param name="left">To be compared.</param>
        /// <param name="right">To be compared.</param>
        public static bool operator ==(NtripNetworkEntry left, NtripNetworkEntry right) => left.Equals(right);
        /// <summary>
        /// Compares objects for inequality.
        /// </summary>
        /// <param name="left">To be compared.</param>
        /// <param name="right">To be compared.</param>
        public static bool operator !=(NtripNetworkEntry left, NtripNetworkEntry right) => !left.Equals(right);
        /// <summary>
        /// Compares with an object for equality.
        /// </summary>
        /// <param name="obj">To be compared.</param>
        /// <returns>Whether they are equal.</returns>
        public override bool Equals(object obj) => obj is NtripNetworkEntry && Equals((NtripNetworkEntry)obj);
        /// <summary>
        /// Compares with an object for equality.
        /// </summary>
        /// <param name="other">To be compared.</param>
        /// <returns>Whether they are equal.</returns>
        public bool Equals(NtripNetworkEntry other) => Identifier.Equals(other.Identifier) && OperatorName.Equals(other.OperatorName) && Authentication.SequenceEqual(other.Authentication) && Fee.SequenceEqual(other.Fee) && WebNetwork.Equals(other.WebNetwork) && WebStream.Equals(other.WebStream) && WebRegistration.Equals(other.WebRegistration) && Miscellaneous.Equals(other.Miscellaneous);
        /// <summary>
        /// Provides hash code.
        /// </summary>
        /// <returns>Hash code based on all member fields.</returns>
        public override int GetHashCode() => Identifier.GetHashCode() ^ OperatorName.GetHashCode() ^ Authentication.Count.GetHashCode() ^ Fee.Count.GetHashCode() ^ WebNetwork.GetHashCode() ^ WebStream.GetHashCode() ^ WebRegistration.GetHashCode() ^ Miscellaneous.GetHashCode();
        /// <summary>
        /// Provides a string representing the object.
        /// </summary>
        /// <returns>Mountpoint identifier.</returns>
        public override string ToString() => Identifier;
    }
}
