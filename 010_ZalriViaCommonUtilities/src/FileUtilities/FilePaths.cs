/*
 * Builds fixed launcher, update and firmware paths by joining strings onto
 * StartupPaths.ZalriViaFolder.
 */
namespace ZalriVia.Common.Utilities.FileUtilities
{
	public static class FilePaths
	{
		private static string WindowsLaunchAppPath()
		{
			return StartupPaths.ZalriViaFolder + @"\Resources\Launcher.application";
		}

		private static string LinuxLaunchAppPath()
		{
			return StartupPaths.ZalriViaFolder + @"/Launcher.application";
		}

		public static string[] LaunchAppPaths()
		{
			// Both candidates are returned: the Windows path sits under Resources with
			// backslashes, the Linux one sits directly in the folder with a forward slash.
			return new []{WindowsLaunchAppPath(), LinuxLaunchAppPath()};
		}

		public static string TemporaryUpdateFolder
		{
			get
			{
				return StartupPaths.ZalriViaFolder + @"\TempUpdate\";
			}
		}

		public static string FirmwareUpdatePath(string hardwareModelString, string fileName)
		{
			// For model "M1" and file "fw.bin" this gives ZalriViaFolder +
			// "\FirmwareUpdateFiles\M1\fw.bin".
			return FirmwareUpdateFolder + hardwareModelString + @"\" + fileName;
		}

		public static string FirmwareUpdateFolder
		{
			get
			{
				return StartupPaths.ZalriViaFolder + @"\FirmwareUpdateFiles\";
			}
		}

		public static string ResourcesSoftwareUpdateFolder
		{
			get
			{
				// The OS name becomes a subfolder of the software update folder.
				return $@"{StartupPaths.SoftwareUpdateFolder}\{StartupPaths.OSName()}";
			}
		}
	}
}
