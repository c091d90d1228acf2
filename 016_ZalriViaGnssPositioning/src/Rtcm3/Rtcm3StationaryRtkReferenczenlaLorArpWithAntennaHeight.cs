using System.Collections.Generic;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class contains the stationary RTK reference station ARP, which is defined as the monument (pillar, benchmark or marker)
    /// where the receiver is mounted, vertically offset by a height to the ARP.
    /// </summary>
    public sealed partial class Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight : Rtcm3MessageBase, IRtcm3Message
    {
        /// <summary>
        /// Gets if the GNSS corresponding to ISO-ITRS is used.
        /// </summary>
        public bool Gnss
        {
            // The flag bits follow the 6 reserved ITRF-year bits of byte 6; bit 0x40 of byte 7 is the
            // reference-station indicator.
            get { return (Data[6] & 0x02) == 0x02; }
        }

        /// <summary>
        /// Gets if the GLONASS corresponding to PZ-90 is used.
        /// </summary>
        public bool Glonass
        {
            get { return (Data[6] & 0x01) == 0x01; }
        }

        /// <summary>
        /// Gets if the Galileo system corresponding to GTRF is used.
        /// </summary>
        public bool Galileo
        {
            get { return (Data[7] & 0x80) == 0x80; }
        }

        /// <summary>
        /// Gets a reference point for all GNSS come from a local geodetic datum that are linked into
        /// the ITRS/ETRS89/PZ-90 by geodetic ties (ITRF/ETRF/PZ-90 coordinates).
        /// If false, the referenced ARP is directly based upon ITRF2000/ETRF2000 (ITRS/ETRS89)
        /// coordinates or PZ-90.
        /// </summary>
        public bool SingleReferencePoint
        {
            // This is true when bit 0x40 is clear; the summary above describes the set state.
            get { return (Data[7] & 0x40) == 0x00; }
        }

        /// <summary>
        /// Gets the coordinates of the physical reference station's ARP (Antenna Reference Point).
        /// </summary>
        /// <value>
        /// The coordinates of the physical reference station's ARP (Antenna Reference Point).
        /// </value>
        /// <remarks>
        /// The coordinates are based on the International Terrestial Reference Frame of the epoch corresponding to the last two
        /// digits of ITRF Epoch Year. 
        /// </remarks>
        public GeocentricPoint PhysicalReferenczenlaLorArp
        {
            get
            {
                var x = BigEndianBitConverter.ToInt64(Data, 7, 2, 38);
                var y = BigEndianBitConverter.ToInt64(Data, 12, 2, 38);
                var z = BigEndianBitConverter.ToInt64(Data, 17, 2, 38);

                // The 38-bit signed values are in units of 0.1 mm, and dividing by 10000 gives
                // metres.
                return new GeocentricPoint((Length)(x / 10000.0), (Length)(y / 10000.0), (Length)(z / 10000.0));
            }
        }
    }
}
