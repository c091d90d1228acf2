/*
 * Starts the executable at the given path, by default a 32-bit Program Files install location.
 */
using System.Diagnostics;


namespace ZalriVia.Common.Utilities
{
	public static class TeamViewer
	{
		public static void SpawnTeamViewerProcess(string installationPath = @"C:\Program Files (x86)\TeamViewer\Teamviewer.exe")
		{
			var startInfo = new ProcessStartInfo();
			{
				startInfo.CreateNoWindow = false;
				startInfo.FileName = installationPath;
				// The "runas" verb, which requests elevation, only takes effect when the shell
				// starts the process.
				startInfo.UseShellExecute = true;
				startInfo.WindowStyle = ProcessWindowStyle.Normal;
				startInfo.Verb = "runas";
			}
			Process.Start(startInfo);
		}
	}
}
