using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Defines UHF radio parameters.
    /// </summary>
    public readonly struct UhfRadioParameters : IEquatable<UhfRadioParameters>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UhfRadioParameters"/> struct.
        /// </summary>
        /// <param name="frequency">The frequency in Hertz.</param>
        /// <param name="compatibility">The compatibility.</param>
        public UhfRadioParameters(long frequency, UhfRadioCompatibility compatibility)
            : this(frequency, compatibility, false, UhfRadioChannelWidth.HZ25000)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UhfRadioParameters"/> structure.
        /// </summary>
        /// <param name="frequency">The frequency in Hertz.</param>
        /// <param name="compatibility">The compatibility.</param>
        /// <param name="forwardErrorCorrection">True if forward error correction is enabled; otherwise, false.</param>
        public UhfRadioParameters(long frequency, UhfRadioCompatibility compatibility, bool forwardErrorCorrection)
            : this(frequency, compatibility, forwardErrorCorrection, UhfRadioChannelWidth.HZ25000)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UhfRadioParameters"/> structure.
        /// </summary>
        /// <param name="frequency">The frequency in Hertz.</param>
        /// <param name="compatibility">The compatibility.</param>
        /// <param name="forwardErrorCorrection">True if forward error correction is enabled; otherwise, false.</param>
        /// <param name="channelWidth">The channel width.</param>
        public UhfRadioParameters(long frequency, UhfRadioCompatibility compatibility, bool forwardErrorCorrection, UhfRadioChannelWidth channelWidth)
        {
            // No range check is made. The frequency and the other values are stored exactly as
            // given.
            Frequency = frequency;
            Compatibility = compatibility;
            ForwardErrorCorrection = forwardErrorCorrection;
            ChannelWidth = channelWidth;
        }

        /// <summary>
        /// Gets the channel width.
        /// </summary>
        /// <value>
        /// The channel width.
        /// </value>
        public UhfRadioChannelWidth ChannelWidth { get; }

        /// <summary>
        /// Gets a value indicating whether forward error correction is enabled.
        /// </summary>
        /// <value>
        /// True if forward error correction is enabled; otherwise, false.
        /// </value>
        public bool ForwardErrorCorrection { get; }

        /// <summary>
        /// Gets the frequency in Hertz.
        /// </summary>
        /// <value>
        /// The frequency in Hertz.
        /// </value>
        public long Frequency { get; }

        /// <summary>
        /// Gets the compatibility.
        /// </summary>
        /// <value>
        /// The compatibility.
        /// </value>
        public UhfRadioCompatibility Compatibility { get; }

        /// <summary>
        /// Gets the bitrate.
        /// </summary>
        /// <value>
        /// The bitrate for the compatibility and channel width of this instance.
        /// </value>
        public int Bitrate
        {
            get
            {
                // Depends only on compatibility and channel width. Frequency and forward error
                // correction do not change it.
                return GetBitrate(Compatibility, ChannelWidth);
            }
        }

        /// <summary>
        /// Two UhfRadioParameters instances are the same if they have same ChannelWidth, ForwardErrorCorrection, Frequency, and Compatibility members.
        /// </summary>
        /// <param name="left">An instance to test equality.</param>
        /// <param name="right">An instance to test equality.</param>
        /// <returns>
        /// true if <paramref name="left"/> and <paramref name="right"/> are same; otherwise, false.
        /// </returns>
        public static bool operator ==(UhfRadioParameters left, UhfRadioParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Two UhfRadioParameters instances are not the same if they do not have all the same ChannelWidth, ForwardErrorCorrection, Frequency, and Compatibility members.
        /// </summary>
        /// <param name="left">An instance to test inequality.</param>
        /// <param name="right">An instance to test inequality.</param>
        /// <returns>
        /// true if <paramref name="left"/> and <paramref name="right"/> are not same; otherwise, false.
        /// </returns>
        public static bool operator !=(UhfRadioParameters left, UhfRadioParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the bitrate for given compatibility and channel width.
        /// </summary>
        /// <param name="compatibility">The compatibility.</param>
        /// <param name="channelWidth">The channel width.</param>
        /// <returns>The bitrate for given compatibility and channel width.</returns>
        public static int GetBitrate(UhfRadioCompatibility compatibility, UhfRadioChannelWidth channelWidth)
        {
            // The first group runs at twice the rate of the second for every width. For example,
            // 19200 against 9600 at HZ25000, and 15000 against 7500 at HZ20000.
            switch (compatibility)
            {
                case UhfRadioCompatibility.Satelline3AS:
                case UhfRadioCompatibility.Simplex:
                case UhfRadioCompatibility.Pdl4Fsk:
                case UhfRadioCompatibility.SatellineEasy:
                case UhfRadioCompatibility.PdlFst:
                    switch (channelWidth)
                    {
                        case UhfRadioChannelWidth.HZ6250:
                            return 4800;
                        case UhfRadioChannelWidth.HZ12500:
                            return 9600;
                        case UhfRadioChannelWidth.HZ20000:
                            return 15000;
                        case UhfRadioChannelWidth.HZ25000:
                            return 19200;
                        default:
                            // Any other width gives 0 rather than throwing, so callers must treat
                            // 0 as unsupported.
                            return 0;
                    }

                case UhfRadioCompatibility.TrimTalk:
                case UhfRadioCompatibility.PdlGmsk:
                    switch (channelWidth)
                    {
                        case UhfRadioChannelWidth.HZ6250:
                            return 2400;
                        case UhfRadioChannelWidth.HZ12500:
                            return 4800;
                        case UhfRadioChannelWidth.HZ20000:
                            return 7500;
                        case UhfRadioChannelWidth.HZ25000:
                            return 9600;
                        default:
                            return 0;
                    }

                default:
                    // Any other compatibility also gives 0.
                    return 0;
            }
        }

        /// <summary>
        /// Two UhfRadioParameters instance are the same if they have same ChannelWidth, ForwardErrorCorrection, Frequency, and Compatibility members.
        /// </summary>
        /// <param name="obj">UhfRadioParameters to test equality.</param>
        /// <returns>
        /// true if <paramref name="obj"/> is a UhfRadioParameters that has the same ChannelWidth, ForwardErrorCorrection, Frequency, and Compatibility members as this instance; otherwise, false. If <paramref name="obj"/> is null or is not an instance of UhfRadioParameters, the method returns false.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is UhfRadioParameters && Equals((UhfRadioParameters)obj);
        }

        /// <summary>
        /// Two UhfRadioParameters instance are the same if they have same ChannelWidth, ForwardErrorCorrection, Frequency, and Compatibility members.
        /// </summary>
        /// <param name="other">UhfRadioParameters to test equality.</param>
        /// <returns>
        /// true if <paramref name="other"/> has the same ChannelWidth, ForwardErrorCorrection, Frequency, and Compatibility members as this instance; otherwise, false.
        /// </returns>
        public bool Equals(UhfRadioParameters other)
        {
            // Bitrate is not compared because it is derived from ChannelWidth and Compatibility.
            return ChannelWidth == other.ChannelWidth
                && ForwardErrorCorrection == other.ForwardErrorCorrection
                && Frequency == other.Frequency
                && Compatibility == other.Compatibility;
        }

        /// <summary>
        /// Gets a hash function for this type.
        /// </summary>
        /// <returns>
        /// A hash code for the current UhfRadioParameters.
        /// </returns>
        public override int GetHashCode()
        {
            // XOR of the four compared fields, so equal instances always hash equally.
            return ChannelWidth.GetHashCode()
                ^ ForwardErrorCorrection.GetHashCode()
                ^ Frequency.GetHashCode()
                ^ Compatibility.GetHashCode();
        }

        /// <summary>
        /// Gets the radio channel.
        /// </summary>
        /// <param name="referenceFrequency">The reference frequency in Hertz.</param>
        /// <returns>
        /// The radio channel.
        /// </returns>
        /// <exception cref="ArgumentException">Frequency does not represent a whole channel number.</exception>
        public int GetRadioChannel(long referenceFrequency)
        {
            return GetRadioChannel(Frequency, ChannelWidth, referenceFrequency);
        }

        /// <summary>
        /// Gets the radio channel.
        /// </summary>
        /// <param name="frequency">The frequency in Hertz.</param>
        /// <param name="channelWidth">The channel width.</param>
        /// <param name="referenceFrequency">The reference frequency in Hertz.</param>
        /// <returns>The radio channel.</returns>
        /// <exception cref="ArgumentException">Frequency does not represent a whole channel number.</exception>
        public static int GetRadioChannel(long frequency, UhfRadioChannelWidth channelWidth, long referenceFrequency)
        {
            // Converted to double before dividing so that a remainder is not lost to integer
            // division. Example: if the width value is 12500, an offset of 50000 Hz gives channel
            // 4 and 55000 Hz gives 4.4. A frequency below the reference gives a negative channel.
            double channel = (double)(frequency - referenceFrequency) / (int)channelWidth;
            // Only whole results pass. A width value of 0 gives NaN or infinity, which fails this
            // test and throws.
            if (channel % 1 == 0)
            {
                return (int)channel;
            }

            throw new ArgumentException("Frequency does not represent a whole channel number", nameof(frequency));
        }

        /// <summary>
        /// Gets the frequency.
        /// </summary>
        /// <param name="radioChannel">The radio channel.</param>
        /// <param name="channelWidth">The channel width.</param>
        /// <param name="referenceFrequency">The reference frequency in Hertz.</param>
        /// <returns>
        /// The frequency in Hertz.
        /// </returns>
        public static long GetFrequency(int radioChannel, UhfRadioChannelWidth channelWidth, long referenceFrequency)
        {
            // The inverse of GetRadioChannel. For example, channel 4 with a width value of 12500
            // adds 50000 Hz to the reference, and a negative channel gives a frequency below it.
            long deltaFrequency = radioChannel * (int)channelWidth;
            long result = referenceFrequency + deltaFrequency;

            return result;
        }

        /// <summary>
        /// Gets a string representation of the object.
        /// </summary>
        /// <returns>
        /// A string representation of the object.
        /// </returns>
        public override string ToString()
        {
            // The invariant culture keeps the frequency text independent of the current culture.
            return "Frequency=" + Frequency.ToString(CultureInfo.InvariantCulture) + " Hz"
                + ", Compatibility=" + Compatibility.ToString()
                + ", FEC=" + ForwardErrorCorrection.ToString()
                + ", Channel Width=" + ChannelWidth.ToString();
        }
    }
}
