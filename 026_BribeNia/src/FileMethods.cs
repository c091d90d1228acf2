/*
 * Copies update files from one folder tree into another while keeping their relative paths, with
 * helpers that list a tree recursively and skip file names without regard to case.
 * CopyBribeNiaAndCorrespondingFilesIfNewer recognises the startup program and the OpenNETCF
 * library by file name. Of the two it copies only the program onward, and only when its version is
 * higher than the one passed in.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace BribeNia
{
    public static class FileMethods
    {
        /// <summary>
        /// Returns true when the file name equals the name of BribeNia.exe or of OpenNETCF.dll,
        /// compared case-sensitively. OpenNETCF.dll is reported but never copied here.
        /// </summary>
        public static bool CopyBribeNiaAndCorrespondingFilesIfNewer( string filePath, Version oldBribeNiaVersion)
        {
            bool copied = false;
            bool updateStartupFile = false;

            if (Path.GetFileName(filePath) == Path.GetFileName(PathsNeededForStartup.BribeNiaProgramExePath))
            {
                copied = true;
                updateStartupFile = true;
            }

            if (Path.GetFileName(filePath) == Path.GetFileName(PathsNeededForStartup.OpenNetCF))
            {
                copied = true;
                updateStartupFile = false;
            }

            if (copied)
            {
                if (updateStartupFile)
                {
                    Version currentBribeNiaVersion = VersionMethods.GetVersion(filePath);
                    // Copies only for a strictly greater version, so an equal version is left in
                    // place. The target is the file's own directory mapped onto StartupFolder,
                    // with no names excluded.
                    if (currentBribeNiaVersion > oldBribeNiaVersion)
                    {
                        CopyFile(Path.GetDirectoryName(filePath), PathsNeededForStartup.StartupFolder,
                                 new string[] { }, filePath);
                    }
                }
            }
            return copied;
        }

        /// <summary>
        /// Works depth-first: a directory's own files come first, then each subdirectory's files in
        /// the order Directory.GetDirectories returns them. An empty tree yields an empty array,
        /// and a missing directory throws from Directory.GetFiles.
        /// </summary>
        public static string[] GetFilesInDirectoryAndSubDirectories(string targetDirectory)
        {
            ArrayList arraylist = new ArrayList();

            string[] filesInDirectory = System.IO.Directory.GetFiles(targetDirectory);
            foreach (string file in filesInDirectory)
                arraylist.Add(file);

            string[] subdirs = System.IO.Directory.GetDirectories(targetDirectory);
            foreach (string subdir in subdirs)
            {
                foreach (string file in GetFilesInDirectoryAndSubDirectories(subdir))
                {
                    arraylist.Add(file);
                }
            }

            return (String[])arraylist.ToArray(typeof(String));
        }

        public static void CopyFile(string folderToCopyFrom, string folderToCopyTo, string[] doNotCopyFilesWithTheseNames, string filePath)
        {
            // The exclusion test looks at the bare file name only and ignores case.
            if (DoesStringMatchAnyInArrayWithoutCase(Path.GetFileName(filePath), doNotCopyFilesWithTheseNames))
                return;

            // Replace removes every occurrence of the source folder, so that folder must be the
            // path's prefix. Example: with source "\Hard Disk\ZalriVia\SoftwareUpdate\" and file
            // "...\SoftwareUpdate\sub\a.dll" the rest is "sub\a.dll"; with target "\Hard
            // Disk\Startup\" the copy goes to "\Hard Disk\Startup\sub\a.dll".
            string filename = filePath.Replace(folderToCopyFrom, string.Empty);
                filename = folderToCopyTo + filename;
            // Missing target subfolders are created first, and File.Copy with overwrite true then
            // replaces any existing file.
            if (!Directory.Exists(Path.GetDirectoryName(filename)))
                Directory.CreateDirectory(Path.GetDirectoryName(filename));
            File.Copy(filePath, filename, true);
        }

        /// <summary>
        /// Lowers both sides before comparing. An empty array gives false, and a null entry would
        /// throw.
        /// </summary>
        private static bool DoesStringMatchAnyInArrayWithoutCase(string toCheck, string[] toMatch)
        {
            for (int i = 0; i < toMatch.Length; i++)
            {
                if (toMatch[i].ToLower() == toCheck.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
