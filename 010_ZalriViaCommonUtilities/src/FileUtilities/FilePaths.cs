using System;
using System.ComponentModel;

namespace ZalriVia.Common.Utilities.FileUtilities
{
	public static class FilePaths
	{
		private static string WindowsLaunchAppPath()
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				// Throws on any non-NT platform; LaunchAppPaths does not call it there.
				throw new InvalidEnumArgumentException("Used only on Windows");
			}

			return StartupPaths.ZalriViaFolder + @"\Resources\Launcher.application";
		}

		private static string LinuxLaunchAppPath()
		{
			return StartupPaths.ZalriViaFolder + @"/Launcher.application";
		}

		public static string[] LaunchAppPaths()
		{
			// Always returns two entries: the Windows path first, the Linux path second.
			var windowsPath = Environment.OSVersion.Platform == PlatformID.Win32NT
				? WindowsLaunchAppPath()
				: StartupPaths.ZalriViaFolder + @"\Resources\Launcher.application";
			return new []{windowsPath, LinuxLaunchAppPath()};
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
			// For example, model "X1" and file "a.bin" give the firmware folder followed by
			// "X1\a.bin".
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
				return $@"{StartupPaths.SoftwareUpdateFolder}\{StartupPaths.OSName()}";
			}
		}
	}
}
