/*
 * Wraps the raw bytes of a PS record without copying or checking them, and reads six single bytes
 * at offsets 5 through 10 as the counts of locked, available and used satellites for GPS and
 * GLONASS.
 */
using System;

namespace ZalriVia.GnssPositioning.Tps
{
    public sealed class TpsPositionStatistics : ITpsMessage
    {
        /// <summary>
        /// The array is the caller's own, so later changes to it show through; a record shorter
        /// than 11 bytes makes the count getters throw IndexOutOfRangeException.
        /// </summary>
        private readonly Byte[] message;

        internal TpsPositionStatistics(Byte[] message)
        {
            this.message = message;
        }

        public TpsMessage Id
        {
            get
            {
                return TpsMessage.PositionStatistics;
            }
        }

        public Byte NumberOfGpsSatellitesLocked
        {
            get { return message[5]; }
        }

        public Byte NumberOfGlonassSatellitesLocked
        {
            get { return message[6]; }
        }

        public Byte NumberOfGpsSatellitesAvailable
        {
            get { return message[7]; }
        }

        public Byte NumberOfGlonassSatellitesAvailable
        {
            get { return message[8]; }
        }

        public Byte NumberOfGpsSatellitesUsed
        {
            get { return message[9]; }
        }

        public Byte NumberOfGlonassSatellitesUsed
        {
            get { return message[10]; }
        }

        public override String ToString()
        {
            return "PS";
        }
    }
}
