/*
 * Copies files from one folder tree into another while keeping their relative paths.
 * GetFilesInDirectoryAndSubDirectories gathers every file under a folder recursively. CopyFile
 * maps each source path to a target path, creating folders as needed and skipping excluded names.
 * The version check copies the launcher into the startup folder only when it is newer.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections;

namespace BribeNia
{
    public static class FileMethods
    {
        /// <summary>
        /// Returns true for either the launcher or the library file, so the caller can treat both
        /// as handled; only the launcher is ever copied, and only when its version is strictly
        /// greater than oldBribeNiaVersion.
        /// </summary>
        public static bool CopyBribeNiaAndCorrespondingFilesIfNewer(string filePath, Version oldBribeNiaVersion)
        {
            bool isCopyBribeNiaAndCorrespondingFilesFile = false;
            bool isActuallyTheStartupProgram = false;
            // Names are compared with ==, so the match is case-sensitive and ignores the directory
            // part.
            if (Path.GetFileName(filePath) == Path.GetFileName(PathsNeededForStartup.BribeNiaProgramExePath))
            {
                isCopyBribeNiaAndCorrespondingFilesFile = true;
                isActuallyTheStartupProgram = true;
            }
            // Runs after the launcher check, so a name matching both ends up flagged as the
            // library, and no copy happens.
            if (Path.GetFileName(filePath) == Path.GetFileName(PathsNeededForStartup.OpenNetCF))
            {
                isCopyBribeNiaAndCorrespondingFilesFile = true;
                isActuallyTheStartupProgram = false;
            }
            if (isCopyBribeNiaAndCorrespondingFilesFile)
            {
                if (isActuallyTheStartupProgram)
                {
                    Version versionInZalriViaDirectory = VersionMethods.GetVersion(filePath);
                    if (versionInZalriViaDirectory > oldBribeNiaVersion)
                    {
                        // The source folder is the file's own directory, so the file lands
                        // directly in StartupFolder; the empty exclusion list skips nothing.
                        CopyFile(Path.GetDirectoryName(filePath), PathsNeededForStartup.StartupFolder, new string[0], filePath);
                    }
                }
            }
            return isCopyBribeNiaAndCorrespondingFilesFile;
        }
        public static string[] GetFilesInDirectoryAndSubDirectories(string targetDirectory)
        {
            ArrayList list = new ArrayList();
            string[] files = Directory.GetFiles(targetDirectory);
            foreach (string file in files)
                list.Add(file);
            string[] subdirectoryEntries = Directory.GetDirectories(targetDirectory);
            foreach (string subdirectory in subdirectoryEntries)
            {
                // Each folder's own files come before those of its subfolders.
                foreach (string fileInSubDirectory in FileMethods.GetFilesInDirectoryAndSubDirectories(subdirectory))
                    list.Add(fileInSubDirectory);
            }
            return (string[])list.ToArray(typeof(string));
        }
        public static void CopyFile(string folderToCopyFrom, string folderToCopyTo, string[] doNotCopyFilesWithTheseNames, string filePath)
        {
            if(IsFileNameInArray(Path.GetFileName(filePath), doNotCopyFilesWithTheseNames))
            {
                return;
            }
            // For example, source "C:\a" and file "C:\a\x\f.txt" leave "\x\f.txt", which becomes
            // "D:\b\x\f.txt" for target "D:\b". The remainder starts with a separator, so the
            // target folder needs no trailing one.
            string fileToCopyNameToPathTo = filePath.Replace(folderToCopyFrom, string.Empty);
            fileToCopyNameToPathTo = folderToCopyTo + fileToCopyNameToPathTo;
            if (!Directory.Exists(Path.GetDirectoryName(fileToCopyNameToPathTo)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileToCopyNameToPathTo));
            }
            // Passing true overwrites any file already at the target.
            File.Copy(filePath, fileToCopyNameToPathTo, true);
        }
        private static bool IsFileNameInArray(string fileName, string[] array)
        {
            for(int i = 0; i<array.Length;i++)
            {
                // Both sides are lowercased, so exclusions match regardless of case.
                if(array[i].ToLower() == fileName.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
