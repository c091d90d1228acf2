/*
 * Wraps a parsed CMR message and its raw type number for the receiver's CMR event, and builds a
 * readable name by looking that number up in the parser's shared name table.
 */
using System;
using ZalriVia.GnssPositioning.Cmr;

namespace ZalriVia.GnssPositioning;

/// <summary>
/// Provides data for the <see cref="CellularGnssPositionReceiver.CmrMessageReceived"/> event.
/// </summary>
public sealed class
    CmrMessageReceivedEventArgs : EventArgs
{
    internal
    CmrMessageReceivedEventArgs(
        ICmrMessage message,
        byte messageNumber )
    {
        MessageNumber = messageNumber;
        Message = message;
    }

    public
        ICmrMessage Message { get; }

    /// <summary>
    /// Computed on every read, so it reflects the name table's contents when accessed, not when the
    /// event was raised.
    /// </summary>
    public
        string MessageName => CmrMessageTypeToString( MessageNumber );

    public
        byte MessageNumber { get; }


    private static string
        CmrMessageTypeToString(
            byte messageType )
    {
        string
            result = string.Empty;

        if( DifferentialCorrectionsParser.CmrMessageNames.ContainsKey( messageType )
        )
        {
            result =
                DifferentialCorrectionsParser.CmrMessageNames[ messageType ];
        }
        else
        {
            result = "Unknown message type";
        }

        // Appends the number in parentheses, so an unlisted type 7 yields "Unknown message type
        // (7)" while listed types keep their table name.
        return $"{result} ({messageType.ToString()})";
    }
}
