/*
 * Extracts every file entry of a zip archive under a target folder, recreating the entry folders
 * and refusing any entry whose resolved path falls outside that folder. Entries are streamed one
 * at a time from ZipInputStream, and UnzipFiles copies each file's bytes while the stream sits on
 * that entry.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ZalriVia.Data.Components
{
    public static class ZipMethods
    {
        public static void UnzipFileInDirectory(string filePath, string directoryPath)
        {
            int i = 0;
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(filePath)))
            {

                ZipEntry theEntry;
                // GetNextEntry positions the stream on the next entry's data and returns null
                // after the last one.
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // The entry folder goes under directoryPath, with or without a trailing
                    // separator.
                    string directoryName = Path.Combine(directoryPath, Path.GetDirectoryName(theEntry.Name));
                    string fileName = Path.GetFileName(theEntry.Name);
                    // The folder is checked before any directory is created, so an entry whose
                    // folder resolves outside the target is rejected before anything is written
                    // for it.
                    if (!IsInsideDirectory(directoryPath, directoryName))
                    {
                        throw new InvalidDataException("Zip entry is outside of the target directory: " + theEntry.Name);
                    }
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    string newFileName = Path.Combine(directoryName, fileName);
                    // A folder entry has an empty file name and only gets its folder created.
                    if (fileName != String.Empty)
                    {
                        // The full file path is checked as well before the file is created.
                        if (!IsInsideDirectory(directoryPath, newFileName))
                        {
                            throw new InvalidDataException("Zip entry is outside of the target directory: " + theEntry.Name);
                        }
                        i++;
                        // create directory
                        if (!Directory.Exists(Path.GetDirectoryName(newFileName)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(newFileName));
                        }
                        // File.Create overwrites an existing file of the same name.
                        UnzipFiles(s, newFileName);

                    }
                }
            }
        }

        /// <summary>
        /// A null or empty path counts as inside. The prefix test ends with a separator, so a
        /// sibling folder such as base2 does not pass against base.
        /// </summary>
        private static bool IsInsideDirectory(string basePath, string path)
        {
            if (string.IsNullOrEmpty(path))
                return true;
            string fullBase = string.IsNullOrEmpty(basePath)
                ? Directory.GetCurrentDirectory()
                : Path.GetFullPath(basePath);
            string fullPath = Path.GetFullPath(path);
            // Trailing separators are dropped so a base given as out/ and as out compare alike.
            string trimmedBase = fullBase.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return fullPath.Equals(trimmedBase, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(trimmedBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies the current entry in 2048-byte chunks until Read returns 0, which ZipInputStream
        /// does at the end of that entry, not of the whole archive.
        /// </summary>
        private static void UnzipFiles(Stream s, string sDestDir)
        {
            using (FileStream streamWriter = File.Create(sDestDir))
            {
                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }

            }

        }
    }
}
