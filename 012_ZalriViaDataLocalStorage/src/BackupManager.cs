/*
 * Keeps timestamped copies of the application's data folder inside a backup folder, capped in
 * number, and can copy one back over the data folder. The static constructor creates the backup
 * and isolation folders before any member runs. CreateBackup and IsolateWorkingDirectoryFiles both
 * copy through the recursive CopyBackup and then delete the oldest entries, judged by creation
 * time. ImportBackup snapshots the current files into the isolation folder before restoring.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FileUtilities = ZalriVia.Common.Utilities.FileUtilities;

namespace ZalriVia.Data.LocalStorage
{
    public static class BackupManager
    {
        static BackupManager()
        {
            if (!Directory.Exists(FileUtilities.StartupPaths.BackupFolder))
                Directory.CreateDirectory(FileUtilities.StartupPaths.BackupFolder);
            if (!Directory.Exists(FileUtilities.StartupPaths.IsolationFolder))
                Directory.CreateDirectory(FileUtilities.StartupPaths.IsolationFolder);
        }

        private const int MaximumBackupsCount = 9;

        private static void CopyBackup(string source, string target)
        {
            if (!Directory.Exists(source))
                return;

            if (!Directory.Exists(target))
                Directory.CreateDirectory(target);

            // Files are copied in parallel with overwrite on, so matching target files are
            // replaced and extra target files are kept.
            Parallel.ForEach(Directory.GetFiles(source), file =>
            {
                var filename = Path.GetFileName(file);
                var destFile = Path.Combine(target, filename);
                File.Copy(file, destFile, true);
            });

            Parallel.ForEach(Directory.GetDirectories(source), folder =>
            {
                // Skips the backup and isolation folders and any earlier backup folder, so if they
                // sit inside the source, copies are not nested inside themselves.
                if (folder.Equals(FileUtilities.StartupPaths.BackupFolder) ||
                    folder.Equals(FileUtilities.StartupPaths.IsolationFolder) ||
                    Path.GetFileName(folder).StartsWith("ZalriVia_Backup"))
                    return;

                var dirName = Path.GetFileName(folder);
                var destDir = Path.Combine(target, dirName);
                try
                {
                    // A failing subfolder is logged and its siblings still copy. Errors from the
                    // top-level file loop are not caught here.
                    CopyBackup(folder, destDir);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            });
        }

        public static void CreateBackup(string name = "")
        {
            // Sixteen digits from year to hundredths of a second, with hh as a 12-hour clock, then
            // a space and the optional name.
            var backupFolderName = DateTime.Now.ToString("yyyyMMddhhmmssff") + " " + name;
            var destFolder = Path.Combine(FileUtilities.StartupPaths.BackupFolder, backupFolderName);

            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            CopyBackup(FileUtilities.StartupPaths.ZalriViaFolder, destFolder);
            try
            {
                // A failed cleanup is only logged, so the new backup is kept anyway.
                CleanBackupsFolder();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public static void CleanBackupsFolder()
        {
            // Deletes one oldest entry per pass until at most nine folders remain. For example,
            // with eleven folders it deletes the two oldest.
            while (GetBackupsCount(FileUtilities.StartupPaths.BackupFolder) > MaximumBackupsCount)
                DeleteBackup(FileUtilities.StartupPaths.BackupFolder + "\\" + GetOldestBackupName(FileUtilities.StartupPaths.BackupFolder));
        }

        private static void DeleteBackup(string directory)
        {
            // Callers pass a rooted path, and Path.Combine then returns that path unchanged.
            var path = Path.Combine(FileUtilities.StartupPaths.BackupFolder, directory);

            foreach (var file in Directory.GetFiles(path))
            {
                try
                {
                    if (File.Exists(file))
                    {
                        var fileInfo = new FileInfo(file);

                        // Clears the read-only flag so that File.Delete does not refuse the file.
                        if (fileInfo.IsReadOnly)
                            fileInfo.IsReadOnly = false;

                        File.Delete(file);
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    Console.WriteLine(e);
                }
            }

            foreach (var subDirectory in Directory.GetDirectories(path))
                DeleteBackup(subDirectory);

            // Directory.Delete with recursion removes anything the loops above left behind.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }

        public static void ImportBackup(string backupDirectoryName)
        {
            // The isolation copy comes first, so the files being overwritten can still be
            // recovered.
            IsolateWorkingDirectoryFiles();
            CopyBackup(backupDirectoryName, FileUtilities.StartupPaths.ZalriViaFolder);
        }

        private static void IsolateWorkingDirectoryFiles()
        {
            var isolationFolderName = DateTime.Now.ToString("yyyyMMddhhmmssff") + "PreBackupImport";
            var destFolder = Path.Combine(FileUtilities.StartupPaths.IsolationFolder, isolationFolderName);

            if (!Directory.Exists(FileUtilities.StartupPaths.IsolationFolder))
                Directory.CreateDirectory(FileUtilities.StartupPaths.IsolationFolder);

            CopyBackup(FileUtilities.StartupPaths.ZalriViaFolder, destFolder);

            // Unlike CleanBackupsFolder, this removes at most one entry per call.
            if (GetBackupsCount(FileUtilities.StartupPaths.IsolationFolder) > MaximumBackupsCount)
                DeleteBackup(Path.Combine(FileUtilities.StartupPaths.IsolationFolder, GetOldestBackupName(FileUtilities.StartupPaths.IsolationFolder)));
        }

        public static string[] GetBackups(string backupFolder)
        {
            return Directory.GetDirectories(backupFolder);
        }

        public static string GetOldestBackupName(string backupFolder)
        {
            // Orders by creation time, not by the timestamp in the name. First throws if the
            // folder is empty. Files are counted too, not only folders.
            return new DirectoryInfo(backupFolder).GetFileSystemInfos().OrderBy(fi => fi.CreationTime).First().Name;
        }

        public static int GetBackupsCount(string backupFolder)
        {
            return Directory.GetDirectories(backupFolder).Length;
        }
    }
}
