using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <summary>
    /// Format detail record for a ZalriVia.GnssPositioning.Ntrip.NtripProtocol.Rtcm3Format.
    /// </summary>
    public readonly struct NtripFormatDetail : IEquatable<NtripFormatDetail>
    {
        /// <summary>
        /// Keeps the collection reference it is given, so later changes made through that reference
        /// show up in Messages, ToString and equality.
        /// </summary>
        internal NtripFormatDetail(ICollection<int> messages, float interval, string comment)
        {
            Messages = messages;
            Interval = interval;
            Comment = comment;
        }
        /// <summary>
        /// Comment.
        /// </summary>
        public string Comment { get; }
        /// <summary>
        /// Logging interval. Unit: s.
        /// </summary>
        public float Interval { get; }
        /// <summary>
        /// RTCM v3 message identification numbers.
        /// </summary>
        public ICollection<int> Messages { get; }
        /// <summary>
        /// Compares objects for equality.
        /// </summary>
        /// <param name="left">To be compared.</param>
        /// <param name="right">To be compared.</param>
        public static bool operator ==(NtripFormatDetail left, NtripFormatDetail right) => left.Equals(right);
        /// <summary>
        /// Compares objects for inequality.
        /// </summary>
        /// <param name="left">To be compared.</param>
        /// <param name="right">To be compared.</param>
        public static bool operator !=(NtripFormatDetail left, NtripFormatDetail right) => !left.Equals(right);
        /// <summary>
        /// Compares with an object for equality.
        /// </summary>
        /// <param name="obj">To be compared.</param>
        /// <returns>Whether they are equal.</returns>
        public override bool Equals(object obj) => obj is NtripFormatDetail && Equals((NtripFormatDetail)obj);
        /// <summary>
        /// Compares with an object for equality.
        /// </summary>
        /// <param name="other">To be compared.</param>
        /// <returns>Whether they are equal.</returns>
        public bool Equals(NtripFormatDetail other) => Comment.Equals(other.Comment) && Interval.Equals(other.Interval) && Messages.SequenceEqual(other.Messages);
        /// <summary>
        /// Provides hash code.
        /// </summary>
        /// <returns>Hash code based on all member fields.</returns>
        public override int GetHashCode() => Comment.GetHashCode() ^ Interval.GetHashCode() ^ Messages.Count.GetHashCode();
        /// <summary>
        /// Provides string representation of the object.
        /// </summary>
        /// <returns>Message identifications & logging interval.</returns>
        public override string ToString()
        {
            var result = "Messages = ";
            foreach (var item in Messages)
                result += item.ToString() + ", ";
            // Drops the ", " left after the last number, e.g. "Messages = 1004, 1005, " becomes
            // "Messages = 1004, 1005".
            result = result.Substring(0, result.Length - 2);
            // A NaN interval is left out of the text entirely. Otherwise "F1" in the current
            // culture prints one decimal, e.g. 1 becomes "1.0" or "1,0" depending on the culture.
            if (!float.IsNaN(Interval))
                result += "; Interval = " + Interval.ToString("F1", CultureInfo.CurrentCulture) + " s";
            return result;
        }
    }
}
