using System.Collections.Generic;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class containing system parameters, such as the geodetic datums used.
    /// </summary>
    public sealed partial class Rtcm3SystemParameters : Rtcm3MessageBase, IRtcm3Message
    {
        /// <summary>
        /// Gets if the GNSS corresponding to ISO-ITRS is used.
        /// </summary>
        public bool Gnss
        {
            // The flags are read from the same bits of byte 7 as in the ARP message.
            get { return (Data[7] & 0x02) == 0x02; }
        }

        /// <summary>
        /// Gets if the GLONASS corresponding to PZ-90 is used.
        /// </summary>
        public bool Glonass
        {
            get { return (Data[7] & 0x04) == 0x04; }
        }

        /// <summary>
        /// Gets if the Galileo system corresponding to GTRF is used.
        /// </summary>
        public bool Galileo
        {
            get { return (Data[7] & 0x08) == 0x08; }
        }

        /// <summary>
        /// Gets if the GPS reference frames are broadcast.
        /// </summary>
        public bool GpsReferenceFrame
        {
            get { return (Data[7] & 0x20) == 0x20; }
        }

        /// <summary>
        /// Gets if the GLONASS reference frames are broadcast.
        /// </summary>
        public bool GlonassReferenceFrame
        {
            get { return (Data[7] & 0x40) == 0x40; }
        }
    }
}
