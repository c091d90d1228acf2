using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.MachineSensors.AngleSensors;

// In the namespace of the form that runs it (WiredSensorFirmwareUpdateForm), which the sensor
// settings form also imports.
namespace ZalriVia.Forms.Sensor
{
    /// <summary>
    /// Firmware update of the wired sensors. The office keeps firmware only for the GNSS rover's
    /// components, so a sensor firmware file comes on a USB drive (in its root or in a folder
    /// SensorFirmware) or has been put earlier in the local folder FirmwareUpdateFiles\WiredSensors.
    /// A file is for the sensor type its name begins with (FirmwareFileNamePrefixes) and its version
    /// is the first dotted (or underscored) number in the name, e.g. "WS17_2.1.0.bin" is version
    /// 2.1.0 for WS17 sensors. CheckForUpdate picks the newest file for a type of sensor in the chain
    /// and tells whether one of those sensors runs an older version; ImportFile copies that file to
    /// the local folder; UpdateAsync(sensor) sends it to one sensor.
    /// </summary>
    public class WiredSensorFirmwareUpdate : ISoftwareUpdate
    {
        /// <summary>File-name prefixes (case ignored) and the sensor type the file is for.</summary>
        public static readonly IReadOnlyDictionary<string, SensorType> FirmwareFileNamePrefixes =
            new Dictionary<string, SensorType>(StringComparer.OrdinalIgnoreCase)
            {
                { "WS17", SensorType.ws17 },
                { "XKFirmware", SensorType.ws17 },
                { "CS21", SensorType.cs21 },
            };

        public const string UsbFirmwareFolderName = "SensorFirmware";

        private static readonly Regex VersionInName = new Regex(@"(\d+)[._](\d+)(?:[._](\d+))?(?:[._](\d+))?", RegexOptions.Compiled);

        private static readonly ILog Log = LogFactory.CreateLogger<WiredSensorFirmwareUpdate>();

        private string candidateFile;

        /// <summary>The sensors of the chain when the update was made.</summary>
        public List<ISensor> SensorList { get; }

        /// <summary>The firmware file ImportFile put in place (the one sent to the sensors).</summary>
        public string FileName { get; private set; }

        public bool IsDownloadFileSucessful { get; private set; }

        /// <summary>Sensor type of the chosen file, null when none was found.</summary>
        public SensorType? FirmwareSensorType { get; private set; }

        public string UsbFilePath { get; set; }
        public bool IsNewVersionAvailable { get; set; }
        public bool IsNewVersionNotAvailableinUsb { get; set; } = true;
        public Version AvailableVersion { get; private set; } = new Version(0, 0);

        /// <summary>The oldest firmware among the sensors the chosen file is for (0.0 when none is known).</summary>
        public Version CurrentVersion
        {
            get
            {
                var versions = SensorsFor(FirmwareSensorType).Select(s => s.FirmwareVersion).Where(v => v != null).ToList();
                return versions.Count == 0 ? new Version(0, 0) : versions.Aggregate((a, b) => Compare(a, b) <= 0 ? a : b);
            }
        }

        /// <summary>The folder the firmware files are kept in on this computer.</summary>
        public static string LocalFirmwareFolder
        {
            get { return Path.Combine(StartupPaths.ZalriViaFolder, "FirmwareUpdateFiles", "WiredSensors"); }
        }

        public WiredSensorFirmwareUpdate(IEnumerable<ISensor> sensors)
        {
            SensorList = sensors == null ? new List<ISensor>() : sensors.Where(s => s != null).ToList();
        }

        /// <summary>
        /// Sensor type a firmware file is for, from the beginning of its name; null when no prefix matches.
        /// </summary>
        public static SensorType? SensorTypeOfFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return null;
            string name = Path.GetFileName(filePath);
            foreach (var prefix in FirmwareFileNamePrefixes)
            {
                if (name.StartsWith(prefix.Key, StringComparison.OrdinalIgnoreCase))
                    return prefix.Value;
            }
            return null;
        }

        /// <summary>
        /// Version written in a firmware file's name (after its prefix); null when there is none.
        /// </summary>
        public static Version VersionOfFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return null;
            string name = Path.GetFileNameWithoutExtension(filePath);
            foreach (var prefix in FirmwareFileNamePrefixes.Keys)
            {
                if (name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    name = name.Substring(prefix.Length);
                    break;
                }
            }
            Match m = VersionInName.Match(name);
            if (!m.Success) return null;
            int[] parts = Enumerable.Range(1, 4).Where(i => m.Groups[i].Success).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
            switch (parts.Length)
            {
                case 2: return new Version(parts[0], parts[1]);
                case 3: return new Version(parts[0], parts[1], parts[2]);
                default: return new Version(parts[0], parts[1], parts[2], parts[3]);
            }
        }

        /// <summary>Compares versions, a missing build or revision counting as 0 (2.1 equals 2.1.0).</summary>
        public static int Compare(Version a, Version b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            int[] pa = { a.Major, a.Minor, Math.Max(a.Build, 0), Math.Max(a.Revision, 0) };
            int[] pb = { b.Major, b.Minor, Math.Max(b.Build, 0), Math.Max(b.Revision, 0) };
            for (int i = 0; i < 4; i++)
            {
                if (pa[i] != pb[i]) return pa[i].CompareTo(pb[i]);
            }
            return 0;
        }

        private IEnumerable<ISensor> SensorsFor(SensorType? sensorType)
        {
            return sensorType == null ? Enumerable.Empty<ISensor>() : SensorList.Where(s => s.SensorType == sensorType);
        }

        /// <summary>Whether the chosen firmware is newer than what this sensor runs (also when its version is not known).</summary>
        public bool NeedsUpdate(ISensor sensor)
        {
            return sensor != null && FirmwareSensorType != null && sensor.SensorType == FirmwareSensorType
                   && (sensor.FirmwareVersion == null || Compare(sensor.FirmwareVersion, AvailableVersion) < 0);
        }

        private static IEnumerable<string> FirmwareFilesIn(string folder)
        {
            try
            {
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    return Directory.GetFiles(folder).Where(f => SensorTypeOfFile(f) != null && VersionOfFile(f) != null);
            }
            catch (Exception ex)
            {
                Log.Warn("Reading the firmware folder " + folder + ": " + ex.Message);
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>The folders of a USB drive a sensor firmware file is looked for in.</summary>
        public static IEnumerable<string> UsbFirmwareFolders(string usbDrive)
        {
            if (string.IsNullOrEmpty(usbDrive)) yield break;
            yield return usbDrive;
            yield return Path.Combine(usbDrive, UsbFirmwareFolderName);
        }

        /// <summary>
        /// Looks for the newest firmware file for a type of sensor in the chain, on a USB drive
        /// first and then in the local folder, and sets AvailableVersion, UsbFilePath and
        /// IsNewVersionAvailable (a sensor of that type runs an older version).
        /// </summary>
        public void CheckForUpdate()
        {
            string usbDrive = string.Empty;
            IEnumerable<string> usbFiles = Enumerable.Empty<string>();
            if (StartupPaths.IsUSBDriveAttached(ref usbDrive))
                usbFiles = UsbFirmwareFolders(usbDrive).SelectMany(FirmwareFilesIn).ToList();
            CheckForUpdate(usbFiles, FirmwareFilesIn(LocalFirmwareFolder));
        }

        /// <summary>CheckForUpdate on the given files (those of a USB drive and those of the local folder).</summary>
        public void CheckForUpdate(IEnumerable<string> usbFiles, IEnumerable<string> localFiles)
        {
            candidateFile = null;
            UsbFilePath = null;
            FirmwareSensorType = null;
            AvailableVersion = new Version(0, 0);
            IsNewVersionAvailable = false;
            IsNewVersionNotAvailableinUsb = true;

            var installedTypes = new HashSet<SensorType>(SensorList.Where(s => s.SensorType != null).Select(s => s.SensorType.Value));

            // newest file per installed sensor type, USB files before local ones of the same version
            var candidates = (usbFiles ?? Enumerable.Empty<string>()).Select(f => new { File = f, Usb = true })
                .Concat((localFiles ?? Enumerable.Empty<string>()).Select(f => new { File = f, Usb = false }))
                .Select(c => new { c.File, c.Usb, Type = SensorTypeOfFile(c.File), Version = VersionOfFile(c.File) })
                .Where(c => c.Type != null && c.Version != null && installedTypes.Contains(c.Type.Value))
                .ToList();

            foreach (var c in candidates)
            {
                bool newer = candidateFile == null || Compare(c.Version, AvailableVersion) > 0;
                if (!newer) continue;
                // a file a sensor needs comes before one for sensors that are up to date
                bool needed = SensorsFor(c.Type).Any(s => s.FirmwareVersion == null || Compare(s.FirmwareVersion, c.Version) < 0);
                if (!needed && candidateFile != null && IsNewVersionAvailable) continue;

                candidateFile = c.File;
                FirmwareSensorType = c.Type;
                AvailableVersion = c.Version;
                IsNewVersionAvailable = needed;
                UsbFilePath = c.Usb ? c.File : null;
                IsNewVersionNotAvailableinUsb = !c.Usb;
            }
        }

        /// <summary>
        /// Puts the chosen firmware file in the local folder (copied from the USB drive when it is
        /// there) and sets FileName and IsDownloadFileSucessful.
        /// </summary>
        public void ImportFile()
        {
            IsDownloadFileSucessful = false;
            FileName = null;
            if (candidateFile == null)
                CheckForUpdate();
            if (candidateFile == null)
                return;
            try
            {
                string target = candidateFile;
                if (UsbFilePath != null)
                {
                    Directory.CreateDirectory(LocalFirmwareFolder);
                    target = Path.Combine(LocalFirmwareFolder, Path.GetFileName(candidateFile));
                    File.Copy(candidateFile, target, true);
                }
                FileName = target;
                IsDownloadFileSucessful = File.Exists(target) && new FileInfo(target).Length > 0;
            }
            catch (Exception ex)
            {
                Log.Error("Putting the sensor firmware file " + candidateFile + " in place: " + ex.Message);
            }
        }

        /// <summary>Sends the imported firmware file to one sensor; false when there is no file or the sensor refuses it.</summary>
        public async Task<bool> UpdateAsync(ISensor sensor)
        {
            if (sensor == null || !IsDownloadFileSucessful || FileName == null)
                return false;
            try
            {
                return await sensor.UpdateFirmwareAsync(FileName).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Error("Firmware update of sensor " + sensor.SerialNumber + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>Imports the file and updates, one after the other, every sensor that runs an older version.</summary>
        public bool Update()
        {
            return UpdateAllAsync(CancellationToken.None).GetAwaiter().GetResult();
        }

        private async Task<bool> UpdateAllAsync(CancellationToken cancellationToken)
        {
            if (!IsDownloadFileSucessful)
                ImportFile();
            if (!IsDownloadFileSucessful)
                return false;
            bool allUpdated = true;
            foreach (ISensor sensor in SensorList.Where(NeedsUpdate).ToList())
            {
                cancellationToken.ThrowIfCancellationRequested();
                allUpdated &= await UpdateAsync(sensor).ConfigureAwait(false);
            }
            return allUpdated;
        }

        public Task UpdateAsync()
        {
            return UpdateAllAsync(CancellationToken.None);
        }

        public Task UpdateAsync(CancellationToken cancellationToken, IProgress<DownloadProgressChangedEventArgs> progress)
        {
            return UpdateAllAsync(cancellationToken);
        }

        public Task SoftwareUpdateAsync(IProgress<ProgressWatcherEventArgs> progress, CancellationToken cancellationToken)
        {
            return UpdateAllAsync(cancellationToken);
        }

        /// <summary>Size of the chosen firmware file (the files do not come over FTP).</summary>
        public long GetFileSizeFromFTP()
        {
            try
            {
                return candidateFile != null && File.Exists(candidateFile) ? new FileInfo(candidateFile).Length : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
