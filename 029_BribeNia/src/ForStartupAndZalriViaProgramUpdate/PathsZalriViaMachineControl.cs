using BribeNia;
namespace ForStartupAndZalriViaProgramUpdate
{
    /// <summary>
    /// Paths used when installing and updating the machine-control program.
    /// </summary>
    public static class PathsZalriViaMachineControl
    {
        /// <summary>
        /// Returns the program path directly in the root drive directory.
        /// </summary>
        /// <returns></returns>
        private static string systemOnStartupPath()
        {
            return PathsNeededForStartup.GetRootDriveDirectory() +  "\\PVSCommander.exe";
        }
        /// <summary>
        /// Returns the program path in the Windows folder of the startup folder.
        /// </summary>
        /// <returns></returns>
        private static string startupPath()
        {
            return PathsNeededForStartup.StartupFolder +  "\\Windows\\PVSCommander.exe";
        }

        /// <summary>
        /// Lists the candidate exe locations in order: the root drive first, then its Windows
        /// folder.
        /// </summary>
        public static string[] LaunchAppPaths()
        {      
            string[] paths = { systemOnStartupPath(), startupPath() };
            return paths;
        }

        /// <summary>
        /// Returns the temporary update folder on ZalriVia
        /// </summary>
        public static string TemporaryUpdateFolder
        {
            get { return PathsNeededForStartup.ZalriViaFolder + "\\"; }
        }

        /// <summary>
        /// Returns the full path for where the firmware update is to be delivered. It depends on the hardwaremodel of the ZalriVia.
        /// </summary>
        /// <param Name="hardwareModelString">
        /// </param>
        /// <param Name="fileName"></param>
        /// <returns></returns>
        public static string FirmwareUpdatePath(string hardwareModelString, string fileName)
        {
            // No separator is added after FirmwareUpdateFolder, so hardwareModelString must begin
            // with one.
            return FirmwareUpdateFolder + hardwareModelString + "\\" + fileName;
        }


        public static string FirmwareUpdateFolder
        {
            get { return PathsNeededForStartup.ZalriViaFolder + "\\Firmware update"; }
        }


        /// <summary>
        /// Returns the resources folder inside the software update folder
        /// </summary>
        public static string ResourcesSoftwareUpdateFolder
        {
            get { return PathsNeededForStartup.SoftwareUpdateFolder + "\\Resources\\"; }
        }
    }
}
