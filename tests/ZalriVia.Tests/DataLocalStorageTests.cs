using System;
using System.IO;
using System.Linq;
using Xunit;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Data.LocalStorage;

namespace ZalriVia.Tests
{
    [Collection(ZalriViaFolderCollection.Name)]
    public class DataLocalStorageTests
    {
        [Fact]
        public void ABackupIsTakenOfTheProgramFolderAndRestoredFromIt()
        {
            var name = "Test" + Guid.NewGuid().ToString("N");
            var settings = Path.Combine(StartupPaths.ZalriViaFolder, name + ".txt");
            string backup = null, isolated = null;
            try
            {
                Directory.CreateDirectory(StartupPaths.ZalriViaFolder);
                System.IO.File.WriteAllText(settings, "saved");
                BackupManager.CreateBackup(name);
                System.IO.File.WriteAllText(settings, "changed");

                backup = BackupManager.GetBackups(StartupPaths.BackupFolder).Single(b => b.EndsWith(" " + name));
                Assert.Equal("saved", System.IO.File.ReadAllText(Path.Combine(backup, name + ".txt")));
                Assert.False(Directory.Exists(Path.Combine(backup, "Backup")));

                BackupManager.ImportBackup(backup);

                Assert.Equal("saved", System.IO.File.ReadAllText(settings));
                isolated = BackupManager.GetBackups(StartupPaths.IsolationFolder)
                    .SingleOrDefault(folder => System.IO.File.Exists(Path.Combine(folder, name + ".txt")));
                Assert.NotNull(isolated);
                Assert.Equal("changed", System.IO.File.ReadAllText(Path.Combine(isolated, name + ".txt")));
            }
            finally
            {
                System.IO.File.Delete(settings);
                if (backup != null) Directory.Delete(backup, true);
                if (isolated != null) Directory.Delete(isolated, true);
            }
        }
    }

    /// <summary>
    /// Tests that write into the program folder under the local application data run one at a time.
    /// </summary>
    [CollectionDefinition(Name)]
    public class ZalriViaFolderCollection
    {
        public const string Name = "ZalriVia folder";
    }
}
