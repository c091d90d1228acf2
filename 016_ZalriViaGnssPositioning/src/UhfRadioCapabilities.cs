using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Defines UHF radio capabilities.
    /// </summary>
    public readonly struct UhfRadioCapabilities : IEquatable<UhfRadioCapabilities>
    {
        /// <summary>
        /// Exposed as ICollection through properties. The arrays stay private so the fields cannot
        /// be reassigned.
        /// </summary>
        private readonly UhfRadioChannelWidth[] channelWidths;
        private readonly UhfRadioCompatibility[] forwardErrorCorrection;
        private readonly sbyte maxSignalStrength;
        private readonly sbyte minSignalStrength;

        /// <summary>
        /// The arrays and the dictionary are stored as given, not copied. Later changes made
        /// through the caller's references show through this instance.
        /// </summary>
        internal UhfRadioCapabilities(long minFrequency, long maxFrequency, UhfRadioChannelWidth[] channelWidths, IDictionary<UhfRadioCompatibility, string> compatibilities, UhfRadioCompatibility[] forwardErrorCorrection, sbyte maxSignalStrength, sbyte minSignalStrength)
        {
            MaxFrequency = maxFrequency;
            MinFrequency = minFrequency;
            this.channelWidths = channelWidths;
            Compatibilities = compatibilities;
            this.forwardErrorCorrection = forwardErrorCorrection;
            this.maxSignalStrength = maxSignalStrength;
            this.minSignalStrength = minSignalStrength;
        }

        /// <summary>
        /// Gets a collection of channel widths.
        /// </summary>
        /// <value>
        /// A collection of channel widths.
        /// </value>
        public ICollection<UhfRadioChannelWidth> ChannelWidths
        {
            get
            {
                // Returns the stored array itself. As an array it is fixed-size, so Add and Remove
                // throw NotSupportedException.
                return channelWidths;
            }
        }

        /// <summary>
        /// Gets the maximum frequency in Hertz.
        /// </summary>
        /// <value>
        /// The maximum frequency in Hertz.
        /// </value>
        public long MaxFrequency { get; }

        /// <summary>
        /// Gets the minimum frequency in Hertz.
        /// </summary>
        /// <value>
        /// The minimum frequency in Hertz.
        /// </value>
        public long MinFrequency { get; }

        /// <summary>
        /// Gets a dictionary of compatibilities.
        /// </summary>
        /// <value>
        /// A dictionary of compatibilities.
        /// </value>
        public IDictionary<UhfRadioCompatibility, string> Compatibilities { get; }

        /// <summary>
        /// Gets a collection of forward error corrections.
        /// </summary>
        /// <value>
        /// A collection of forward error corrections.
        /// </value>
        public ICollection<UhfRadioCompatibility> ForwardErrorCorrection
        {
            get
            {
                return forwardErrorCorrection;
            }
        }

        /// <summary>
        /// Gets the maximum received signal strength.
        /// </summary>
        /// <value>
        /// The maximum received signal strength.
        /// </value>
        public short MaxReceivedSignalStrength
        {
            get
            {
                // Stored as sbyte, so the value always lies between -128 and 127 even though the
                // property type is short.
                return maxSignalStrength;
            }
        }

        /// <summary>
        /// Gets the minimum received signal strength.
        /// </summary>
        /// <value>
        /// The minimum received signal strength.
        /// </value>
        public short MinReceivedSignalStrength
        {
            get
            {
                return minSignalStrength;
            }
        }

        /// <summary>
        /// Two UhfRadioCapabilities instances are the same if they have same MaxFrequency, MinFrequency, ChannelWidths, Compatibilities, ForwardErrorCorrection, MaxReceivedSignalStrength, and MinReceivedSignalStrength members.
        /// </summary>
        /// <param name="left">An instance to test equality.</param>
        /// <param name="right">An instance to test equality.</param>
        /// <returns>
        /// true if <paramref name="left"/> and <paramref name="right"/> are same; otherwise, false.
        /// </returns>
        public static bool operator ==(UhfRadioCapabilities left, UhfRadioCapabilities right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Two UhfRadioCapabilities instances are not the same if they do not have all the same MaxFrequency, MinFrequency, ChannelWidths, Compatibilities, ForwardErrorCorrection, MaxReceivedSignalStrength, and MinReceivedSignalStrength members.
        /// </summary>
        /// <param name="left">An instance to test inequality.</param>
        /// <param name="right">An instance to test inequality.</param>
        /// <returns>
        /// true if <paramref name="left"/> and <paramref name="right"/> are not same; otherwise, false.
        /// </returns>
        public static bool operator !=(UhfRadioCapabilities left, UhfRadioCapabilities right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Two UhfRadioCapabilities instance are the same if they have same MaxFrequency, MinFrequency, ChannelWidths, Compatibilities, ForwardErrorCorrection, MaxReceivedSignalStrength, and MinReceivedSignalStrength members.
        /// </summary>
        /// <param name="obj">UhfRadioCapabilities to test equality.</param>
        /// <returns>
        /// true if <paramref name="obj"/> is a UhfRadioCapabilities that has the same MaxFrequency, MinFrequency, ChannelWidths, Compatibilities, ForwardErrorCorrection, MaxReceivedSignalStrength, and MinReceivedSignalStrength members as this instance; otherwise, false. If <paramref name="obj"/> is null or is not an instance of UhfRadioCapabilities, the method returns false.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is UhfRadioCapabilities && Equals((UhfRadioCapabilities)obj);
        }

        /// <summary>
        /// Two UhfRadioCapabilities instance are the same if they have same MaxFrequency, MinFrequency, ChannelWidths, Compatibilities, ForwardErrorCorrection, MaxReceivedSignalStrength, and MinReceivedSignalStrength members.
        /// </summary>
        /// <param name="other">UhfRadioCapabilities to test equality.</param>
        /// <returns>
        /// true if <paramref name="other"/> has the same MaxFrequency, MinFrequency, ChannelWidths, Compatibilities, ForwardErrorCorrection, MaxReceivedSignalStrength, and MinReceivedSignalStrength members as this instance; otherwise, false.
        /// </returns>
        public bool Equals(UhfRadioCapabilities other)
        {
            // The arrays and the dictionary are compared by reference. Two instances built from
            // equal but separate collections are not equal.
            return MaxFrequency == other.MaxFrequency
                && MinFrequency == other.MinFrequency
                && channelWidths == other.channelWidths
                && Compatibilities == other.Compatibilities
                && forwardErrorCorrection == other.forwardErrorCorrection
                && maxSignalStrength == other.maxSignalStrength
                && minSignalStrength == other.minSignalStrength;
        }

        /// <summary>
        /// Verifies whether the radio parameters are contained in the capabilities.
        /// </summary>
        /// <param name="parameters">The radio parameters.</param>
        /// <returns>
        /// True if the radio parameters are in the capabilities; otherwise, false.
        /// </returns>
        public bool Contains(UhfRadioParameters parameters)
        {
            // Both frequency bounds are inclusive. Forward error correction and signal strength
            // are not checked here.
            return MaxFrequency >= parameters.Frequency
                && MinFrequency <= parameters.Frequency
                && ChannelWidths.Contains(parameters.ChannelWidth)
                && Compatibilities.ContainsKey(parameters.Compatibility);
        }

        /// <summary>
        /// Gets a hash function for this type.
        /// </summary>
        /// <returns>
        /// A hash code for the current UhfRadioCapabilities.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the collections' reference-based hash codes, matching the reference comparison
            // in Equals.
            return MaxFrequency.GetHashCode()
                ^ MinFrequency.GetHashCode()
                ^ channelWidths.GetHashCode()
                ^ Compatibilities.GetHashCode()
                ^ forwardErrorCorrection.GetHashCode()
                ^ maxSignalStrength.GetHashCode()
                ^ minSignalStrength.GetHashCode();
        }

        /// <summary>
        /// Gets a string representation of the object.
        /// </summary>
        /// <returns>
        /// A string representation of the object.
        /// </returns>
        public override string ToString()
        {
            // The invariant culture keeps the numbers independent of the current culture.
            return "MaxFrequeny=" + MaxFrequency.ToString(CultureInfo.InvariantCulture)
                + ", MinFrequeny=" + MinFrequency.ToString(CultureInfo.InvariantCulture)
                + ", Channel Widths=" + channelWidths.ToString()
                + ", Compatibilities=" + Compatibilities.ToString()
                + ", ForwardErrorCorrection=" + forwardErrorCorrection.ToString()
                + ", MaxSignalStrength=" + maxSignalStrength.ToString(CultureInfo.InvariantCulture)
                + ", MinSignalStrength=" + minSignalStrength.ToString(CultureInfo.InvariantCulture);
        }
    }
}
