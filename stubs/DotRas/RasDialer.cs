// Stand-in for the DotRas library (Windows remote access / dial-up), which the package registry
// does not serve: dialling a connection on a modem and the connections that are up. There is no
// remote-access service here: no connection is ever up, and dialling reports that the device is
// not there.
using System;
using System.Collections.Generic;
using System.Net;

namespace DotRas
{
    public class RasException : Exception
    {
        public RasException(string message) : base(message)
        {
        }
    }

    public sealed class RasDialer
    {
        public string EntryName { get; set; }

        public string PhoneNumber { get; set; }

        public string DeviceName { get; set; }

        public NetworkCredential Credentials { get; set; }

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public void Dial()
        {
            StateChanged?.Invoke(this, new StateChangedEventArgs());
            throw new RasException("The device " + DeviceName + " is not available.");
        }
    }

    public sealed class RasConnection
    {
        private RasConnection()
        {
        }

        public string EntryName { get; private set; }

        public void HangUp()
        {
        }

        public static IList<RasConnection> GetActiveConnections()
        {
            return new List<RasConnection>();
        }
    }
}
