using System;
using System.IO;
using System.Linq;
using Xunit;
using ZalriViaIOMethods;
using NorneRaFileMethods = NorneRa.FileMethods;

namespace ZalriVia.Tests
{
    public class NorneRaTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "NorneRaTests", Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private string Write(string relativePath, string text)
        {
            var path = Path.Combine(folder, relativePath);
            NorneRaFileMethods.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void AFolderTreeIsCopiedWithoutTheNamedFilesAndListedTopLevelFirst()
        {
            var from = Path.Combine(folder, "from");
            var to = Path.Combine(folder, "to");
            Write(Path.Combine("from", "a.txt"), "a");
            Write(Path.Combine("from", "sub", "b.txt"), "b");
            Write(Path.Combine("from", "Skip.DAT"), "skip");

            var files = NorneRaFileMethods.CopyAllFilesAndFolders(from, to, new[] { "skip.dat" });

            Assert.Equal(Path.Combine(from, "sub", "b.txt"), files.Last());
            Assert.Equal("b", System.IO.File.ReadAllText(Path.Combine(to, "sub", "b.txt")));
            Assert.True(System.IO.File.Exists(Path.Combine(to, "a.txt")));
            Assert.False(System.IO.File.Exists(Path.Combine(to, "Skip.DAT")));
        }

        [Fact]
        public void MovedFilesReplaceTheOnesAtTheTarget()
        {
            var from = Path.Combine(folder, "new");
            var to = Path.Combine(folder, "current") + Path.DirectorySeparatorChar;
            Write(Path.Combine("new", "settings.dat"), "new");
            Write(Path.Combine("current", "settings.dat"), "old");

            NorneRaFileMethods.MoveAndOverWriteFiles(from, to);

            Assert.Equal("new", System.IO.File.ReadAllText(Path.Combine(to, "settings.dat")));
            Assert.Empty(Directory.GetFiles(from));
        }

        [Fact]
        public void BytesAreWrittenAndReadAndAMissingFileReadsEmpty()
        {
            var path = Path.Combine(folder, "deep", "data.bin");

            NorneRaFileMethods.WriteAllBytes(path, new byte[] { 5, 6, 7 });

            Assert.Equal(new byte[] { 5, 6, 7 }, NorneRaFileMethods.ReadAllBytes(path));
            Assert.Empty(NorneRaFileMethods.ReadAllBytes(Path.Combine(folder, "missing.bin")));
            Assert.Equal(new[] { "x", "", "y" }, NorneRaFileMethods.ReadAllLines(Write("lines.txt", "x\n\ny\n")));
        }

        [Fact]
        public void AFileThatAnotherReaderHoldsOpenIsReadInFull()
        {
            var path = Path.Combine(folder, "held.bin");
            NorneRaFileMethods.WriteAllBytes(path, new byte[] { 5, 6, 7 });

            using (System.IO.File.OpenRead(path))
                Assert.Equal(new byte[] { 5, 6, 7 }, NorneRaFileMethods.ReadAllBytes(path));
        }

        [Theory]
        [InlineData(@"C:\Program\ZalriViaUpdater.exe", true)]
        [InlineData("StartProject.exe", true)]
        [InlineData("ZalriVia.exe", false)]
        public void OnlyTheUpdaterAndStarterGoToTheDatabase(string name, bool expected)
        {
            Assert.Equal(expected, NorneRaFileMethods.FilterFileForDatabase(new FileStruct { Name = name }));
        }
    }
}
