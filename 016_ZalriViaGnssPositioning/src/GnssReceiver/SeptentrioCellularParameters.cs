/*
 * Holds the receiver's cellular settings as read-only values set once by the constructor.
 */
#nullable enable

namespace ZalriVia.GnssPositioning.GnssReceiver;

internal readonly struct SeptentrioCellularParameters
{
    internal SeptentrioCellularParameters(bool power, bool connect, CellularInternetParameters accessPointName, SeptentrioCellularStandard[] standards)
    {
        Power = power;
        Connect = connect;
        AccessPointName = accessPointName;
        // The array reference is stored as given, so later changes made by the caller show through
        // here.
        Standards = standards;
    }

    public bool Power { get; }

    public bool Connect { get; }

    public CellularInternetParameters AccessPointName { get; }

    public SeptentrioCellularStandard[] Standards { get; }
}
