/*
 * Static helpers for the program's file work: reading whole files as lines or bytes, writing
 * bytes, deleting files, and moving or copying files between folders. The recursive operations
 * start from GetFilesInDirectoryAndSubDirectories, which lists every file path under a folder, and
 * then handle each path in turn. The move methods delete an existing target first so that the
 * source file replaces it. The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ForStartupAndZalriViaProgramUpdate;
using System.Collections;
using ZalriViaStringMethods;

namespace ZalriViaIOMethods
{
    public static class FileMethods
    {
        /// <summary>
        /// Reads until ReadLine returns null, so an empty file gives an empty array and line break
        /// characters are dropped. A missing file throws from the StreamReader constructor.
        /// </summary>
        public static string[] ReadAllLines(string path)
        {
            List<string> lines = new List<string>();
            using (StreamReader sr = new StreamReader(path))
            {
                string line = string.Empty;

                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }

            return lines.ToArray();
        }

        /// <summary>
        /// True when StringDP.Contains reports a match for the lowercased name with either
        /// FileExtensions.SqlOwner or FileExtensions.SqlAux. A FileStruct whose Name is null throws
        /// at ToLower.
        /// </summary>
        public static bool FilterFileForDatabase(FileStruct file)
        {
            if (StringDP.Contains(file.Name.ToLower(), FileExtensions.SqlOwner) || StringDP.Contains(file.Name.ToLower(), FileExtensions.SqlAux))
            {
                return true;
            }

            return false;
        }

        public static bool AreSqlDLLsPresent()
        {
            // Looks in the process's current working directory, which can differ from the folder
            // the executable lives in.
            return File.Exists(Directory.GetCurrentDirectory() + @"\ForStartupAndProgramUpdate.dll");
        }

        /// <summary>
        /// The target is built by plain string concatenation, so directorytoMoveTo must end with a
        /// separator: C:\a\x.txt moved to D:\b\ gives D:\b\x.txt, while D:\b would give D:\bx.txt.
        /// </summary>
        public static void MoveFiles(string[] filepaths, string directorytoMoveTo)//This def is for mirrioring two dirs into one (read Directory.Move)
        {
            for (int i = 0; i < filepaths.Length; i++)
            {
                string destinationString = directorytoMoveTo + Path.GetFileName(filepaths[i]);

                // File.Move refuses an existing destination, so the old file is deleted first to
                // let the source replace it.
                if (File.Exists(destinationString)) { File.Delete(destinationString); }

                File.Move(filepaths[i], destinationString);
            }
        }

        public static void MoveAndOverWriteFiles(string CopyFrom, string CopyTo)//This def is for mirrioring two dirs into one (read Directory.Move)
        {
            // Only the top-level files of CopyFrom are moved, not its subfolders. If either folder
            // is missing, nothing happens and no error is raised. CopyTo must end with a
            // separator, as MoveFiles requires.
            if (Directory.Exists(CopyFrom) && Directory.Exists(CopyTo))
            {
                string[] filesInCopyFrom = Directory.GetFiles(CopyFrom); //Get all files in directory

                MoveFiles(filesInCopyFrom, CopyTo);
            }
        }
        /// <summary>
        /// Adds the folder's own files first and then recurses into each subfolder in turn, so the
        /// list is depth-first. Every path keeps the targetDirectory prefix exactly as it was
        /// passed in. An unreadable folder throws and aborts the whole listing.
        /// </summary>
        public static string[] GetFilesInDirectoryAndSubDirectories(string targetDirectory)
        {
            ArrayList filePathsArrayList = new ArrayList();

            //Add the files
            string[] filePathOfFilesInDirectories = Directory.GetFiles(targetDirectory);
            foreach (string filePath in filePathOfFilesInDirectories)
            {
                filePathsArrayList.Add(filePath);
            }

            //Add the directories
            string[] directoryPaths = Directory.GetDirectories(targetDirectory);
            foreach (string directoryPath in directoryPaths)
            {
                foreach (string filesFromArray in GetFilesInDirectoryAndSubDirectories(directoryPath))
                {
                    filePathsArrayList.Add(filesFromArray);
                }
            }

            return (string[])filePathsArrayList.ToArray(typeof(string));
        }
        /// <summary>
        /// Any failure yields an empty array. This includes a missing file, no access, or a file
        /// longer than Int32.MaxValue bytes, which makes Convert.ToInt32 overflow. Callers cannot
        /// tell an error from an empty file.
        /// </summary>
        public static byte[] ReadAllBytes(string filePath)
        {
            try
            {
                byte[] buffer = new byte[0];
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        buffer = br.ReadBytes(Convert.ToInt32(br.BaseStream.Length));
                    }
                }
                return buffer;
            }
            catch { return new byte[0]; }
        }

        /// <summary>
        /// Creates the target's folder if needed, then FileMode.Create truncates or creates the
        /// file. filePath must contain a folder part, because a bare file name gives an empty
        /// folder name and CreateDirectory throws. The returned array is always empty.
        /// </summary>
        public static byte[] WriteAllBytes(string filePath, byte[] toWrite)
        {
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }

            byte[] returnByte = new byte[0];
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                using (BinaryWriter br = new BinaryWriter(fs))
                {
                    br.Write(toWrite);
                    br.Flush();
                }
            }
            return returnByte;
        }

        /// <summary>
        /// Paths that no longer exist are skipped. Other delete errors, such as a locked file,
        /// propagate and stop the loop.
        /// </summary>
        public static void DeleteFiles(FileStruct[] fileStruct)
        {
            foreach (FileStruct fs in fileStruct)
            {
                if (File.Exists(fs.FullPath))
                {
                    File.Delete(fs.FullPath);
                }
            }
        }

        //This def copies all files from a folderToCopyFrom to folderToCopyTo but not any files with the name DoNotCopyFilesWithTheseNames
        public static string[] CopyAllFilesAndFolders(string folderToCopyFrom, string folderToCopyTo, string[] doNotCopyFilesWithTheseNames)
        {
            // Each found file is handed to BribeNia.FileMethods.CopyFile together with both roots
            // and the exclusion names. The returned array is every file found under
            // folderToCopyFrom, whatever CopyFile did with it.
            string[] filesToCopy = GetFilesInDirectoryAndSubDirectories(folderToCopyFrom);

            for (int i = 0; i < filesToCopy.Length; i++)
            {
                BribeNia.FileMethods.CopyFile(folderToCopyFrom, folderToCopyTo, doNotCopyFilesWithTheseNames, filesToCopy[i]);
            }

            return filesToCopy;
        }

        /// <summary>
        /// Moves every file to the same relative place under directoryToCopyTo and creates target
        /// subfolders as needed. The source folders themselves stay behind, empty.
        /// </summary>
        public static void MoveAndOverWriteFilesInDirectoryAndSubDirectories(string directoryToCopyFrom, string directoryToCopyTo)
        {
            //We read all the filepathes
            string[] filesInCopyFrom = GetFilesInDirectoryAndSubDirectories(directoryToCopyFrom);

            for (int i = 0; i < filesInCopyFrom.Length; i++)
            {
                // The relative part comes from removing the source root: with roots C:\src and
                // D:\dst, C:\src\sub\a.dll goes to folder D:\dst\sub, which is created if missing.
                // Replace is case-sensitive and removes every occurrence of the root string.
                string targetDirectory = Path.GetDirectoryName(directoryToCopyTo + filesInCopyFrom[i].Replace(directoryToCopyFrom, string.Empty));

                if (!Directory.Exists(targetDirectory))
                {
                    Directory.CreateDirectory(targetDirectory);
                }
                string destinationString = targetDirectory + @"\" + Path.GetFileName(filesInCopyFrom[i]);

                if (File.Exists(destinationString)) { File.Delete(destinationString); }

                File.Move(filesInCopyFrom[i], destinationString);
            }



        }
    }
}
