using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.Common.Utilities.Files;
using ZalriVia.Common.Utilities.Threading;

namespace ZalriVia.Tests
{
    public class CommonUtilitiesTests
    {
        [Fact]
        public void WriteToFileCreatesTheFolderAndReplacesTheFileAndDeleteFilesSkipsMissingOnes()
        {
            var folder = Path.Combine(Path.GetTempPath(), "CommonUtilitiesTests", Guid.NewGuid().ToString("N"));
            var path = Path.Combine(folder, "sub", "data.bin");
            try
            {
                Common.Utilities.File.WriteToFile(path, new byte[] { 1, 2, 3, 4 });
                Common.Utilities.File.WriteToFile(path, new byte[] { 9, 8 });
                Assert.Equal(new byte[] { 9, 8 }, System.IO.File.ReadAllBytes(path));

                Common.Utilities.File.DeleteFiles(new[]
                {
                    new FileMetaData { FullPath = Path.Combine(folder, "missing.bin") },
                    new FileMetaData { FullPath = path }
                });
                Assert.False(System.IO.File.Exists(path));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RunSyncGivesTheResultAndRethrowsTheInnerException()
        {
            Assert.Equal(42, AsyncHelper.RunSync(async () => { await Task.Yield(); return 42; }));
            Assert.Throws<InvalidOperationException>(() =>
                AsyncHelper.RunSync(async () => { await Task.Yield(); throw new InvalidOperationException(); }));
        }

        [Fact]
        public void ATagStaysWithItsTaskOnly()
        {
            var tagged = Task.FromResult(1);
            var other = Task.FromResult(2);
            tagged.Tag("first");
            tagged.Tag("second");

            Assert.Equal("second", tagged.GetTag());
            Assert.Null(other.GetTag());
        }
    }
}
