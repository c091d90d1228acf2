using System;

namespace ZalriVia.Common.Utilities.FileUtilities
{
	/// <summary>
	/// The folder and file names the paths of StartupPaths are built from.
	/// </summary>
	public static partial class StartupPaths
	{
		private const string zalriViaFolderName = @"\ZalriVia";
		private const string zalriViaAppFolderName = @"\ZalriViaApp";
		private const string zalriViaExeSettingsPath = @"\";
		private const string zalriViaNormalExeName = "ZalriVia.exe";
		private const string BribeNiaProgramExeName = "BribeNia.exe";
		private const string ZalriViaProgramUpdateAssistantExeName = @"\ZalriViaProgramUpdateAssistant.exe";
		private const string zalriViaLicenseDatFileName = @"\ZalriViaLicense.dat";

		/// <summary>
		/// The name of the system folder below the software update folder: "Windows" or "Linux".
		/// </summary>
		public static string OSName()
		{
			return Environment.OSVersion.Platform == PlatformID.Unix ? "Linux" : "Windows";
		}
	}
}
