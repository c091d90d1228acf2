using System.Collections.Generic;
using ZalriVia.Geodesy;

using QuarterCycle = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3QuarterCycle;
namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// A <see cref="Rtcm3MessageBase"/> implementation for reference
    /// station location/antenna information messages.
    /// </summary>
    public sealed partial class Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight
        : Rtcm3MessageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="Rtcm3MessageBase"/> class.
        /// </summary>
        /// <param name="data">
        /// The byte to base the <see cref="Rtcm3MessageBase"/> on.
        /// </param>
        internal Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight(
           IList<byte> data)
            : base(data)
        { }

        /// <summary>
        /// Gets the antenna height.
        /// </summary>
        /// <value>
        /// The antenna height, or <see cref="double.NaN"/> if the type of
        /// the <see cref="Rtcm3MessageBase"/> is not
        /// <see cref="Rtcm3MessageType.StationaryRtkReferenczenlaLorArpWithAntennaHeight"/>.
        /// </value>
        /// <remarks>
        /// The returned value is the offset of the APC above the Antenna
        /// Reference Point (ARP) in meters.
        /// </remarks>
        public double AntennaHeight
        {
            get
            {
                // Only message 1006 carries a height. Other messages sharing this layout return
                // NaN.
                if (MessageNumber != 1006)
                {
                    return double.NaN;
                }

                // 16-bit unsigned value in units of 0.1 mm. For example, a raw 15000 gives 1.5 m.
                return BigEndianBitConverter.ToUInt16(Data, 22, 0, 16)
                    / 10000.0;
            }
        }

        /// <summary>
        /// Gets the antenna reference point.
        /// </summary>
        /// <value>
        /// The antenna reference point.
        /// </value>
        /// <remarks>
        /// The returned ARP must match the one which is actually installed.
        /// </remarks>
        public GeocentricPoint AntennaReferencePoint
        {
            get
            {
                // Each ECEF coordinate is a signed 38-bit field in units of 0.1 mm, read at a
                // 5-byte stride. The property does not check the message number.
                double x = BigEndianBitConverter.ToInt64(
                    Data, 7, 2, 38) / 10000.0;
                double y = BigEndianBitConverter.ToInt64(
                    Data, 12, 2, 38) / 10000.0;
                double z = BigEndianBitConverter.ToInt64(
                    Data, 17, 2, 38) / 10000.0;

                return new GeocentricPoint(
                    (Length)x,
                    (Length)y,
                    (Length)z);
            }
        }

        /// <summary>
        /// Gets the constellations.
        /// </summary>
        /// <value>
        /// The constellations.
        /// </value>
        public ICollection<GnssConstellation> Constellations
        {
            get
            {
                ICollection<GnssConstellation> result = new List<GnssConstellation>();
                // Flag bits in byte 6 are tested independently, so both, one or no constellation
                // can be returned.
                if ((Data[6] & 0x02) == 0x02)
                {
                    result.Add(GnssConstellation.Gps);
                }

                if ((Data[6] & 0x01) == 0x01)
                {
                    result.Add(GnssConstellation.Glonass);
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the quarter cycle.
        /// </summary>
        /// <value>
        /// The quarter cycle.
        /// </value>
        public QuarterCycle QuarterCycle
        {
            // The two top bits of byte 17 give the quarter-cycle indicator, which is cast to the
            // enum without a range check.
            get { return (QuarterCycle)((Data[17] & 0xC0) >> 6); }
        }

        /// <summary>
        /// Gets the reference station ID.
        /// </summary>
        /// <value>
        /// The reference station ID.
        /// </value>
        public int ReferenczenlaLorId
        {
            get
            {
                // The station ID is a 12-bit field, so it is always in the range 0 to 4095.
                return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12);
            }
        }

        /// <summary>
        /// Gets whether the GNSS receiver is using a single receiver
        /// oscillator internally to support the carrier phase measurements
        /// of GNSS signals being tracked.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the reference station is using a single
        /// receiver oscillator internally; otherwise, <see langword="false"/>.
        /// </value>
        public bool SingleReceiverOscillator
        {
            get { return (Data[12] & 0x80) == 0x80; }
        }

        /// <summary>
        /// Gets whether the is using a virtual reference station.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the reference station is using a virtual
        /// reference station; otherwise, <see langword="false"/>.
        /// </value>
        public bool VirtualReferenczenlaLor
        {
            get { return (Data[7] & 0x40) == 0x40; }
        }
    }
}
