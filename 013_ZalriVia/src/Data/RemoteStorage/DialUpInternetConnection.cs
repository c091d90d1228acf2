using DotRas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// The internet connection dialled on a modem of the machine (the cellular module), through the
    /// operating system's remote access; the credentials are the APN user name and password.
    /// </summary>
    public class DialUpInternetConnection : IInternetConnection
    {
        private const string EntryName = "ZalriVia";

        /// <summary>
        /// The number that opens a packet data connection on a cellular modem.
        /// </summary>
        private const string PacketDataNumber = "*99#";

        private readonly string modemName;
        private NetworkCredential networkCredential = new NetworkCredential();

        public DialUpInternetConnection(string modemName)
        {
            this.modemName = modemName;
        }

        /// <summary>
        /// The names of the modems the machine offers for dialling.
        /// </summary>
        public static IEnumerable<string> AvailableModems =>
            RasDevice.GetDevices().Where(device => device.DeviceType == RasDeviceType.Modem).Select(device => device.Name).ToList();

        public bool IsConnected => RasConnection.GetActiveConnections().Any(connection => connection.EntryName == EntryName);

        public void UpdateCredentials(NetworkCredential networkCredential)
        {
            this.networkCredential = networkCredential;
        }

        public void Connect()
        {
            if (!IsConnected)
            {
                CreateDialer().Dial();
            }
        }

        public Task ConnectAsync()
        {
            return Task.Run(() => Connect());
        }

        public Task ConnectAsync(CancellationToken cancellationToken, IProgress<StateChangedEventArgs> progress)
        {
            return Task.Run(() =>
            {
                if (!IsConnected)
                {
                    RasDialer dialer = CreateDialer();
                    if (progress != null)
                    {
                        dialer.StateChanged += (sender, e) => progress.Report(e);
                    }
                    cancellationToken.ThrowIfCancellationRequested();
                    dialer.Dial();
                }
            }, cancellationToken);
        }

        public void Disconnect()
        {
            foreach (RasConnection connection in RasConnection.GetActiveConnections().Where(connection => connection.EntryName == EntryName))
            {
                connection.HangUp();
            }
        }

        private RasDialer CreateDialer()
        {
            return new RasDialer
            {
                EntryName = EntryName,
                PhoneNumber = PacketDataNumber,
                DeviceName = modemName,
                Credentials = networkCredential
            };
        }
    }
}
