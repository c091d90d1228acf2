/*
 * Builds the file and folder paths used at startup and during updates, all from one root that
 * GetRootDriveDirectory picks on each access. On desktop Windows platforms that root is a ZalriVia
 * folder under the current directory; on other platforms it is the first existing folder from a
 * fixed list of storage locations. The properties are recomputed on every read, so on the device
 * side each read probes the file system again, and a card inserted later can change the result.
 * The USB helpers take a drive path from the caller and append fixed subpaths, while
 * IsUSBHardDiskAttached builds its folder under the root instead.
 */
using System;
using System.IO;

namespace BribeNia
{
    public static class PathsNeededForStartup
    {
        /// <summary>
        /// Returns the path where the ZalriVia kernel and other exe files are.
        /// </summary>
        public static string StartupFolder
        {
            get { return GetRootDriveDirectory(); }
        }

        /// <summary>
        /// This is the ZalriVia run program when started up on the pctablet or other litte hardware.
        /// </summary>
        public static string BribeNiaProgramExePath
        {
            get { return StartupFolder + "\\Windows\\Startup\\BribeNia.exe"; }
        }

        public static string OpenNetCF
        { 
            get { return StartupFolder + "\\opennetcf.compactframework.dll"; }
        }

        public static string ZalriViaNormalExePath
        {
            get { return StartupFolder +  "\\Windows\\PVSCommander.exe"; }
        }
        public static string DanishSystem34FilePath
        {
            get { return StartupFolder + "\\DanSK34.dat"; }
        }
        public static string ZalriViaFolder
        {
            get
            {
				return GetRootDriveDirectory() + "\\Dorvanex-One-Numbers";
            }
        }
 
        public static string ZalriViaSettingsDat
        {
            get { return ZalriViaFolder  + "\\PVS.DAT"; }
        }
        public static string ZalriViaSettingsDatBackupTried
        {
            get { return ZalriViaFolder + "\\.PVS.DAT"; }
        }
        public static string ZalriViaSettingsDatBackup
        {
            get { return ZalriViaFolder + "\\.PVS.BAK"; }
        }

        public static string SoftwareUpdateFolder
		{
            get { return ZalriViaFolder + "\\software-update"; }
        }
        public static string ZipFileForUpdatingFromZalriViaOfficePath
        {
            get { return SoftwareUpdateFolder + "\\software-update.zip"; }
        }



        public static string AllFilesCopiedAndReadyForUpdate
        {
            get { return SoftwareUpdateFolder + "\\StartUp.ff"; }
        }

        /// <summary>
        /// Both USB program paths sit in the ZalriVia subfolder of the given drive path, which gets
        /// a backslash prepended to each part. Example: "\\X" gives
        /// "\\X\\ZalriVia\\ZalriViaUpdateAssistant.exe".
        /// </summary>
        public static string ZalriViaProgramUpdateAssistant(string usbPath)
        {
            return ZalriViaUpdateOnUSB(usbPath) + "\\ZalriViaUpdateAssistant.exe";
        }

        public static string NKBin(string usbPath)
        {
            return usbPath + "\\Boot\\nk.bin";
        }



        public static string ZalriViaUpdateOnUSB(string usbPath)
        {
            return usbPath + "\\ZalriVia";
        }
        public static string ZalriViaNormalExePathOnUsb(string usbPath)
        {
            return ZalriViaUpdateOnUSB(usbPath) + "\\PVSCommander.exe";
        }
        public static bool IsUSBHardDiskAttached(ref string sNameOfUSBDrive1)
        {
            try
            {
                // Returns true whenever this folder already exists or can be created, whether or
                // not any drive is physically present. On any exception it returns false and
                // leaves the ref argument unchanged.
                if (!Directory.Exists(GetRootDriveDirectory() + StringResolver.ResolveString(-1141329932)))
                {
                    Directory.CreateDirectory(GetRootDriveDirectory() + StringResolver.ResolveString(-1141329932));
                }
                sNameOfUSBDrive1 = GetRootDriveDirectory() + StringResolver.ResolveString(-1141329932);
                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }


        public static string GetRootDriveDirectory()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            // Win32S, Win32Windows and Win32NT count as a desktop run; any other platform, such as
            // WinCE, takes the device probing path.
            switch (osInfo.Platform)
            {
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.Win32NT:
                    return getPCString();
                default:
                    return getUSBString();
            }
        }

        /// <summary>
        /// Returns the local path for the PCTablet debugging from windows, below the current directory.
        /// </summary>
        /// <returns></returns>
        private static string getPCString()
        {
            // This result ends in a backslash; of the device results, only "\\Storage Card\\" does
            // too.
            string programPath = Directory.GetCurrentDirectory() + "\\ZalriVia\\";
            return programPath;
        }

        /// <summary>
        /// Finds the USBDrive if inserted, else returns the first standard string.
        /// </summary>
        /// <returns></returns>
        private static string getUSBString()
        {
            // Probes in order: the USB-drev folder on SDMMC_Disc, then the one on Storage Card,
            // then the two card roots, then two resolved strings. The first folder that exists
            // wins.
            string currentFile = "\\SDMMC_Disc\\USB-drev";
            if (Directory.Exists(currentFile))
            {
                return currentFile;
            }
            else
            {
                currentFile = "\\Storage Card\\USB-drev";
                if (Directory.Exists(currentFile))
                {
                    return currentFile;
                }
            }
            currentFile = "\\SDMMC_Disc";
            if (Directory.Exists(currentFile))
            {
                return currentFile;
            }
            else
            {
                currentFile = "\\Storage Card\\";
                if (Directory.Exists(currentFile))
                {
                    return currentFile;
                }
            }
            currentFile = StringResolver.ResolveString(-1141330346);
            if (Directory.Exists(currentFile))
            {
                return currentFile;
            }
            currentFile = StringResolver.ResolveString(-1141330361);
            if (Directory.Exists(currentFile))
            {
                return currentFile;
            }
            // When nothing exists it still returns the first candidate, so callers can receive a
            // path that does not exist.
            return "\\SDMMC_Disc\\USB-drev";
        }

    }

}
