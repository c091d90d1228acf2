using System;
using System.Globalization;
using System.IO;
using System.Threading;
using LocalisationImportExport;
using Xunit;
using static LocalisationImportExport.StructsUsed;

namespace ZalriVia.Tests
{
    public class LocalisationImportExportTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "LocalisationImportExportTests_" + Guid.NewGuid().ToString("N"));

        public LocalisationImportExportTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { Directory.Delete(folder, true); }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void WrittenLocalisationReadsBack(string culture)
        {
            var saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                var tm = new TransverseMercatorParameters { OriginLat = 0.9, OriginLong = 0.17, OriginNorth = 1000.5, OriginEast = 500000, ScaleFactor = 0.9996, North = true, East = true };
                var el = new EllipsoidParameters { Radius = 6378137, Flattening = 1 / 298.257223563 };
                var hor = new HorizontalAdjustementParameters { OriginNorth = 6650000, OriginEast = 600000, TranslationNorth = 1.25, TranslationEast = -2.5, RotationAboutOrigin = 0.001, ScaleFactor = 1.00001 };
                var ver = new VerticalAdjustementParameters { OriginNorth = 6650000, OriginEast = 600000, ConstantAdjustment = 0.35, SlopeNorth = 1e-5, SlopeEast = -2e-5 };

                // The writer keeps only the first and last dot-separated pieces of the file name.
                WriteToXML.WriteZalriViaDocument(Path.Combine(folder, "site.v2" + StringDefinitions.FileEndingZalriViaLocalisationFiles), tm, el, hor, ver);
                string written = Path.Combine(folder, "site" + StringDefinitions.FileEndingZalriViaLocalisationFiles);
                Assert.True(File.Exists(written));

                var tm2 = new TransverseMercatorParameters();
                var el2 = new EllipsoidParameters();
                var hor2 = new HorizontalAdjustementParameters();
                var ver2 = new VerticalAdjustementParameters();
                ReadInfoFromXML.ReadInfoZalriViaProducedFile(written, ref tm2, ref el2, ref hor2, ref ver2);

                Assert.Equal(tm, tm2);
                Assert.Equal(el.Radius, el2.Radius);
                Assert.Equal(el.Flattening, el2.Flattening, 15);
                Assert.Equal(hor, hor2);
                Assert.Equal(ver, ver2);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void SouthernProjectionIsReadWithNegativeLatitude()
        {
            string file = Path.Combine(folder, "south.DPLocXML");
            File.WriteAllText(file, "<ZalriViaLocalization><Projection><Type>TransverseMercator</Type><OriginLat>0.5</OriginLat>" +
                "<OriginLong>2.5</OriginLong><North>False</North><East>True</East></Projection></ZalriViaLocalization>");
            var tm = new TransverseMercatorParameters();
            var el = new EllipsoidParameters { Radius = 1 };
            var hor = new HorizontalAdjustementParameters();
            var ver = new VerticalAdjustementParameters();

            ReadInfoFromXML.ReadInfoZalriViaProducedFile(file, ref tm, ref el, ref hor, ref ver);

            Assert.Equal(-0.5, tm.OriginLat);
            Assert.Equal(2.5, tm.OriginLong);
            Assert.Equal(1, el.Radius); // a group missing from the file leaves the caller's struct as it was
        }

        [Fact]
        public void PcsFileGivesHelmertAndOriginOfTheActivePoints()
        {
            string file = Path.Combine(folder, "site.pcs");
            File.WriteAllText(file,
                "<Calibration><Main Horizontal=\"LocalMultiPoints\" Vertical=\"Local\" VertOffset=\"0,25\">" +
                "<Point1 UseH=\"true\"><WGS84 Name=\"A\" Lat=\"1.0\" Long=\"0.2\" Height=\"10\"/><Local Name=\"A\" X=\"1\" Y=\"2\" Z=\"3\"/></Point1>" +
                "<Point2 UseH=\"TRUE\"><WGS84 Name=\"B\" Lat=\"0.8\" Long=\"0.4\" Height=\"11\"/><Local Name=\"B\" X=\"4\" Y=\"5\" Z=\"6\"/></Point2>" +
                "<Point3 UseH=\"False\"><WGS84 Name=\"C\" Lat=\"0.1\" Long=\"0.1\" Height=\"12\"/><Local Name=\"C\" X=\"7\" Y=\"8\" Z=\"9\"/></Point3>" +
                "<HelmertParameters ShiftX=\"1.5\" ShiftY=\"-2.5\" ShiftZ=\"3\" RotX=\"1e-6\" RotY=\"2e-6\" RotZ=\"-1e-6\" Scale=\"1.000002\"/>" +
                "</Main></Calibration>");
            var tm = new TransverseMercatorParameters();
            var el = new EllipsoidParameters();
            var helmert = new HelmertSevenPointTransformation();

            ReadInfoFromXML.ReadInfoPCSFile(file, ref tm, ref el, ref helmert);

            Assert.True(el.TypeSet);
            Assert.Equal(EllipsoidParameters.TypeOfEllipsoideEnum.WGS84, el.TypeOfEllipsoide);
            Assert.True(helmert.OnLocalCoordinates);
            Assert.True(helmert.HeightOnLocalCoordinates);
            Assert.Equal(0.25, helmert.HeightOffset);
            // x and y are swapped in the PCS format; rotations become negated arc seconds, scale ppm.
            Assert.Equal(-2.5, helmert.ShiftX);
            Assert.Equal(1.5, helmert.ShiftY);
            Assert.Equal(3, helmert.ShiftZ);
            Assert.Equal(-2e-6 * 3600 * 180 / Math.PI, helmert.RotX, 9);
            Assert.Equal(-1e-6 * 3600 * 180 / Math.PI, helmert.RotY, 9);
            Assert.Equal(1e-6 * 3600 * 180 / Math.PI, helmert.RotZ, 9);
            Assert.Equal(2, helmert.Scale, 6);
            // Only the two active points make the origin, radians to degrees.
            Assert.Equal(0.9 * 180 / Math.PI, tm.OriginLat, 9);
            Assert.Equal(0.3 * 180 / Math.PI, tm.OriginLong, 9);
            Assert.Equal(1, tm.ScaleFactor);
            Assert.True(tm.North && tm.East);
        }

        [Theory]
        [InlineData("10°30'36\"", 10.51)]
        [InlineData("10°30,5'0\"", 10.508333333333)]
        [InlineData("North59°54'0\"", 59.9)]
        public void UnitConverterReadsDegreesMinutesSeconds(string text, double degrees)
        {
            Assert.Equal(degrees, UnitConverter.GetDegFromText(text), 9);
            Assert.Equal(degrees * Math.PI / 180, UnitConverter.GetRadFromText(text), 12);
        }

        [Theory]
        [InlineData("Øst", true)]
        [InlineData("West", false)]
        public void UnitConverterReadsEast(string text, bool east)
        {
            Assert.Equal(east, UnitConverter.GetEast(text));
        }

        [Theory]
        [InlineData("Nord", true)]
        [InlineData("south", false)]
        public void UnitConverterReadsNorth(string text, bool north)
        {
            Assert.Equal(north, UnitConverter.GetNorth(text));
        }

        [Fact]
        public void UnitConverterRefusesAnUnknownDirection()
        {
            Assert.Throws<ArgumentException>(() => UnitConverter.GetEast("Nord"));
            Assert.Throws<ArgumentException>(() => UnitConverter.GetNorth("East"));
        }
    }
}
