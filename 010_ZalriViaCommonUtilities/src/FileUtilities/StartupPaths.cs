/*
 * Derives per-user paths under local application data: the main folder and its settings, update,
 * backup, license and executable paths. It also finds a removable drive and, on Windows, swaps a
 * staged folder into place at startup. The properties recompute from Environment.GetFolderPath on
 * every read. The three public fields are computed once, when the class is first initialized.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace ZalriVia.Common.Utilities.FileUtilities
{
	public static partial class StartupPaths
	{
		/// <summary>
		/// Unlike the properties, these keep the value computed at type initialization;
		/// Path.Combine inserts the separator, while the properties join strings directly.
		/// </summary>
		public static string MigrationFolder = Path.Combine(ZalriViaFolder, "Migration");
		public static string BackupFolder = Path.Combine(ZalriViaFolder, "Backup");
		public static string IsolationFolder = Path.Combine(ZalriViaFolder, "Isolation");

		public static string CyrerexFolder
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Cyrerex\"; }
		}

		public static string ZipFileForUpdatingFromZalriViaOfficePath
		{
			get
			{
				return SoftwareUpdateFolder + @"\ZalriViaOffice.zip";
			}
		}

		public static string SoftwareUpdateFolder
		{
			get
			{
				return ZalriViaFolder + @"\Update";
			}
		}

		public static string ZalriViaSettingsDatBackup
		{
			// zalriViaFolderName is appended a second time, so the settings files sit in a nested
			// folder of the same name inside ZalriViaFolder.
			get { return ZalriViaFolder + zalriViaFolderName + zalriViaExeSettingsPath + @"backup_ZalriViaSettings.dat"; }
		}

		public static string ZalriViaSettingsDatBackupTried
		{
			get { return ZalriViaFolder + zalriViaFolderName + zalriViaExeSettingsPath + @"backup_tried_ZalriViaSettings.dat"; }
		}

		public static string ZalriViaSettingsDat
		{
			get { return ZalriViaFolder + zalriViaFolderName + zalriViaExeSettingsPath + @"ZalriViaSettings.dat"; }
		}

		/// <summary>
		/// This is @localappdata\ZalriVia
		/// </summary>
		public static string ZalriViaFolder
		{
			// GetFolderPath returns no trailing separator, so the result is a proper path only if
			// zalriViaFolderName starts with one.
			get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + zalriViaFolderName; }
		}

		public static string ZalriViaAppFolder
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + zalriViaAppFolderName; }
		}

		public static string BribeNiaProgramExePath
		{
			get { return ZalriViaFolder + @"\" + BribeNiaProgramExeName; }
		}

		public static string ZalriViaNormalExePath
		{
			get { return ZalriViaFolder + @"\" + zalriViaNormalExeName; }
		}

		/// PRODUCT LICENSE
		public static string FileName
		{
			get { return zalriViaLicenseDatFileName; }
		}

		/// FUNCTIONS
		public static bool IsUSBDriveAttached(ref string nameOfUSBDrive)
		{
			try
			{
				// Drives that are not ready, such as a card reader with no media, are filtered out
				// before the removable check.
				var usbDrives = DriveInfo.GetDrives().Where(drive => drive.IsReady && drive.DriveType == DriveType.Removable);
				var driveInfos = usbDrives as DriveInfo[] ?? usbDrives.ToArray();
				if (!driveInfos.Any()) return false;
				// Only the first match in GetDrives order is used, and the ref argument changes
				// only on success; when no drive matches or any exception occurs, it keeps its
				// value.
				nameOfUSBDrive = driveInfos.First().RootDirectory.ToString();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string ZalriViaNormalExePathOnUsb(string usbPath)
		{
			return PathToZalriViaProgramsOnDrive(usbPath) + @"\" + zalriViaNormalExeName;
		}

		private static string PathToZalriViaProgramsOnDrive(string pathToDrive)
		{
			// pathToDrive is expected to be a root such as "E:\" from IsUSBDriveAttached, joined
			// without adding a separator.
			return pathToDrive + zalriViaFolderName;
		}

		public static string ZalriViaProgramUpdateAssistant(string usbPath)
		{
			return PathToZalriViaProgramsOnDrive(usbPath) + ZalriViaProgramUpdateAssistantExeName;
		}

		/// METHODS
		public static string FilePath()
		{
			return ZalriViaFolder + FileName;
		}

		public static void InitializeBackupFolders()
		{
			// Any non-Windows platform throws InvalidEnumArgumentException.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				throw new InvalidEnumArgumentException("Used only on Windows");
			}
			// When a staged "<folder>New" exists, the current folder becomes "<folder>Old", and
			// New takes its place. Any earlier Old is deleted first, because Directory.Move fails
			// if the target exists. "Backup" and "Migration" here are sibling folders named by
			// suffix, not the BackupFolder and MigrationFolder fields inside the folder.
			if (Directory.Exists(ZalriViaFolder + "New"))
			{
				if (Directory.Exists(ZalriViaFolder + "Old"))
				{
					Directory.Delete(ZalriViaFolder + "Old", true);
				}
				Directory.Move(ZalriViaFolder, ZalriViaFolder + "Old");
				if (Directory.Exists(ZalriViaFolder + "Backup"))
				{
					Directory.Delete(ZalriViaFolder + "Backup", true);
				}

				if (Directory.Exists(ZalriViaFolder + "Migration"))
				{
					Directory.Delete(ZalriViaFolder + "Migration", true);
				}
				Directory.Move(ZalriViaFolder + "New", ZalriViaFolder);
			}
		}
	}
}
