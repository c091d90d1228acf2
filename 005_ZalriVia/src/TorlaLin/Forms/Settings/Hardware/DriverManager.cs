using System.Diagnostics;
using System.IO;

namespace TorlaLin.Forms.Settings.Hardware
{
    /// <summary>
    /// Reinstalls the device drivers (GNSS rover, USB serial adapters) shipped in the Drivers
    /// folder of the program folder, with the driver package installer DPInst.exe.
    /// </summary>
    internal static class DriverManager
    {
        /// <summary>The Drivers folder of the program folder, ending with a separator.</summary>
        internal static string DPInstPath
        {
            get { return Path.Combine(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder, "Drivers") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Runs the installer quietly (/q) for the packages that match the computer's devices
        /// (/se) and waits for it. A missing installer throws, and the caller reports it.
        /// </summary>
        internal static void RunDPInst(string dpInstFullPath)
        {
            if (!File.Exists(dpInstFullPath))
                throw new FileNotFoundException("The driver package installer was not found.", dpInstFullPath);
            ProcessStartInfo startInfo = new ProcessStartInfo(dpInstFullPath, "/q /se")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(dpInstFullPath)
            };
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
            }
        }
    }
}
