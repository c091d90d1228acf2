using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    /// <summary>
    /// One satellite record of the SatVisibility block: SVID, frequency number, azimuth and
    /// elevation in hundredths of a degree.
    /// </summary>
    public readonly struct SatInfo
    {
        private readonly byte[] data;

        internal SatInfo(byte[] data)
        {
            this.data = data;
        }

        public byte SatelliteVehicleId => data[0];

        /// <summary>Azimuth in degrees.</summary>
        public float Azimuth => BitConverter.ToUInt16(data, 2) / 100f;

        /// <summary>Elevation in degrees.</summary>
        public float Elevation => BitConverter.ToInt16(data, 4) / 100f;

        /// <summary>The constellation, from the SVID ranges that <see cref="ChannelSatInfo"/> uses.</summary>
        public GnssConstellation Constellation => new ChannelSatInfo(data, 0, 0, 0).Constellation;
    }

    /// <summary>One band record of the RFStatus block.</summary>
    public readonly struct RFBand
    {
        private readonly byte[] data;

        internal RFBand(byte[] data)
        {
            this.data = data;
        }
    }

    /// <summary>Receiver state bit field of the ReceiverStatus block.</summary>
    public readonly struct ReceiverState
    {
        private readonly uint data;

        internal ReceiverState(uint data)
        {
            this.data = data;
        }
    }

    /// <summary>Synchronisation levels of the ReceiverTime block.</summary>
    public readonly struct ReceiverTimeSyncLevels
    {
        private readonly byte data;

        internal ReceiverTimeSyncLevels(byte data)
        {
            this.data = data;
        }

        /// <summary>The week number is set (bit 0).</summary>
        public bool WeekNumberSet => (data & 0x01) == 0x01;

        /// <summary>The time of week is set (bit 1).</summary>
        public bool TimeOfWeekSet => (data & 0x02) == 0x02;
    }
}
