/*
 * Declares a software update contract: check for and compare current and available versions, track
 * a USB file path and USB availability flag, run the update synchronously or asynchronously with
 * download or progress-watcher reporting, and query a remote file size.
 */
using ZalriVia.Common.Logging;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace ZalriVia.Data.RemoteStorage
{
    public interface ISoftwareUpdate
    {
        string UsbFilePath { get; set; }
        bool IsNewVersionAvailable { get; set; }
        Version CurrentVersion { get; }
        Version AvailableVersion { get; }
        bool IsNewVersionNotAvailableinUsb { get; set; }
        void CheckForUpdate();
        bool Update();
        Task UpdateAsync();
        Task UpdateAsync(CancellationToken cancellationToken, IProgress<DownloadProgressChangedEventArgs> progress);
        Task SoftwareUpdateAsync(IProgress<ProgressWatcherEventArgs> progress, CancellationToken cancellationToken);
        long GetFileSizeFromFTP();
    }
}
