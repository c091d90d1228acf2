/*
 * Wraps frames with unrecognised message numbers, exposing only MessageNumber and Data.
 */
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class Rtcm3Unknown : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3Unknown(IList<byte> data)
            : base(data)
        {
        }
    }
}
