/*
 * Manages a staged program update. WriteFilesInUpdateFolder wipes and refills the Update Manager
 * folder under the settings folder and writes a marker file last. AreUpdatesAvailable checks for
 * that marker, and CopyFilesAndDeleteWhenFinished copies the staged files into the current working
 * directory and removes the folder. VersionGreater compares versions, and the other members give
 * installer paths, run the MSI, or discard the staged folder. The folder on disk is the only
 * shared state.
 */
using System;
using System.IO;
using ZalriViaLocalisation;

namespace ZalriViaIOMethods
{
    public static class UpdateMethods
    {
        /// <summary>
        /// Name of the marker file; its presence in UpdatePath is the only sign that a download
        /// finished.
        /// </summary>
        private static string updateSuccessfulFile = @"!UPDATE FINISHED SUCCESSFULLY.txt";

        /// <summary>
        /// Compares Major, Minor, Build and Revision in that order. Only a strictly
        /// higher newVersion gives true; equal versions give false. A null argument throws.
        /// </summary>
        public static bool VersionGreater(Version oldVersion, Version newVersion)
        {
            // Unset Build or Revision parts of a Version are -1. So 1.2 against 1.2.0 gives true,
            // because -1 < 0 at the Build step.
            if (oldVersion.Major < newVersion.Major)
            {
                return true;
            }
            else if (oldVersion.Major > newVersion.Major)
            {
                return false;
            }

            if (oldVersion.Minor < newVersion.Minor)
            {
                return true;
            }
            else if (oldVersion.Minor > newVersion.Minor)
            {
                return false;
            }

            if (oldVersion.Build < newVersion.Build)
            {
                return true;
            }
            else if (oldVersion.Build > newVersion.Build)
            {
                return false;
            }

            if (oldVersion.Revision < newVersion.Revision)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// filePaths and fileData are parallel arrays, with each path relative to UpdatePath, and
        /// fileData needs at least as many entries as filePaths. If a write throws, the marker is
        /// never created, so AreUpdatesAvailable stays false for a half-written folder.
        /// </summary>
        public static void WriteFilesInUpdateFolder(string[] filePaths, byte[][] fileData)
        {
            //To ensure deletion of obsolete files, we remove the directory first
            if (Directory.Exists(UpdatePath))
            {
                Directory.Delete(UpdatePath, true);
            }

            Directory.CreateDirectory(UpdatePath);

            for (int i = 0; i < filePaths.Length; i++)
            {
                FileMethods.WriteAllBytes(GetPathInUpdateFolder(filePaths[i]), fileData[i]);
            }

            //Create the file so we know the dwonload is done.
            using (File.CreateText(UpdateSuccesfulFilePath)) { }
        }

        /// <summary>
        /// Resolves the combined path, including any .. parts, and rejects a result outside the
        /// update folder. For example, "..\x.dll" lands in the settings folder and throws. Because
        /// basePath ends with a separator, a sibling folder such as Update Manager2 is rejected
        /// too.
        /// </summary>
        private static string GetPathInUpdateFolder(string relativePath)
        {
            string basePath = Path.GetFullPath(UpdatePath);
            string fullPath = Path.GetFullPath(UpdatePath + relativePath);

            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("The update file path lies outside the update folder: " + relativePath);
            }

            return fullPath;
        }

        /// <summary>
        /// The folder on the local computer that the downloaded update files are written to
        /// </summary>
        public static string UpdatePath
        {
            // ApplicationProgramSettingsFolder creates its folder on each read, but the Update
            // Manager folder is created only when files are written.
            get { return PathsZalriViaOffice.ApplicationProgramSettingsFolder + @"\Update Manager\"; }
        }

        public static string UpdateFinishedSuccesfullyName
        {
            get { return updateSuccessfulFile; }
        }

        public static string MSIFilePath
        {
            // The installer path lies in the settings folder itself, beside the Update Manager
            // folder rather than inside it.
            get { return PathsZalriViaOffice.ApplicationProgramSettingsFolder + @"\ZalriViaWinFormInstall.msi"; }
        }

        public static string SqlThirtyTwoPath
        {
            // Both SQL installer paths depend on the current working directory, not on UpdatePath.
            get { return Directory.GetCurrentDirectory() + @"\SqlLocalDBx86.msi"; }
        }

        public static string SqlSixtyFourPath
        {
            get { return Directory.GetCurrentDirectory() + @"\SqlLocalDBx64.msi"; }
        }

        public static string UpdateSuccesfulFilePath
        {
            get { return UpdatePath + updateSuccessfulFile; }
        }

        /// <summary>
        /// This def checks if the updatepath+ file with the name updateSuccessfulFile exist
        /// </summary>
        public static bool AreUpdatesAvailable()
        {
            return File.Exists(UpdateSuccesfulFilePath);
        }

        public static void CopyFilesAndDeleteWhenFinished()
        {
            if (Directory.Exists(UpdatePath))
            {
                string[] filePathsInUpDate = FileMethods.GetFilesInDirectoryAndSubDirectories(UpdatePath);

                string[] finalPathNames = new string[filePathsInUpDate.Length];

                for (int i = 0; i < filePathsInUpDate.Length; i++)
                {
                    // Removing the UpdatePath prefix leaves the relative name, so UpdatePath +
                    // sub\a.dll is copied to the working directory's sub\a.dll, overwriting any
                    // existing file. A top-level file has an empty folder part, which resolves to
                    // the working directory itself. The marker file is copied along with the rest.
                    finalPathNames[i] = filePathsInUpDate[i].Replace(UpdatePath, string.Empty);



                    string checkReplacementInSubDirectory = Directory.GetCurrentDirectory() + @"\" + Path.GetDirectoryName(finalPathNames[i]);

                    if (!Directory.Exists(checkReplacementInSubDirectory))
                    {
                        Directory.CreateDirectory(checkReplacementInSubDirectory);
                    }

                    string replaceKeyFile = Directory.GetCurrentDirectory() + @"\" + finalPathNames[i];

                    File.Copy(filePathsInUpDate[i], replaceKeyFile, true);
                }


                // Deleting the folder also removes the marker, so AreUpdatesAvailable returns
                // false afterwards. If a copy throws first, the folder and marker stay in place.
                Directory.Delete(UpdatePath, true);

            }
        }

        /// <summary>
        /// This def checks if the update folder contains the msi file
        /// </summary>
        public static bool IsMSIINUpdateFolder()
        {
            if (Directory.Exists(UpdatePath))
            {


                string[] filePathsInUpDate = FileMethods.GetFilesInDirectoryAndSubDirectories(UpdatePath);

                if (filePathsInUpDate.Length > 0)
                {
                    for (int i = 0; i < filePathsInUpDate.Length; i++)
                    {
                        // Exact, case-sensitive string equality with MSIFilePath; neither path is
                        // normalized.
                        if (filePathsInUpDate[i] == MSIFilePath)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public static void RunMSI()
        {
            // Returns without waiting for the started process to finish.
            System.Diagnostics.Process.Start(MSIFilePath);
        }

        public static void DeleteUpdateFolder()
        {
            // Discards the staged files without applying them, marker included.
            if (Directory.Exists(UpdatePath))
            {
                Directory.Delete(UpdatePath, true);
            }
        }
    }
}
