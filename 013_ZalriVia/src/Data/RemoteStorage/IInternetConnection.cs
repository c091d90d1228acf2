/*
 * Declares a connection contract: report whether connected, set network credentials, connect
 * synchronously or asynchronously with cancellation and DotRas state-change progress, and
 * disconnect.
 */
using DotRas;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace ZalriVia.Data.RemoteStorage
{
    public interface IInternetConnection
    {
        bool IsConnected { get; }
        void UpdateCredentials(NetworkCredential networkCredential);
        void Connect();
        Task ConnectAsync();
        Task ConnectAsync(CancellationToken cancellationToken, IProgress<StateChangedEventArgs> progress);
        void Disconnect();
    }
}
