/*
 * Supplies the per-user settings folder under the roaming application data directory, creating it
 * when missing.
 */
using System;
using System.IO;

namespace ZalriViaIOMethods
{
    public static class PathsZalriViaOffice
    {
        /// <summary>
        /// This def gets the userpath to the apllicationappdata folder for this application
        /// </summary>
        public static string ApplicationProgramSettingsFolder
        {
            get
            {
                // Every read rebuilds the path and creates the folder if absent, so callers can
                // write into it at once. The result ends with a backslash.
                string applicationUserFolderLocationDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SELVETIA\ZalriVia\";

                if (!Directory.Exists(applicationUserFolderLocationDir))
                {
                    Directory.CreateDirectory(applicationUserFolderLocationDir);
                }
                return applicationUserFolderLocationDir;
            }
        }
    }
}
