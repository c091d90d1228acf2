/*
 * Declares ArrivalStatus, whose default value is Unknown (0).
 */
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Nmea {
    public enum ArrivalStatus {
        Unknown,
        Arrival,
        NotEntered
    }
}
