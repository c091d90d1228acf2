using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    /// Specifies a disply of Unicode characters at the Rover Receiver.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This has no relevance to the differential accuracy of the Receiver and is for information and human interface purposes only.
    /// </para>
    /// <para>
    /// Modelled after decoding in <see href="http://code.google.com/p/gpstuff/source/browse/trunk/libgpstuff/lib/rtcm3.c#228">RTKlib's
    /// decode_msg1029</see> function.
    /// </para>
    /// </remarks>
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Rtcm3UnicodeTextString timestamps are only for information."), Serializable, StructLayout(LayoutKind.Sequential)]
    public struct Rtcm3UnicodeTextString : IRtcm3Message, IEquatable<Rtcm3UnicodeTextString>
    {
        #region Internal Constructors

        /// <summary>
        /// The constructor is internal and stores its arguments unchecked, so a null text or any
        /// timestamp passes through as given.
        /// </summary>
        internal Rtcm3UnicodeTextString(int referenczenlaLorId, DateTime timestamp, string text)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.timestamp = timestamp;
            this.text = text;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the RTCM3 message number.
        /// </summary>
        /// <value>Message number 1029.</value>
        public int MessageNumber
        {
            get
            {
                // Every instance reports 1029 whatever its fields hold, and the number plays no
                // part in equality or hashing.
                return 1029;
            }
        }

        /// <summary>
        /// Gets the Reference Station ID.
        /// </summary>
        /// <value>Reference Station ID.</value>
        public int ReferenczenlaLorId
        {
            get
            {
                return referenczenlaLorId;
            }
        }

        /// <summary>
        /// Gets the Unicode string displayed at the Receiver.
        /// </summary>
        /// <value>Unicode text string.</value>
        public string Text
        {
            get
            {
                return text;
            }
        }

        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        /// <value>Timestamp.</value>
        /// <remarks>
        /// <para>
        /// The RTCM3 timestamps use a Julian day of month to present the day-number of the current month.
        /// </para>
        /// <para>
        /// The timestamps are simply concatonated together in the order of; Time of the day, Julian day of month.
        /// </para>
        /// </remarks>
        public DateTime Timestamp
        {
            get
            {
                return timestamp;
            }
        }

        #endregion

        #region Public Static Operators and Methods

        /// <summary>
        /// Indicates whether a <see cref="Rtcm3UnicodeTextString"/> is equal to another <see cref="Rtcm3UnicodeTextString"/>.
        /// </summary>
        /// <param name="left">The <see cref="Rtcm3UnicodeTextString"/> to compare for equality.</param>
        /// <param name="right">The <see cref="Rtcm3UnicodeTextString"/> to compare for equality.</param>
        /// <returns>true if the <paramref name="left"/> parameter equals the <paramref name="right"/> parameter; otherwise, false.</returns>
        public static bool operator ==(Rtcm3UnicodeTextString left, Rtcm3UnicodeTextString right)
        {
            // Both operators defer to Equals(Rtcm3UnicodeTextString), so the operators and the
            // method cannot disagree.
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether a <see cref="Rtcm3UnicodeTextString"/> is not equal to another <see cref="Rtcm3UnicodeTextString"/>.
        /// </summary>
        /// <param name="left">The <see cref="Rtcm3UnicodeTextString"/> to compare for inequality.</param>
        /// <param name="right">The <see cref="Rtcm3UnicodeTextString"/> to compare for inequality.</param>
        /// <returns>true if the <paramref name="left"/> parameter does not equal the <paramref name="right"/> parameter; otherwise, false.</returns>
        public static bool operator !=(Rtcm3UnicodeTextString left, Rtcm3UnicodeTextString right)
        {
            return !left.Equals(right);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>true if <paramref name="obj"/> is <see cref="Rtcm3UnicodeTextString"/> and it has the same value as this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // A boxed value of any other type, or null, is rejected here before the unboxing cast
            // below could throw.
            if (!(obj is Rtcm3UnicodeTextString))
            {
                return false;
            }

            return Equals((Rtcm3UnicodeTextString)obj);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(Rtcm3UnicodeTextString other)
        {
            // String == compares by ordinal value and treats two null texts as equal. DateTime ==
            // compares ticks only, so two timestamps differing just in Kind count as equal.
            return referenczenlaLorId == other.referenczenlaLorId && text == other.text && timestamp == other.timestamp;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // The hash is built from the same three fields Equals compares, so equal instances
            // always hash alike.
            return referenczenlaLorId.GetHashCode() ^ (text == null ? 0 : text.GetHashCode()) ^ timestamp.GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // Only the station id is printed, so two messages with different text or timestamps
            // give the same string.
            return "ID=" + referenczenlaLorId;
        }

        #endregion

        #region Private Fields

        private int referenczenlaLorId;
        private string text;
        private DateTime timestamp;

        #endregion
    }
}
