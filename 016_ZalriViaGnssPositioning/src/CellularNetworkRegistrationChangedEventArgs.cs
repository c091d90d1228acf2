/*
 * Carries the new cellular network registration to handlers of the receiver's registration-change
 * event; only code in the same assembly can construct it.
 */
using System;

namespace ZalriVia.GnssPositioning;

/// <summary>
/// Provides data for a <see cref="CellularGnssPositionReceiver.NetworkRegistrationChanged"/> event.
/// </summary>
public sealed class
    CellularNetworkRegistrationChangedEventArgs : EventArgs
{
    /// <summary>
    /// The Unknown initializer is always overwritten, because the sole constructor assigns this
    /// property.
    /// </summary>
    public CellularNetworkRegistration NetworkRegistration { get; } =
        CellularNetworkRegistration.Unknown;


    internal CellularNetworkRegistrationChangedEventArgs(
        CellularNetworkRegistration networkRegistration )
    {
        NetworkRegistration = networkRegistration;
    }
}
