/*
 * Builds every file and folder path from one root chosen at run time: the current directory on
 * desktop platforms, or the first existing storage folder on Windows CE. Each property recomputes
 * its path on every read, so the CE probing runs each time. It also finds the first external drive
 * through OpenNETCF's DriveInfo and builds the update paths on it. Folder paths end in a backslash
 * so names can be appended directly.
 */
using System;
using System.IO;
using OpenNETCF.IO;
using System.Collections;

namespace BribeNia
{
    public static class PathsNeededForStartup
    {
        #region DirectoriesOnHardDisk
        // The following are the possible components of file systems
        //
        // \                                 - the root directory
        // \Temporary Directory              - a temporary directory.
        // \Network                          - the network mapping directory.
        // \Program Files                    - the application installation directory.
        // \Windows                          - the user's preferences directory.
        //        
        const string
            sRootDriveName = "\\", // always 
            sNetworkDriveName = "\\Network", // always 
            sHardDiskDriveName = @"\Hard Disk";

        /// <summary>
        /// Example: with "\Hard Disk\" as root this is "\Hard
        /// Disk\ZalriVia\SoftwareUpdate\ZalriViaUpdate.zip".
        /// </summary>
        public static string ZipFileForUpdatingFromZalriViaOfficePath
        {
            get
            {
                return SoftwareUpdateFolder + "ZalriViaUpdate.zip";
            }
        }

        /// <summary>
        /// Any drive whose name is not the root, "\Network" or "\Hard Disk" counts as external, and
        /// only the first in DriveInfo order is used. Its name is written to sNameOfUSBDrive1
        /// whenever such a drive exists, even if the method then returns false. The method returns
        /// true only when TotalFreeSpace is at least 3000000, and any exception gives false.
        /// </summary>
        public static bool IsUSBHardDiskAttached(ref string sNameOfUSBDrive1)
        {
            try
            {
                OpenNETCF.IO.DriveInfo[] sDrives = OpenNETCF.IO.DriveInfo.GetDrives();
                int iNumberDrives = 0;
                int iNumberUSBDrives = 0;
                int[] iUSBDrives = new int[0];

                iNumberDrives = sDrives.Length;

                //	Identify the external hard disks connected
                for (int i = 0; i < iNumberDrives; i++)
                {
                    if ((sDrives[i].ToString() != sRootDriveName) &&
                        (sDrives[i].ToString() != sNetworkDriveName) &&
                        (sDrives[i].ToString() != sHardDiskDriveName))
                    {
                        // Rebuilds the index array one element longer for each match, keeping
                        // drive order.
                        ArrayList righthere = new ArrayList(iUSBDrives);
                        righthere.Add(i);
                        iUSBDrives = (int[])righthere.ToArray(typeof(int));
                        iNumberUSBDrives++;
                    }
                }

                if (iNumberUSBDrives >= 1)
                {
                    sNameOfUSBDrive1 = sDrives[iUSBDrives[0]].ToString();

                    long FreeXIPSpace = 0;
                    FreeXIPSpace = sDrives[iUSBDrives[0]].TotalFreeSpace;
                    if (FreeXIPSpace >= 3000000)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// The USB update files all sit in a ZalriVia_Update folder directly under the given drive
        /// name, joined with a backslash.
        /// </summary>
        public static String ZalriViaNormalExePathOnUsb(string usbPath)
        {
            return ZalriViaUpdateOnUSB(usbPath) + @"\ZalriVia.exe";
        }

        public static string ZalriViaUpdateOnUSB(string usbPath)
        {
            return usbPath + @"\ZalriVia_Update";
        }

        public static string NKBin(string usbPath)
        {
            return usbPath + @"\ZalriVia_Update\NK.bin";
        }
        public static string ZalriViaProgramUpdateAssistant(string usbPath)
        {
            return ZalriViaUpdateOnUSB(usbPath) + @"\ZalriViaProgramUpdateAssistant.exe";
        }

        public static string AllFilesCopiedAndReadyForUpdate
        {
            get
            {
                // Example with "\Hard Disk\" as root: "\Hard
                // Disk\ZalriVia\SoftwareUpdate\AllFilesCopiedAndReadyForUpdate.txt", the marker
                // Form1 checks for.
                return SoftwareUpdateFolder + "AllFilesCopiedAndReadyForUpdate.txt";
            }
        }

        public static string SoftwareUpdateFolder
        {
            get
            {
                return ZalriViaFolder + @"SoftwareUpdate\";
            }
        }

        public static string ZalriViaFolder
        {
            get
            {
                return GetRootDriveDirectory() + @"ZalriVia\";
            }
        }

        /// <summary>
        /// The Win32 and Unix platform values use the current directory; WinCE and any other value
        /// use the CE probe.
        /// </summary>
        public static string GetRootDriveDirectory()
        {
            switch (Environment.OSVersion.Platform)
            {
                case PlatformID.Win32NT:
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.Unix:
                    return FindPossibleSolutionsXP();
                case PlatformID.WinCE:
                    return FindPossibleSolutionsCE();

            }
            return FindPossibleSolutionsCE();
        }

        private static string FindPossibleSolutionsXP()
        {

            // The appended backslash keeps the same trailing-separator rule as the CE paths.
            string path = Directory.GetCurrentDirectory() + @"\";
            return path;
        }

        /// <summary>
        /// Returns the first existing folder in the listed order. When none exists it still returns
        /// "\Hard Disk\".
        /// </summary>
        private static string FindPossibleSolutionsCE()
        {
            string path = @"\Hard Disk" + @"\";
            if (Directory.Exists(path))
                return path;

            path = @"\SD Card\";
            if (Directory.Exists(path))
                return path;

            path = @"\StorageCard\";
            if (Directory.Exists(path))
                return path;

            path = @"\Storage Card\";
            if (Directory.Exists(path))
                return path;

            path = @"\HardDisk\";
            if (Directory.Exists(path))
                return path;

            path = @"\Application Data\";
            if (Directory.Exists(path))
                return path;

            return @"\Hard Disk\";
        }

        public static String BribeNiaProgramExePath
        {
            get
            {
                return StartupFolder + "BribeNia.exe";
            }
        }


        public static String OpenNetCF
        {
            get
            {
                return StartupFolder + "OpenNETCF.dll";
            }
        }
        public static String ZalriViaNormalExePath
        {
            get
            {
                return StartupFolder + @"ZalriVia.exe";
            }
        }

        /// <summary>
        /// Example with "\SD Card\" found first: "\SD Card\Startup\", where BribeNia.exe,
        /// OpenNETCF.dll and ZalriVia.exe are looked for.
        /// </summary>
        public static string StartupFolder
        {
            get
            {
                return GetRootDriveDirectory() + @"Startup\";
            }
        }

        public static string DanishSystem34FilePath
        {
            get
            {
                return StartupFolder + @"DanishSystem34\trlib.dll";
            }
        }

        #endregion
    }

}
