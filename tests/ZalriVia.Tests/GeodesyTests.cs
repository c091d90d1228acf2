using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Conversions;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.TopocentricTransformations;
using Xunit;

namespace ZalriVia.Tests
{
    // (the main program, which the tests reference too, has a namespace ZalriVia.License)
    using License = ZalriVia.Geodesy.License;

    public class GeodesyTests
    {
        private static readonly EllipsoidParameters Grs80 = new EllipsoidParameters(6378137d, 298.257222101d);

        /// <summary>
        /// Every coordinate operation of the part checks the licence when it is built. No key is made
        /// here, so each job is refused before it computes anything.
        /// </summary>
        public static IEnumerable<object[]> LicensedJobs => new[]
        {
            new object[] { "geographic to geocentric", (Action)(() => new GeographicGeocentricConversions(Grs80)) },
            new object[] { "transverse Mercator projection", (Action)(() => new TransverseMercatorProjection(
                new TransverseMercatorProjectionParameters(new GeographicPoint(0d, 9d, AngleUnit.Degree), new ScaleFactor(0.9996), new TopocentricPoint(500000d, 0d, LengthUnit.Meter)), Grs80)) },
            new object[] { "Helmert datum transformation", (Action)(() => new GeocentricTransformation(
                new GeocentricTransformationParameters(new GeocentricPoint(-582d, -105d, -414d, LengthUnit.Meter), new GeocentricRotation(-1.04, -0.35, 3.08, AngleUnit.ArcSecond), new ScaleFactor(8.3, ScaleFactorUnit.PartsPerMillion)),
                Grs80, Grs80, CoordinateOperationMethod.PositionVectorTransformationGeographic3D)) },
            new object[] { "geoid grid interpolation", (Action)(() => new EarthGravitationalModelFileInterpolation(
                new EarthGravitationalModelFileInterpolationParameters("egm96_15.gtx", GridInterpolationMethod.Bilinear))) },
            new object[] { "localisation from a data collector file", (Action)(() => Localizer.CreateFromDC(new StringReader("EH" + new string(' ', 60)))) },
        };

        [Theory]
        [MemberData(nameof(LicensedJobs))]
        public void LicenceCheckRefusesTheJob(string job, Action build)
        {
            Assert.Empty(License.Information.Features);
            Assert.True(Assert.Throws<LicenseException>(build) != null, job);
        }

        [Fact]
        public void ForgedLicenceKeyUnlocksNothing()
        {
            // A well-formed key whose signature is not the publisher's: the information is kept for
            // display, but it is not valid and grants no feature.
            var forged = new List<byte>(new byte[512]);
            forged.AddRange(Encoding.UTF8.GetBytes(";0001;Someone;4294967295"));
            try
            {
                License.SetKey(Convert.ToBase64String(forged.ToArray()));

                Assert.False(License.Information.Valid);
                Assert.Equal("Someone", License.Information.Licensee);
                Assert.Empty(License.Information.Features);
                Assert.Throws<ArgumentException>(() => License.SetKey("not a key"));
                Assert.Empty(License.Information.Features);
            }
            finally
            {
                License.SetKey(string.Empty);
            }
        }

        [Fact]
        public void NewLocalizerPassesCoordinatesThroughWithoutLicence()
        {
            // Before a localisation is chosen the program converts with the pseudo plate carrée
            // projection, which needs no licence: easting is the longitude, northing the latitude.
            using (var localizer = new Localizer())
            {
                var point = new GeographicPoint(47d, 9d, 450d, AngleUnit.Degree, LengthUnit.Meter);

                var projected = localizer.ConvertForward(point);
                var back = localizer.ConvertReverse(projected);

                Assert.Equal(9d * Math.PI / 180d, projected.Easting, 12);
                Assert.Equal(47d * Math.PI / 180d, projected.Northing, 12);
                Assert.Equal(450d, projected.Height, 9);
                Assert.Equal(point.Latitude, back.Latitude, 12);
                Assert.Equal(point.Longitude, back.Longitude, 12);
            }
        }

        [Fact]
        public void LocalizationIsReadBackFromItsXml()
        {
            var source = new Localizer { Name = "Site A", SpatialReferenceId = "EPSG:25832" };
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
            {
                new XmlSerializer(typeof(Localizer)).Serialize(writer, source);
            }

            Localizer read;
            using (var reader = XmlReader.Create(new StringReader(text.ToString())))
            {
                read = (Localizer)new XmlSerializer(typeof(Localizer)).Deserialize(reader);
            }

            Assert.Equal("Site A", read.Name);
            Assert.Equal("EPSG:25832", read.SpatialReferenceId);
            Assert.IsType<PseudoPlateCarreeProjection>(read.MapProjection);
            Assert.Equal(CoordinateOperationMethod.Unknown, read.GeographicTransformation.Method);
        }

        [Fact]
        public void AnAxisAbbreviationWithMarkupCharactersIsReadBackFromItsXml()
        {
            var source = new TopocentricSystemParameters(LengthUnit.Meter, new[] { TopocentricAxis.Northing, TopocentricAxis.Easting }, new[] { "<N>", "E&W" });
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
            {
                new XmlSerializer(typeof(TopocentricSystemParameters)).Serialize(writer, source);
            }

            using (var reader = XmlReader.Create(new StringReader(text.ToString())))
            {
                var read = (TopocentricSystemParameters)new XmlSerializer(typeof(TopocentricSystemParameters)).Deserialize(reader);
                Assert.Equal(new[] { "<N>", "E&W" }, read.Abbreviations);
            }
        }

        /// <summary>
        /// A localization with correction sources is read back source by source (each read passes
        /// its element), with a blank name and a relative address as they were written.
        /// </summary>
        [Fact]
        public void LocalizationWithCorrectionSourcesIsReadBack()
        {
            var source = new Localizer { Name = "Site A" };
            var sources = new[]
            {
                new DifferentialCorrectionSource("Base 1", new Uri("ntrip://caster.example:2101/MP1"), new[] { "DE" }),
                new DifferentialCorrectionSource(string.Empty, new Uri("MP2", UriKind.Relative), new string[0]),
            };
            foreach (var item in sources) source.DifferentialCorrectionSources.Add(item);
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
            {
                new XmlSerializer(typeof(Localizer)).Serialize(writer, source);
            }

            var reading = Task.Run(() =>
            {
                using (var reader = XmlReader.Create(new StringReader(text.ToString())))
                {
                    return (Localizer)new XmlSerializer(typeof(Localizer)).Deserialize(reader);
                }
            });

            Assert.True(reading.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(sources, reading.Result.DifferentialCorrectionSources);
        }

        /// <summary>
        /// A localization as the program reads it back, its elements one after another without
        /// whitespace (as WriteXml writes them), is read parameter by parameter: a value that cannot
        /// be read, here the second, refuses the file before the licence check is reached.
        /// </summary>
        [Fact]
        public void LocalizationWithoutWhitespaceIsReadParameterByParameter()
        {
            var xml = "<Presets><Localization srid=\"SITE:2\"><MapProjection Name=\"Transverse Mercator\" Code=\"9807\">" +
                "<Parameter Code=\"8801\">0</Parameter><Parameter Code=\"8802\">9 E</Parameter><Parameter Code=\"8805\">0.9996</Parameter></MapProjection></Localization></Presets>";

            var error = Record.Exception(() => Localizer.CreateFromXml(XmlReader.Create(new StringReader(xml)), "SITE:2"));
            while (error.InnerException != null)
            {
                error = error.InnerException;
            }
            Assert.IsType<FormatException>(error);
        }

        [Fact]
        public void EllipsoidGivesThePublishedGrs80Lengths()
        {
            // The transverse Mercator and geocentric conversions rest on these: the quarter meridian
            // of GRS 80 is 10 001 965.7293 m, the prime vertical radius is a at the equator and a²/b
            // at the pole.
            var ellipsoid = new Ellipsoid(Grs80);

            Assert.Equal(10001965.7293, ellipsoid.GetMeridionalLengthFromEquator(Math.PI / 2d), 3);
            Assert.Equal(6378137d, ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(0d), 6);
            Assert.Equal(6399593.6259, ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(Math.PI / 2d), 3);
        }

        [Fact]
        public void BilinearInterpolatorGivesTheMeanAtTheCellCentre()
        {
            var interpolator = new BilinearInterpolator(new[] { new[] { 1d, 3d }, new[] { 5d, 7d } });

            Assert.Equal(4d, interpolator.Interpolate(0.5, 0.5), 12);
            Assert.Equal(1d, interpolator.Interpolate(0d, 0d), 12);
            Assert.Equal(7d, interpolator.Interpolate(1d, 1d), 12);
        }

        [Fact]
        public void GridWindowHoldsOnlyPointsOfItsCells()
        {
            // A 2 × 2 window whose top-left node is 10 E, 50 N with 1 degree steps covers 10–11 E,
            // 49–50 N; a point outside it has to be read from the file again.
            var window = new GridData<GeographicPoint>(
                new List<double[][]> { new[] { new[] { 0d, 0d }, new[] { 0d, 0d } } },
                new GeographicPoint(50d, 10d, AngleUnit.Degree),
                new GeographicPoint(1d, 1d, AngleUnit.Degree));

            Assert.True(window.Contains(new GeographicPoint(49.5, 10.5, AngleUnit.Degree)));
            Assert.False(window.Contains(new GeographicPoint(52d, 10.5, AngleUnit.Degree)));
            Assert.False(window.Contains(new GeographicPoint(49.5, 13d, AngleUnit.Degree)));
        }

        [Fact]
        public void ParameterSetsPrintAsTextForTheLocalizationScreen()
        {
            // The localization screens print each operation's parameters through ToString(culture),
            // which passes an empty format, or through ToString().
            var culture = CultureInfo.InvariantCulture;
            Assert.Equal("Vertical offset = 2.5 m", new VerticalOffsetParameters(2.5, string.Empty).ToString(culture));
            Assert.Contains("Vertical offset = 2.5 m", new VerticalOffsetAndSlopeParameters(new GeographicPoint(47d, 9d, AngleUnit.Degree), 2.5, 0d, 0d).ToString(culture));
            Assert.Contains("GCG2016.txt", new GermanCombinedQuasigeoidFileInterpolationParameters("GCG2016.txt", GridInterpolationMethod.Bilinear).ToString(culture));
            Assert.Contains("shift.txt", new Topocentric2DListFileInterpolationParameters("shift.txt", GridInterpolationMethod.Bilinear).ToString());
            Assert.Contains("shift.grd", new Topocentric2DSurfer6GridBinaryFileInterpolationParameters("shift.grd", GridInterpolationMethod.Bilinear).ToString());
            Assert.Contains("site.tri", new TopocentricTriangulationFileTransformationParameters("site.tri").ToString());
            Assert.Contains("geoid.txt", new VertoFileInterpolationParameters("geoid.txt", GridInterpolationMethod.Bilinear).ToString());
            Assert.Contains("Hotine-Oblique-Mercator", new HotineObliqueMercatorBProjectionParameters(new GeographicPoint(4d, 115d, AngleUnit.Degree), 0.9d, 0.9d, new ScaleFactor(0.99984), new TopocentricPoint(590476.87, 442857.65, LengthUnit.Meter)).ToString(culture));
            Assert.NotEmpty(new MercatorAProjectionParameters(new GeographicPoint(0d, 110d, AngleUnit.Degree), new ScaleFactor(0.997), new TopocentricPoint(3900000d, 900000d, LengthUnit.Meter)).ToString(culture));
            Assert.StartsWith("Quasi Stereographic Projection(", new QuasiStereographicProjectionParameters(new GeographicPoint(52d, 5d, AngleUnit.Degree), new ScaleFactor(1d), new TopocentricPoint(0d, 0d, LengthUnit.Meter)).ToString(culture));
            Assert.StartsWith("Swiss Oblique Cylindrical Projection(", new SwissObliqueCylindricalProjectionParameters(new GeographicPoint(46.952406, 7.439583, AngleUnit.Degree), new ScaleFactor(1d), new TopocentricPoint(600000d, 200000d, LengthUnit.Meter)).ToString(culture));
        }

        [Fact]
        public void UnknownMethodIsRejectedBeforeTheLicenceCheck()
        {
            Assert.Throws<ArgumentException>(() => Localizer.CreateMapProjection((CoordinateOperationMethod)12345, new object[0]));
            Assert.Throws<ArgumentException>(() => Localizer.GetCoordinateOperationParameters((CoordinateOperationMethod)12345));
        }

        [Theory]
        [InlineData("")]
        [InlineData("   ")]
        [InlineData("PROJCS[\"unterminated\"")]
        // A well-formed definition is refused too: the keywords the parser matches come from the
        // part's hidden string table, which is not rebuilt here, so no element is recognised.
        [InlineData("PROJCS[\"WGS 84 / UTM zone 32N\",GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"central_meridian\",9],UNIT[\"metre\",1]]")]
        public void WktWithoutARecognisedCrsIsRejected(string wkt)
        {
            Assert.Throws<ArgumentException>(() => Localizer.CreateFromWktText(wkt));
        }

        [Fact]
        public void DataCollectorFileWithoutHeaderIsRejected()
        {
            Assert.Throws<ArgumentException>(() => Localizer.CreateFromDC(new StringReader("NTsome note" + Environment.NewLine)));
        }

        /// <summary>
        /// A Carlson site calibration file that ends with a blank line, as editors often leave it, is
        /// read as far as the licence check (no key is made here) instead of failing on the empty row.
        /// </summary>
        [Fact]
        public void CarlsonSiteCalibrationEndingWithABlankLineIsRead()
        {
            var text = "1000,2000,100,1010,2005,101,P1,,1,0" + Environment.NewLine + "2000,2000,100,2010,2005,101,P2,,1,0" + Environment.NewLine + Environment.NewLine;

            Assert.Throws<LicenseException>(() => Localizer.CreateFromCarlsonSiteCalibration(new StringReader(text)));
        }

        /// <summary>
        /// A localization file that breaks off is refused, not read as an empty localization that
        /// would pass coordinates through unprojected.
        /// </summary>
        [Fact]
        public void BrokenLocalizationFileIsRefused()
        {
            Assert.Throws<ArgumentException>(() => Localizer.CreateFromXml(XmlReader.Create(new StringReader("<Presets><Localization srid=\"SITE:1\">")), "SITE:1"));
        }

        [Fact]
        public void PolarStereographicCParametersKeepTheStandardParallel()
        {
            // A saved localisation writes these values; the standard parallel, not the pole, has to
            // come back when it is read.
            var parameters = new PolarStereographicCProjectionParameters(new Angle(-67d, AngleUnit.Degree), new Angle(140d, AngleUnit.Degree), new TopocentricPoint(300000d, 200000d, LengthUnit.Meter));

            var entry = System.Linq.Enumerable.Single(parameters.Parameters, p => p.Parameter == CoordinateOperationParameter.LatitudeOfStandardParallel);
            Assert.Equal(-67d * Math.PI / 180d, entry.Value, 12);
        }

        /// <summary>
        /// An MGRS reference takes its column letter from the zone's set (A–H, J–R, S–Z by zone), its
        /// row letter from A–V (odd zones start at A, even zones at F) and, beside the poles, its
        /// column letter west of the pole from J–Z. Eastings and northings are the points' UTM or UPS
        /// coordinates on WGS 84.
        /// </summary>
        [Theory]
        [InlineData(38.8895, -77.0353, 323478.063, 4306483.242, "18SUJ2347806483")]
        [InlineData(48.78, 9.18, 513223.539, 5403015.518, "32UNV1322303015")]
        [InlineData(48.2, 16.37, 601799.146, 5339437.154, "33UXP0179939437")]
        [InlineData(0.5, 3d, 500000d, 55265.037, "31NEA0000055265")]
        [InlineData(13d, 9d, 500000d, 1437135.722, "32PNV0000037135")]
        [InlineData(85d, -45d, 1607232.312, 1607232.312, "YUD0723207232")]
        [InlineData(-85d, -60d, 1518959.788, 2277728.696, "ATQ1895977728")]
        public void MilitaryGridReferenceNamesTheSquareOfThePoint(double latitude, double longitude, double easting, double northing, string expected)
        {
            var info = new MilitaryGridReferenceSystemFormatInfo(new GeographicPoint(latitude, longitude, AngleUnit.Degree));

            Assert.Equal(expected, string.Format(info, "{0:D10}", new TopocentricPoint(easting, northing, LengthUnit.Meter)));
        }

        [Theory]
        [InlineData(85d, 45d, "Z")]
        [InlineData(85d, -45d, "Y")]
        [InlineData(-85d, 120d, "B")]
        [InlineData(-85d, -60d, "A")]
        public void PolarGridZoneIsNamedByHemisphereAndSide(double latitude, double longitude, string expected)
        {
            var info = new UniversalPolarStereographicGridZoneFormatInfo();

            Assert.Equal(expected, string.Format(info, "{0}", new GeographicPoint(latitude, longitude, AngleUnit.Degree)));
        }

        /// <summary>
        /// A similarity transformation turned into its geometric form (offset, scale, rotation) and
        /// back keeps its coefficients, also when Ay is negative, a rotation of more than a quarter
        /// turn.
        /// </summary>
        [Theory]
        [InlineData(0.3, 0.4)]
        [InlineData(0.3, -0.4)]
        [InlineData(-0.3, -0.4)]
        public void SimilarityParametersKeepTheirCoefficientsThroughTheGeometricForm(double ax, double ay)
        {
            var parametric = new SimilarityParametricTransformationParameters(100d, ax, 200d, ay);

            var back = SimilarityParametricTransformationParameters.CreateFromGeometric(SimilarityGeometricTransformationParameters.CreateFromParametric(parametric));

            Assert.Equal(new[] { 100d, ax, 200d, ay }, System.Linq.Enumerable.Select(back.Parameters, p => Math.Round(p.Value, 12)));
        }

        [Fact]
        public void LengthsPrintAsNumbersWithTheirUnit()
        {
            // A point prints each axis through the length formatter with its default format, and a
            // length in statute miles carries the mile abbreviation.
            var culture = CultureInfo.InvariantCulture;
            Assert.StartsWith("[ 1.50 m | 2.00 m | 3.25 m", new GeocentricPoint(1.5, 2d, 3.25, LengthUnit.Meter).ToString(culture));
            Assert.Equal("2.00 mi", string.Format(new LengthFormatInfo(LengthUnit.StatuteMile, culture), "{0}", 3218.688));
        }
    }
}
