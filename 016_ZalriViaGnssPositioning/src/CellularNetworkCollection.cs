/*
 * Holds a list of CellularNetwork values together with the network-selection modes and name
 * formats they support, and sorts the list with CellularNetwork's own comparison. One constructor
 * wraps a list that is already built and sets every mode and format flag. The other parses a text
 * reply: it creates one CellularNetwork per bracketed entry, then reads the two trailing bracketed
 * digit lists as mode and format flags. The list is exposed read-only through ICollection, every
 * mutating member throws, and equality compares the list contents in order plus both flag sets.
 */
namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using CellularModule;

    /// <summary>
    /// Represents a collection of cellular networks.
    /// </summary>
    public readonly struct CellularNetworkCollection : IEquatable<CellularNetworkCollection>, IEnumerable<CellularNetwork>, ICollection<CellularNetwork>
    {
        /// <summary>
        /// Null only in a default-constructed struct; Count and Equals handle that case, while the
        /// other members dereference the list directly.
        /// </summary>
        private readonly List<CellularNetwork> networks;
        private readonly NetworkSelectionModes supportedModes;
        private readonly NetworkSelectionFormats supportedFormats;

        internal CellularNetworkCollection(List<CellularNetwork> networks)
        {
            // The list is stored by reference, not copied, so the Sort call below also reorders
            // the caller's list.
            this.networks = networks;
            // With no capability text to read, every mode flag is set here, and every format flag
            // on the next line.
            this.supportedModes = NetworkSelectionModes.Automatic | NetworkSelectionModes.Manual | NetworkSelectionModes.Deregister | NetworkSelectionModes.SetFormat | NetworkSelectionModes.ManualAutomatic;
            this.supportedFormats = NetworkSelectionFormats.Long | NetworkSelectionFormats.Short | NetworkSelectionFormats.Numeric;
            this.Sort();
        }

        /// <summary>
        /// Parses the reply text; empty text yields an empty list with no modes and no formats.
        /// </summary>
        internal CellularNetworkCollection(string data)
        {
            this.supportedModes = default(NetworkSelectionModes);
            this.supportedFormats = default(NetworkSelectionFormats);
            this.networks = new List<CellularNetwork>();
            if (data.Length == 0)
            {
                return;
            }
            // Matches each entry shaped as (digit,"quoted","quoted…,"digits",digit); the lazy
            // quantifiers keep one match from running on into the next entry.
            const string pattern = @"\(\d,"".+?"","".+?,""\d+?"",\d\)";
            foreach (Match match in Regex.Matches(data, pattern))
            {
                this.networks.Add(new CellularNetwork(match.Value));
            }
            // The capability lists follow an empty field, marked by ",,"; if there is none, the
            // constructor stops here with both flag sets empty.
            int capabilitiesIndex = data.IndexOf(",,", StringComparison.Ordinal);
            if (capabilitiesIndex == -1)
            {
                return;
            }
            // Skips the two commas and the opening parenthesis, then cuts at the first ')'; if no
            // ')' follows, Substring receives -1 and throws. For ",,(0,1,2,3,4),(0,1,2)" this
            // leaves "0,1,2,3,4".
            var capabilities = data.Substring(capabilitiesIndex + 3);
            capabilities = capabilities.Substring(0, capabilities.IndexOf(')'));
            // Digits sit at even offsets with commas between them; any character other than 0 to 4
            // at those offsets is ignored.
            for (var i = 0; i < capabilities.Length; i += 2)
            {
                switch (capabilities[i])
                {
                    case '0':
                        this.supportedModes |= NetworkSelectionModes.Automatic;
                        break;
                    case '1':
                        this.supportedModes |= NetworkSelectionModes.Manual;
                        break;
                    case '2':
                        this.supportedModes |= NetworkSelectionModes.Deregister;
                        break;
                    case '3':
                        this.supportedModes |= NetworkSelectionModes.SetFormat;
                        break;
                    case '4':
                        this.supportedModes |= NetworkSelectionModes.ManualAutomatic;
                        break;
                }
            }
            // The offset 6 covers ",,(" before the modes and "),(" after them. In the example
            // above, with ",," at index k and 9 mode characters, reading starts at k+15, which is
            // the first format digit, and stops before the final ')'.
            for (var i = capabilitiesIndex + capabilities.Length + 6; i < data.Length - 1; i += 2)
            {
                switch (data[i])
                {
                    case '0':
                        this.supportedFormats |= NetworkSelectionFormats.Long;
                        break;
                    case '1':
                        this.supportedFormats |= NetworkSelectionFormats.Short;
                        break;
                    case '2':
                        this.supportedFormats |= NetworkSelectionFormats.Numeric;
                        break;
                }
            }
            this.Sort();
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        public bool IsReadOnly => true;

        /// <summary>
        /// Gets the number of elements contained in the collection.
        /// </summary>
        public int Count => this.networks == null
                                ? 0
                                : this.networks.Count;

        /// <summary>
        /// Gets an element at the given index.
        /// </summary>
        /// <param name="index">The zero-based index of the element to get.</param>
        public CellularNetwork this[int index] => this.networks[index];

        public static bool operator ==(CellularNetworkCollection left, CellularNetworkCollection right) => left.Equals(right);

        public static bool operator !=(CellularNetworkCollection left, CellularNetworkCollection right) => !left.Equals(right);

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current instance.
        /// </returns>
        public override string ToString()
        {
            foreach (var network in this.networks)
            {
                if (network.Status == CellularNetworkStatus.Current)
                {
                    // The first network with Current status is printed with the total count in
                    // parentheses; if no network is current, only the count is returned.
                    return network + "(" + this.networks.Count.ToString(CultureInfo.CurrentCulture) + ")";
                }
            }
            return this.networks.Count.ToString(CultureInfo.CurrentCulture);
        }

        public override bool Equals(object obj) => obj is CellularNetworkCollection other && this.Equals(other);

        /// <summary>
        /// Two default structs, both holding null lists, compare equal through ReferenceEquals;
        /// otherwise both lists must be non-null and match element by element in order.
        /// </summary>
        public bool Equals(CellularNetworkCollection other) => (ReferenceEquals(this.networks, other.networks) || (this.networks != null && other.networks != null && this.networks.SequenceEqual(other.networks))) && this.supportedModes.Equals(other.supportedModes) && this.supportedFormats.Equals(other.supportedFormats);

        /// <summary>
        /// Uses Count rather than the elements, which stays consistent with Equals because equal
        /// sequences always have equal counts.
        /// </summary>
        public override int GetHashCode() => this.Count.GetHashCode() ^ this.supportedModes.GetHashCode() ^ this.supportedFormats.GetHashCode();

        /// <summary>
        /// Add, Clear and Remove always throw NotSupportedException, in line with IsReadOnly.
        /// </summary>
        public void Add(CellularNetwork item) => throw new NotSupportedException();

        public void Clear() => throw new NotSupportedException();

        public bool Contains(CellularNetwork item)
        {
            foreach (CellularNetwork network in this.networks)
            {
                // Calls CellularNetwork's Equals against each element and stops at the first
                // match.
                if (item.Equals(network))
                {
                    return true;
                }
            }
            return false;
        }

        public void CopyTo(CellularNetwork[] array, int arrayIndex) => this.networks.CopyTo(array, arrayIndex);

        public bool Remove(CellularNetwork item) => throw new NotSupportedException();

        /// <summary>
        /// A foreach over the struct binds to this public non-generic method, so the loop variable
        /// is object unless it is declared as CellularNetwork; the explicit implementations below
        /// serve callers that use the interfaces.
        /// </summary>
        public IEnumerator GetEnumerator() => this.networks.GetEnumerator();

        IEnumerator<CellularNetwork> IEnumerable<CellularNetwork>.GetEnumerator() => this.networks.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.networks.GetEnumerator();

        private void Sort() => this.networks.Sort((network1, network2) => network1.CompareTo(network2));
    }
}
