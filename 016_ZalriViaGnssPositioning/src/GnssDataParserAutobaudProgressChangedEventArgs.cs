/*
 * Event data for one autobaud attempt, carrying the baud rate and the System.IO.Ports handshake
 * mode being tried.
 */
using System;
using System.IO.Ports;

namespace ZalriVia.GnssPositioning
{
    public sealed class GnssDataParserAutobaudProgressChangedEventArgs : EventArgs
    {
        public int BaudRate { get; }
        public Handshake Handshake { get; }

        internal GnssDataParserAutobaudProgressChangedEventArgs(int baudRate, Handshake handshake)
        {
            BaudRate = baudRate;
            Handshake = handshake;
        }
    }
}
