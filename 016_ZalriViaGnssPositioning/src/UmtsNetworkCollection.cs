using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.GnssPositioning.UmtsModule;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Represents a collection of UMTS networks.
    /// </summary>
    /// <filterpriority>2</filterpriority>
    public struct UmtsNetworkCollection : IEquatable<UmtsNetworkCollection>, System.Collections.IEnumerator, IEnumerable<UmtsNetworkCollection>, ICollection<UmtsNetwork>
    {
        /// <summary>
        /// The list is shared with whoever built the collection and is sorted in place, and
        /// equality compares this reference rather than contents.
        /// </summary>
        private readonly List<UmtsNetwork> networks;
        private readonly NetworkSelectionModes supportedModes;
        private readonly NetworkSelectionFormats supportedFormats;
        /// <summary>
        /// Enumerator cursor: -1 is before the first element. Because the struct returns itself
        /// from GetEnumerator, each copy carries its own cursor.
        /// </summary>
        private int position;

        /// <summary>
        /// Initializes a new instance of the <see cref="UmtsNetworkCollection"/> structure.
        /// </summary>
        /// <param name="networks">The networks.</param>
        /// <remarks>
        /// This constructor is only used by the GNSS rover simulator.
        /// </remarks>
        internal UmtsNetworkCollection(List<UmtsNetwork> networks)
        {
            this.networks = networks;
            supportedModes = NetworkSelectionModes.Automatic | NetworkSelectionModes.Manual |
                NetworkSelectionModes.Deregister | NetworkSelectionModes.SetFormat | NetworkSelectionModes.ManualAutomatic;
            supportedFormats = NetworkSelectionFormats.Long | NetworkSelectionFormats.Short | NetworkSelectionFormats.Numeric;
            position = -1;
            // Sorting here gives callers the order defined by UmtsNetwork.CompareTo, not the order
            // the simulator supplied.
            Sort();
        }

        /// <summary>
        /// Parses a modem reply of the form "+COPS: (net),(net),...,,(modes),(formats)". The ",,"
        /// marks the end of the network list; the networks start at index 7, after the 7-character
        /// prefix.
        /// </summary>
        internal UmtsNetworkCollection(string data)
        {
            position = -1;
            supportedModes = default(NetworkSelectionModes);
            supportedFormats = default(NetworkSelectionFormats);
            // Ordinal search keeps the separator match independent of the current culture.
            int i = data.IndexOf(",,", StringComparison.Ordinal);
            // An index below 9 means there is no ",," or there is no room for any network before
            // it, so the collection stays empty and both flag sets stay at their default of none.
            if (i < 9)
            {
                networks = new List<UmtsNetwork>();
            }
            else
            {
                networks = new List<UmtsNetwork>();
                // Each network starts at its "(" and runs to its ")". Taking k - j + 1 characters
                // keeps the closing parenthesis, and j = k + 2 skips the "),", landing on the next
                // "(".
                int j = 7;
                while (j < i)
                {
                    // The last network is also followed by ")," then ",", and that "),(" lies past
                    // i. This loop therefore depends on the modes group coming after the ",,".
                    int k = data.IndexOf("),(", j, StringComparison.Ordinal);
                    networks.Add(new UmtsNetwork(data.Substring(j, k - j + 1)));
                    j = k + 2;
                }

                // Skips ",,(" so that s begins at the first mode digit. For example, ",,(0,1,2)"
                // gives "0,1,2" once it is cut at ")".
                string s = data.Substring(i + 3);
                s = s.Substring(0, s.IndexOf(')'));
                // Digits sit at even offsets with commas between them, so stepping by 2 reads one
                // digit at a time. Unknown digits are ignored and leave no flag.
                for (int m = 0; m < s.Length; m += 2)
                {
                    switch (s[m])
                    {
                        case '0':
                            supportedModes |= NetworkSelectionModes.Automatic;
                            break;
                        case '1':
                            supportedModes |= NetworkSelectionModes.Manual;
                            break;
                        case '2':
                            supportedModes |= NetworkSelectionModes.Deregister;
                            break;
                        case '3':
                            supportedModes |= NetworkSelectionModes.SetFormat;
                            break;
                        case '4':
                            supportedModes |= NetworkSelectionModes.ManualAutomatic;
                            break;
                    }
                }

                // Jumps past ",,(" + modes + ")," + "(" to the first format digit. With modes
                // "0,1,2" (5 characters) this is i + 11.
                j = i + s.Length + 6;
                // Stops one character short so the closing ")" is not read as a digit. Format
                // digits also step by 2 over their commas.
                while (j < data.Length - 1)
                {
                    switch (data[j])
                    {
                        case '0':
                            supportedFormats |= NetworkSelectionFormats.Long;
                            break;
                        case '1':
                            supportedFormats |= NetworkSelectionFormats.Short;
                            break;
                        case '2':
                            supportedFormats |= NetworkSelectionFormats.Numeric;
                            break;
                    }

                    j += 2;
                }

                // The parsed path is sorted only when networks were found. The empty path leaves
                // an empty list, which needs no sorting.
                Sort();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        /// <value>
        /// Always <c>true</c>.
        /// </value>
        /// <filterpriority>2</filterpriority>
        public bool IsReadOnly => true;

        /// <summary>
        /// Gets the number of elements actually contained in the <see cref="UmtsNetworkCollection"/>.
        /// </summary>
        /// <value>
        /// The number of elements actually contained in the <see cref="UmtsNetworkCollection"/>.
        /// </value>
        /// <filterpriority>2</filterpriority>
        public int Count
        {
            get
            {
                // A default-constructed struct has a null list. Count reports 0 here, but most
                // other members would throw.
                if (networks == null)
                {
                    return 0;
                }

                return networks.Count;
            }
        }

        /// <summary>
        /// Gets the element in the collection at the current position of the enumerator.
        /// </summary>
        /// <value>
        /// The element in the collection at the current position of the enumerator.
        /// </value>
        /// <filterpriority>2</filterpriority>
        public UmtsNetwork Current
        {
            get
            {
                // An index outside the list, both before MoveNext and after the end, is turned
                // into the InvalidOperationException that the enumerator contract expects.
                try
                {
                    return networks[position];
                }
                catch (ArgumentOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        object System.Collections.IEnumerator.Current => Current;

        /// <summary>
        /// Gets the element at the specified index in the read-only list.
        /// </summary>
        /// <param name="index">The zero-based index of the element to get.</param>
        /// <value>
        /// The element at the specified index in the read-only list.
        /// </value>
        /// <filterpriority>2</filterpriority>
        public UmtsNetwork this[int index] => networks[index];

        /// <summary>
        /// Determines whether specified UMTS network collection are equal.
        /// </summary>
        /// <param name="left">The left hand side UMTS network collection.</param>
        /// <param name="right">The right hand side UMTS network collection.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        /// <filterpriority>3</filterpriority>
        public static bool operator ==(UmtsNetworkCollection left, UmtsNetworkCollection right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether specified UMTS network collection are different.
        /// </summary>
        /// <param name="left">The left hand side UMTS network collection.</param>
        /// <param name="right">The right hand side UMTS network collection.</param>
        /// <returns>
        /// <c>true</c> if the specified object is different from the current object; otherwise, <c>false</c>.
        /// </returns>
        /// <filterpriority>3</filterpriority>
        public static bool operator !=(UmtsNetworkCollection left, UmtsNetworkCollection right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // The current network, if any, is shown with the total. For example, a current network
            // among 5 gives "<network>(5)", and otherwise just "5".
            foreach (UmtsNetwork network in networks)
            {
                if (network.Status == UmtsNetworkStatus.Current)
                {
                    return network + "(" + networks.Count.ToString(CultureInfo.CurrentCulture) + ")";
                }
            }

            return networks.Count.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            if (!(obj is UmtsNetworkCollection))
            {
                return false;
            }

            return this.Equals((UmtsNetworkCollection)obj);
        }

        /// <summary>
        /// Determines whether the specified UMTS network collection is equal to this instance.
        /// </summary>
        /// <param name="other">The UMTS network collection to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified collection is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(UmtsNetworkCollection other)
        {
            // Lists are compared by reference, so two collections parsed from the same reply are
            // not equal unless they share the list instance.
            return networks == other.networks && supportedModes == other.supportedModes && supportedFormats == other.supportedFormats;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Throws on a default instance because the list is null.
            return this.networks.GetHashCode() ^ supportedModes.GetHashCode() ^ supportedFormats.GetHashCode();
        }

        /// <summary>
        /// Adds an item to the <see cref="UmtsNetworkCollection"/>.
        /// </summary>
        /// <param name="item">The object to add to the <see cref="UmtsNetworkCollection"/>.</param>
        /// <exception cref="NotSupportedException">This method is not supported.</exception>
        /// <filterpriority>2</filterpriority>
        public void Add(UmtsNetwork item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Removes all items from the <see cref="UmtsNetworkCollection"/>.
        /// </summary>
        /// <exception cref="NotSupportedException">This method is not supported.</exception>
        /// <filterpriority>2</filterpriority>
        public void Clear()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Determines whether the <see cref="UmtsNetworkCollection"/> contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the <see cref="UmtsNetworkCollection"/>.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="item"/> is found in the <see cref="UmtsNetworkCollection"/>; otherwise, <c>false</c>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public bool Contains(UmtsNetwork item)
        {
            foreach (UmtsNetwork network in networks)
            {
                if (item.Equals(network))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies the elements of the <see cref="UmtsNetworkCollection"/> to an <see cref="T:System.Array"/>,
        /// starting at a particular <see cref="T:System.Array"/> index.
        /// </summary>
        /// <param name="array">
        /// The one-dimensional <see cref="T:System.Array"/> that is the destination of the elements copied from <see cref="UmtsNetworkCollection"/>.
        /// The <see cref="T:System.Array"/> must have zero-based indexing.
        /// </param>
        /// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        /// <exception cref="ArgumentNullException"><paramref name="array"/> is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="arrayIndex"/> is less than 0.
        /// -or-
        /// <paramref name="arrayIndex"/> is equal to or greater than the length of <paramref name="array"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <paramref name="arrayIndex"/> is equal to or greater than the length of <paramref name="array"/>.
        /// -or-
        /// The number of elements in the source <see cref="UmtsNetworkCollection"/> is greater than the available space from <paramref name="arrayIndex"/>
        /// to the end of the destination <paramref name="array"/>.
        /// </exception>
        /// <filterpriority>2</filterpriority>
        public void CopyTo(UmtsNetwork[] array, int arrayIndex)
        {
            // Delegates to List.CopyTo, so the argument checks and exceptions are the list's own.
            networks.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Removes specified UMTS network, is not supported.
        /// </summary>
        /// <param name="item">The object to remove from <see cref="UmtsNetworkCollection"/>.</param>
        /// <returns>Always throws an exception.</returns>
        /// <exception cref="NotSupportedException">This method is not supported.</exception>
        /// <filterpriority>2</filterpriority>
        public bool Remove(UmtsNetwork item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Advances the enumerator to the next element of the <see cref="UmtsNetworkCollection"/>.
        /// </summary>
        /// <returns>
        /// <c>true</c> If the enumerator was successfully advanced to the next element; <c>false</c> if the enumerator has passed the end of the collection.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public bool MoveNext()
        {
            // Shares position with the struct copy it was called on. Enumerating a copy does not
            // advance the original.
            position++;
            return position < networks.Count;
        }

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first element in the collection.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Reset()
        {
            position = -1;
        }

        /// <summary>
        /// Gets an enumerator that iterates through the <see cref="UmtsNetworkCollection"/> instance.
        /// </summary>
        /// <returns>A <see cref="UmtsNetworkCollection"/> that represents an enumerator for the instance.</returns>
        /// <filterpriority>2</filterpriority>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Returns a boxed copy of this struct, so its cursor is a snapshot of the current
            // position. Call Reset or use a fresh instance before enumerating again.
            return this;
        }

        IEnumerator<UmtsNetworkCollection> System.Collections.Generic.IEnumerable<UmtsNetworkCollection>.GetEnumerator()
        {
            return (IEnumerator<UmtsNetworkCollection>)GetEnumerator();
        }

        IEnumerator<UmtsNetwork> System.Collections.Generic.IEnumerable<UmtsNetwork>.GetEnumerator()
        {
            return networks.GetEnumerator();
        }

        /// <summary>
        /// Sorts the shared list in place, so the caller's list is reordered too.
        /// </summary>
        private void Sort()
        {
            networks.Sort((UmtsNetwork network1, UmtsNetwork network2) => { return network1.CompareTo(network2); });
        }
    }
}
