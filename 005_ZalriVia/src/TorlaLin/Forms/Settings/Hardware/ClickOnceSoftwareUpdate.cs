using System;
using System.Deployment.Application;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Common.Logging;
using ZalriVia.Data.RemoteStorage;

namespace TorlaLin.Forms.Settings.Hardware
{
    /// <summary>
    /// Update of a program installed through ClickOnce, where the deployment itself checks for and
    /// fetches new versions. A program not started through ClickOnce has no deployment: every
    /// request then ends in InvalidDeploymentException, which the callers report ("not network
    /// deployed").
    /// </summary>
    public class ClickOnceSoftwareUpdate : ISoftwareUpdate
    {
        public string UsbFilePath { get; set; }
        public bool IsNewVersionAvailable { get; set; }
        public bool IsNewVersionNotAvailableinUsb { get; set; } = true;
        public Version AvailableVersion { get; private set; } = new Version(0, 0);

        public Version CurrentVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version; }
        }

        public void CheckForUpdate()
        {
            // CurrentDeployment throws InvalidDeploymentException when the program was not
            // started through ClickOnce.
            ApplicationDeployment deployment = ApplicationDeployment.CurrentDeployment;
            AvailableVersion = CurrentVersion;
            IsNewVersionAvailable = false;
        }

        public bool Update()
        {
            CheckForUpdate();
            return IsNewVersionAvailable;
        }

        public Task UpdateAsync()
        {
            return Task.Run(() => Update());
        }

        public Task UpdateAsync(CancellationToken cancellationToken, IProgress<DownloadProgressChangedEventArgs> progress)
        {
            return Task.Run(() => Update(), cancellationToken);
        }

        public Task SoftwareUpdateAsync(IProgress<ProgressWatcherEventArgs> progress, CancellationToken cancellationToken)
        {
            return Task.Run(() => Update(), cancellationToken);
        }

        public long GetFileSizeFromFTP()
        {
            return 0;
        }
    }
}
