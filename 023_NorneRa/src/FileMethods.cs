/*
 * Static helpers for file-system work: reading and writing whole files, listing a directory tree,
 * and moving or copying files with overwrite. GetFilesInDirectoryAndSubDirectories supplies the
 * file lists that the tree copy and tree move methods then process one file at a time. Moves first
 * delete any file already at the target path, because the two-argument File.Move throws when the
 * destination exists. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ZalriViaIOMethods;

namespace NorneRa
{
    public static class FileMethods
    {
        public static string[] ReadAllLines(string path)
        {
            List<string> lines = new List<string>();
            using (StreamReader stream = new StreamReader(path))
            {
                string line = string.Empty;
                while ((line = stream.ReadLine()) != null)
                    lines.Add(line);
            }
            return lines.ToArray();
        }
        public static bool FilterFileForDatabase(FileStruct file)
        {
            // Returns true when the lowercased name contains either of two executable names, as
            // judged by StringDP.Contains.
            if (ZalriViaStringMethods.StringDP.Contains(file.Name.ToLower(), "zalriviaupdater.exe") || ZalriViaStringMethods.StringDP.Contains(file.Name.ToLower(), "startproject.exe"))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Looks in the current working directory, which may differ from the executable's folder.
        /// </summary>
        public static bool AreSqlDLLsPresent() => File.Exists(Directory.GetCurrentDirectory() + @"\sqlcecompact40.dll");

        public static void MoveFiles(string[] filepaths, string directorytoMoveTo)
        {
            for (int i = 0; i < filepaths.Length; i++)
            {
                // The target folder is joined by plain concatenation, so it needs a trailing
                // separator: C:\out\ plus a.txt gives C:\out\a.txt.
                string newPath = directorytoMoveTo + Path.GetFileName(filepaths[i]);
                if (File.Exists(newPath))
                    File.Delete(newPath);
                File.Move(filepaths[i], newPath);
            }
        }
        public static void MoveAndOverWriteFiles(string CopyFrom, string CopyTo)
        {
            // If either folder is missing, the method does nothing rather than throwing.
            if (Directory.Exists(CopyFrom) && Directory.Exists(CopyTo))
            {
                string[] files = Directory.GetFiles(CopyFrom);
                FileMethods.MoveFiles(files, CopyTo);
            }
        }

        /// <summary>
        /// Works depth first: a folder's own files come before the contents of its subfolders, and
        /// each subfolder's result is appended in the order Directory.GetDirectories returns them.
        /// </summary>
        public static string[] GetFilesInDirectoryAndSubDirectories(string targetDirectory)
        {
            ArrayList files = new ArrayList();
            string[] fileEntries = Directory.GetFiles(targetDirectory);
            foreach (string fileName in fileEntries)
                files.Add(fileName);

            string[] subdirectoryEntries = Directory.GetDirectories(targetDirectory);
            foreach (string subdirectory in subdirectoryEntries)
            {
                foreach (string file in GetFilesInDirectoryAndSubDirectories(subdirectory))
                    files.Add(file);
            }

            return (string[])files.ToArray(typeof(string));
        }

        public static byte[] ReadAllBytes(string filePath)
        {
            try
            {
                byte[] buffer = new byte[0];
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader binaryReader = new BinaryReader(fileStream))
                    {
                        // A file longer than int.MaxValue bytes makes Convert.ToInt32 throw, and
                        // the catch below turns that into an empty array.
                        buffer = binaryReader.ReadBytes(Convert.ToInt32(binaryReader.BaseStream.Length));
                    }
                }
                return buffer;
            }
            catch
            {
                // Any failure, such as a missing or locked file, gives an empty array, so callers
                // cannot tell it apart from an empty file.
                return new byte[0];
            }
        }
        public static byte[] WriteAllBytes(string filePath, byte[] toWrite)
        {
            // FileStream cannot create missing folders, so the parent folder is created first.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            byte[] buffer = new byte[0];
            // FileMode.Create truncates an existing file, so old content is replaced entirely.
            using (var fileStream = new FileStream(filePath, FileMode.Create))
            {
                using (var binaryWriter = new BinaryWriter(fileStream))
                {
                    binaryWriter.Write(toWrite);
                    binaryWriter.Flush();
                }
            }
            return buffer;
        }
        public static void DeleteFiles(FileStruct[] fileStruct)
        {
            foreach (FileStruct file in fileStruct)
            {
                if (File.Exists(file.FullPath))
                    File.Delete(file.FullPath);
            }
        }
        public static string[] CopyAllFilesAndFolders(string folderToCopyFrom, string folderToCopyTo, string[] doNotCopyFilesWithTheseNames)
        {
            string[] files = FileMethods.GetFilesInDirectoryAndSubDirectories(folderToCopyFrom);
            for (int i = 0; i < files.Length; i++)
                BribeNia.FileMethods.CopyFile(folderToCopyFrom, folderToCopyTo, doNotCopyFilesWithTheseNames, files[i]);
            // Returns every source path that was found, whether or not CopyFile copied it.
            return files;
        }
        public static void MoveAndOverWriteFilesInDirectoryAndSubDirectories(string directoryToCopyFrom, string directoryToCopyTo)
        {
            string[] filesToUpdate = FileMethods.GetFilesInDirectoryAndSubDirectories(directoryToCopyFrom);
            MoveFilesWithoverWriteAndCreateDirectories(directoryToCopyFrom, filesToUpdate, directoryToCopyTo);
        }

        private static void MoveFilesWithoverWriteAndCreateDirectories(string originalDirectory, string[] allFiles, string directoryToCopyTo)
        {
            foreach (string file in allFiles)
            {
                // The source root is stripped to get the relative path: with root C:\src, file
                // C:\src\a\b.txt and target C:\dst, this gives folder C:\dst\a and file
                // C:\dst\a\b.txt.
                string newDirectory = Path.GetDirectoryName(directoryToCopyTo + file.Replace(originalDirectory, string.Empty));
                if (!Directory.Exists(newDirectory))
                    Directory.CreateDirectory(newDirectory);
                string newFile = newDirectory + @"\" + Path.GetFileName(file);
                if (File.Exists(newFile))
                    File.Delete(newFile);
                File.Move(file, newFile);
            }
        }
        public static void WriteAllText(string fileName, string p)
        {
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            // StreamWriter overwrites an existing file instead of appending to it.
            using (StreamWriter write = new StreamWriter(fileName))
                write.Write(p);
        }
    }
}
