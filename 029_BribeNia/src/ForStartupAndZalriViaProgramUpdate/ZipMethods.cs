/*
 * Packs and unpacks zip archives with SharpZipLib for the update process. Progress is reported
 * through a ZalriViaUpdateStatus passed by ref, so the events reach handlers attached to the
 * caller's own struct. CopyZippedPicturesInImgDat and GetNumberOfPicturesToCopy read the version
 * encoded in each entry's directory name and compare it with the current version, while
 * UnzipFileInDirectory extracts every entry that stays inside the target folder. Each reader walks
 * the entries with GetNextEntry and copies an entry's bytes through
 * SetExtractionDestinationVariables, which must be called while that entry is current.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using BribeNia;
using BribeNia.Forms;

namespace ForStartupAndZalriViaProgramUpdate
{
    public static class ZipMethods
    {
        public static void ZipFilesInDirectoryToFileName(string directory, string filename)
        {
            // Zip up the files - either using a single file, or a complete directory including sub directories
            FastZip fastZipOBJ = new FastZip();
            fastZipOBJ.CreateEmptyDirectories = true;
            // The third argument makes the zip recurse into subfolders, and the null filter takes
            // every file. filename is resolved against the current directory, so the archive is
            // written there first and then moved into directory.
            fastZipOBJ.CreateZip(filename, directory, true, null);
            // File.Move throws if the target exists, so an older archive of that name is deleted
            // first.
            if (File.Exists(directory + "\\" + filename))
            {
                File.Delete(directory + "\\" + filename);
            }
            System.IO.File.Move(filename, directory + "\\" + filename);
        }

        /// <summary>
        /// Unzips the software Update to its folder but only copies it used for the update process on BribeNia
        /// </summary>
        /// <param Name="sPathOfSourceZipFile"></param>
        /// <param Name="currentVersion"></param>
        /// <param Name="updateStatus"></param>
        public static void CopyZippedPicturesInImgDat(string sPathOfSourceZipFile, Version currentVersion, ref ZalriViaUpdateStatus updateStatus)
        {
            using (ZipInputStream zipinputstream = new ZipInputStream(File.OpenRead(sPathOfSourceZipFile)))
            {
                String sDirectoryName;
                String sFileName;
                int pictureCounter = 0;

                int discardedPictures = 0;
                ZipEntry theEntry;
                // A progress event is raised once per extracted or discarded file, with the
                // progress bar hidden, so the form shows only the message text.
                while ((theEntry = zipinputstream.GetNextEntry()) != null)
                {
                    sDirectoryName = Path.GetDirectoryName(theEntry.Name);
                    sFileName = Path.GetFileName(theEntry.Name);

                    // create directory
                    if (!Directory.Exists(PathsZalriViaMachineControl.ResourcesSoftwareUpdateFolder))
                        Directory.CreateDirectory(PathsZalriViaMachineControl.ResourcesSoftwareUpdateFolder);

                    // Entries with an empty file name are directory entries and are skipped. The
                    // resources folder is checked and created before every entry.
                    if (sFileName != String.Empty)
                    {
                        // Checking the version of IMG data. 
                        Version currentImgVersion = VersionMethods.GetVersionFromIMGdatFile(sDirectoryName);
                        if (currentImgVersion >= currentVersion)
                        {
                            pictureCounter++;
                            // Files are written flat into the resources folder under their name
                            // alone, so same-named files from different version folders overwrite
                            // each other and the last entry wins.
                            SetExtractionDestinationVariables(zipinputstream, PathsZalriViaMachineControl.ResourcesSoftwareUpdateFolder + sFileName);

                            updateStatus.Message = "Opdaterer billedobjekter, det er nummer " + pictureCounter.ToString();
                            updateStatus.ShowProgressbar = false;
                            updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);
                       }
                        else if (currentImgVersion > new Version(1, 6, 0, 40))
                        {
                            // This is the case when the picture is on the system, but internally it has not been copied to the Software-Update folder.
                            // In some cases it might be an idea to erase all the images in the Software-Update-folder and start thereafter.
                            // because otherwise will there still be some files that wont be copied
                            // But for reasons of speed (speed is an issue in this project) we don't do that as defaul.

                            string sTemp = PathsNeededForStartup.StartupFolder + "\\Resources\\" + sFileName;
                            if (!File.Exists(sTemp))
                            {
                                pictureCounter++;
                                SetExtractionDestinationVariables(zipinputstream, PathsZalriViaMachineControl.ResourcesSoftwareUpdateFolder + sFileName);

                                updateStatus.Message = "Opdaterer billedobjekter, det er nummer " + pictureCounter.ToString();
                                updateStatus.ShowProgressbar = false;
                                updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);
                            }
                        }
                        else
                        {
                            // here the firmware is too old and the pictures are not copied.
                            discardedPictures++;
                            // pictureCounter here is the number of files copied so far, not the
                            // position of the discarded entry.
                            updateStatus.Message = "Kan ikke opdatere billedobjekter, det er nummer " + discardedPictures.ToString() + " nr " + pictureCounter.ToString()
                                + " nr. til den interne funktion, da softwaren er for gammel. Brug de udfrte insticks i stedet.";
                            updateStatus.ShowProgressbar = false;
                            updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);
                        }
                    }

                }
            }
        }
        public static void UnzipFileInDirectory(string filePath, string directoryPath, ref ZalriViaUpdateStatus updateStatus)
        {
            using (ZipInputStream zipinputstream = new ZipInputStream(File.OpenRead(filePath)))
            {
                String sDirectoryName;
                String sFileName;
                string sDirectory;
                int pictureCounter = 0;

                ZipEntry theEntry;
                while ((theEntry = zipinputstream.GetNextEntry()) != null)
                {
                    sDirectoryName = Path.GetDirectoryName(theEntry.Name);
                    sFileName = Path.GetFileName(theEntry.Name);


                    // create directory
                    sDirectory = Path.Combine(directoryPath, sDirectoryName);
                    string newPath = Path.Combine(sDirectory, sFileName);
                    // Path.Combine returns its second part unchanged when that part is rooted.
                    // This check therefore keeps absolute or '..' entry paths from landing outside
                    // directoryPath, and such entries are skipped without any message.
                    if (!IsInsideFolder(sDirectory, directoryPath) || !IsInsideFolder(newPath, directoryPath))
                    {
                        continue;
                    }

                    // Directories are created even for directory-only entries, so empty folders in
                    // the archive are reproduced.
                    if (!Directory.Exists(sDirectory))
                        Directory.CreateDirectory(sDirectory);

                    if (sFileName != String.Empty)
                    {
                        pictureCounter++;
                        if (!Directory.Exists(Path.GetDirectoryName(newPath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                        }
                        // The counter and message count files actually written, not the entries
                        // seen.
                        SetExtractionDestinationVariables(zipinputstream, newPath);
				   
						updateStatus.Message = "Udpakker billedobjekt nummer " + pictureCounter.ToString();
					   updateStatus.ShowProgressbar = false;
                       updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);

                    }

                }
            }
        }

        /// <summary>
        /// Compares the absolute path with the base as a case-insensitive prefix ending with a
        /// separator, so sibling folders that share the base's prefix do not match.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            string fullBase;
            if (string.IsNullOrEmpty(baseFolder))
            {
                // An empty base falls back to the current directory, and an empty path is treated
                // as the base itself, so it counts as inside.
                fullBase = Directory.GetCurrentDirectory();
            }
            else
            {
                fullBase = Path.GetFullPath(baseFolder);
            }
            string fullPath = Path.GetFullPath(string.IsNullOrEmpty(path) ? fullBase : path);
            string trimmedBase = fullBase.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Equality covers the base folder itself, for example a root-level entry whose
            // directory part is empty. Example: base C:\\a\\b accepts C:\\a\\b\\x but rejects
            // C:\\a\\bc\\x.
            return fullPath.Equals(trimmedBase, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(trimmedBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        private static void SetExtractionDestinationVariables(ZipInputStream e, string uncompressedFilePath)
        {
            // File.Create truncates any existing file. ZipInputStream.Read returns 0 at the end of
            // the current entry, not of the whole archive, so the loop copies exactly one entry in
            // 2048-byte chunks.
            using (FileStream streamWriter = File.Create(uncompressedFilePath))
            {
                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    size = e.Read(data, 0, data.Length);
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
        public static int GetNumberOfPicturesToCopy(String filePath, Version currentVersion)
        {
            int result = 0;
            using (ZipInputStream theWholeFile = new ZipInputStream(File.OpenRead(filePath)))
            {
                String fileDirectory;
                ZipEntry fileEntry;

                while ((fileEntry = theWholeFile.GetNextEntry()) != null)
                {
                    fileDirectory = Path.GetDirectoryName(fileEntry.Name);
                    string fileName = Path.GetFileName(fileEntry.Name);

                    if (fileName != String.Empty)
                    {

                        Version currentImgVersion = VersionMethods.GetVersionFromIMGdatFile(fileDirectory);
                        if (currentImgVersion >= currentVersion)
                        {
                            result++;
                        }
                    }
                }
            }
            return result;
        }

    }
}
