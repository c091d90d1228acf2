using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Data.RemoteStorage;
using SoftwareUpdateOperationsZalriViaMachines = ZalriVia.DatabaseOperationsZalriViaCloud.SoftwareUpdateOperationsZalriViaMachines;

namespace TorlaLin.Forms.Settings.Hardware
{
    /// <summary>
    /// Program update of the installed (Windows installer) program, through the updater BribeNia:
    /// a newer ZalriVia.exe in the program folder of a USB drive, else the newest version the
    /// office holds. The update copies the new files into the updater's SoftwareUpdate folder,
    /// marks them ready and starts BribeNia, which closes the program and puts the files in place.
    /// </summary>
    public class WixSoftwareUpdate : ISoftwareUpdate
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
            AvailableVersion = new Version(0, 0);
            UsbFilePath = null;
            IsNewVersionNotAvailableinUsb = true;

            string usbDrive = string.Empty;
            if (StartupPaths.IsUSBDriveAttached(ref usbDrive))
            {
                string exeOnUsb = StartupPaths.ZalriViaNormalExePathOnUsb(usbDrive);
                if (File.Exists(exeOnUsb))
                {
                    Version usbVersion = AssemblyName.GetAssemblyName(exeOnUsb).Version;
                    if (usbVersion > CurrentVersion)
                    {
                        AvailableVersion = usbVersion;
                        UsbFilePath = Path.GetDirectoryName(exeOnUsb);
                        IsNewVersionNotAvailableinUsb = false;
                    }
                }
            }

            if (IsNewVersionNotAvailableinUsb)
            {
                long updateID = 0;
                AvailableVersion = SoftwareUpdateOperationsZalriViaMachines.GetNewestVersionNumberForUpdateThroughDPOffice(ref updateID, true);
            }
            IsNewVersionAvailable = AvailableVersion > CurrentVersion;
        }

        public bool Update()
        {
            SoftwareUpdateAsync(null, CancellationToken.None).Wait();
            return true;
        }

        public Task UpdateAsync()
        {
            return SoftwareUpdateAsync(null, CancellationToken.None);
        }

        public Task UpdateAsync(CancellationToken cancellationToken, IProgress<DownloadProgressChangedEventArgs> progress)
        {
            return SoftwareUpdateAsync(null, cancellationToken);
        }

        /// <summary>
        /// Only a version found on the USB drive can be installed here; the office keeps its
        /// packages in its database, which this computer reaches only through the office program.
        /// </summary>
        public Task SoftwareUpdateAsync(IProgress<ProgressWatcherEventArgs> progress, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                if (IsNewVersionNotAvailableinUsb || string.IsNullOrEmpty(UsbFilePath))
                    throw new InvalidOperationException("No new program version on the USB drive to install.");

                string[] files = Directory.GetFiles(UsbFilePath, "*", SearchOption.AllDirectories);
                string target = BribeNia.PathsNeededForStartup.SoftwareUpdateFolder;
                for (int i = 0; i < files.Length; i++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    string relative = files[i].Substring(UsbFilePath.Length).TrimStart('\\', '/');
                    string destination = Path.Combine(target, relative);
                    Directory.CreateDirectory(Path.GetDirectoryName(destination));
                    File.Copy(files[i], destination, true);
                    if (progress != null)
                        progress.Report(new ProgressWatcherEventArgs((i + 1) * 100 / files.Length, i + 1, files.Length,
                            Path.GetFileName(files[i]), ProgressWatcherEventArgs.TypeOfSequenceEnum.WithProgress));
                }
                File.WriteAllText(BribeNia.PathsNeededForStartup.AllFilesCopiedAndReadyForUpdate, AvailableVersion.ToString());
                if (File.Exists(BribeNia.PathsNeededForStartup.BribeNiaProgramExePath))
                    System.Diagnostics.Process.Start(BribeNia.PathsNeededForStartup.BribeNiaProgramExePath);
            }, cancellationToken);
        }

        /// <summary>The size in bytes of the files the update copies (0 with nothing to copy).</summary>
        public long GetFileSizeFromFTP()
        {
            long size = 0;
            if (!string.IsNullOrEmpty(UsbFilePath) && Directory.Exists(UsbFilePath))
            {
                foreach (string file in Directory.GetFiles(UsbFilePath, "*", SearchOption.AllDirectories))
                    size += new FileInfo(file).Length;
            }
            return size;
        }
    }
}
