/*
 * Wraps a cellular temperature state for the receiver's temperature-change event; the internal
 * constructor sets the read-only state once.
 */
using System;

namespace ZalriVia.GnssPositioning;

/// <summary>
/// Provides data for the <see cref="CellularGnssPositionReceiver.TemperatureStateChanged"/>.
/// </summary>
public sealed class
    CellularTemperatureStateChangedEventArgs : EventArgs
{
    internal
    CellularTemperatureStateChangedEventArgs(
        CellularTemperatureState state )
    {
        State = state;
    }


    public
        CellularTemperatureState State { get; }
}
