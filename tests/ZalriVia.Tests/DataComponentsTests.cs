using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using ZalriVia.Data.Components;
using ZalriVia.Data.Components.Xml;

namespace ZalriVia.Tests
{
    public class DataComponentsTests
    {
        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "DataComponentsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void UnzipFileInDirectoryRestoresAZippedFolderWithItsSubfolders()
        {
            var folder = NewFolder();
            try
            {
                var source = Path.Combine(folder, "source");
                Directory.CreateDirectory(Path.Combine(source, "sub"));
                System.IO.File.WriteAllText(Path.Combine(source, "a.txt"), "first");
                System.IO.File.WriteAllBytes(Path.Combine(source, "sub", "b.bin"), new byte[5000]);
                var zipPath = Path.Combine(folder, "update.zip");
                new FastZip().CreateZip(zipPath, source, true, null);

                var target = Path.Combine(folder, "target") + Path.DirectorySeparatorChar;
                ZipMethods.UnzipFileInDirectory(zipPath, target);

                Assert.Equal("first", System.IO.File.ReadAllText(Path.Combine(target, "a.txt")));
                Assert.Equal(5000, new FileInfo(Path.Combine(target, "sub", "b.bin")).Length);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AZippedFolderUnpackedIntoATargetNamedWithoutASeparatorKeepsItsSubfoldersInside()
        {
            var folder = NewFolder();
            try
            {
                var source = Path.Combine(folder, "source");
                Directory.CreateDirectory(Path.Combine(source, "sub"));
                System.IO.File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "second");
                var zipPath = Path.Combine(folder, "update.zip");
                new FastZip().CreateZip(zipPath, source, true, null);

                var target = Path.Combine(folder, "target");
                ZipMethods.UnzipFileInDirectory(zipPath, target);

                Assert.Equal("second", System.IO.File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
                Assert.False(Directory.Exists(target + "sub"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UnzipFileInDirectoryRefusesAnEntryThatClimbsOutOfTheTarget()
        {
            var folder = NewFolder();
            try
            {
                var zipPath = Path.Combine(folder, "evil.zip");
                using (var zip = new ZipOutputStream(System.IO.File.Create(zipPath)))
                {
                    zip.PutNextEntry(new ZipEntry("../outside.txt"));
                    var data = Encoding.ASCII.GetBytes("x");
                    zip.Write(data, 0, data.Length);
                    zip.CloseEntry();
                }

                var target = Path.Combine(folder, "target") + Path.DirectorySeparatorChar;
                Assert.Throws<InvalidDataException>(() => ZipMethods.UnzipFileInDirectory(zipPath, target));
                Assert.False(System.IO.File.Exists(Path.Combine(folder, "outside.txt")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AWrittenLocalisationDocumentReadsBackGroupByGroup()
        {
            var folder = NewFolder();
            try
            {
                var path = Path.Combine(folder, "site.xml");
                var projection = new TransverseMercatorParameters { North = true, East = true, OriginLat = 59.5, OriginLong = 10.25, OriginNorth = 100, OriginEast = 500000, ScaleFactor = 0.9996 };
                var ellipsoid = new EllipsoidParameters { Radius = 6378137, Flattening = 298.257223563 };
                var horizontal = new HorizontalAdjustementParameters { OriginNorth = 1.5, OriginEast = 2.5, TranslationNorth = 3.5, TranslationEast = 4.5, RotationAboutOrigin = 0.001, ScaleFactor = 1.00002 };
                var vertical = new VerticalAdjustementParameters { OriginNorth = 6, OriginEast = 7, ConstantAdjustment = 0.25, SlopeNorth = 0.001, SlopeEast = -0.002 };

                XmlWriter.WriteZalriViaDocument(path, projection, ellipsoid, horizontal, vertical);

                var readProjection = new TransverseMercatorParameters();
                var readEllipsoid = new EllipsoidParameters();
                var readHorizontal = new HorizontalAdjustementParameters();
                var readVertical = new VerticalAdjustementParameters();
                XmlReader.ReadInfoZalriViaProducedFile(path, ref readProjection, ref readEllipsoid, ref readHorizontal, ref readVertical);

                Assert.Equal(projection, readProjection);
                Assert.Equal(ellipsoid.Radius, readEllipsoid.Radius);
                Assert.Equal(ellipsoid.Flattening, readEllipsoid.Flattening);
                Assert.Equal(horizontal, readHorizontal);
                Assert.Equal(vertical, readVertical);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AProjectionSouthOfTheEquatorReadsBackWithANegativeOriginLatitude()
        {
            var folder = NewFolder();
            try
            {
                var path = Path.Combine(folder, "south.xml");
                System.IO.File.WriteAllText(path,
                    "<ZalriViaLocalization><Projection><Type>TransverseMercator</Type><OriginLat>33,5</OriginLat>" +
                    "<North>False</North><East>True</East></Projection></ZalriViaLocalization>");

                var projection = new TransverseMercatorParameters();
                var ellipsoid = new EllipsoidParameters();
                var horizontal = new HorizontalAdjustementParameters();
                var vertical = new VerticalAdjustementParameters();
                XmlReader.ReadInfoZalriViaProducedFile(path, ref projection, ref ellipsoid, ref horizontal, ref vertical);

                Assert.Equal(-33.5, projection.OriginLat);
                Assert.False(projection.North);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData("-12°30'36\"", -12.51)]
        [InlineData("12°30'36\"", 12.51)]
        public void GetDegFromTextAddsMinutesAndSecondsWithTheSignOfTheDegrees(string text, double degrees)
        {
            Assert.Equal(degrees, UnitConverter.GetDegFromText(text), 9);
        }
    }
}
