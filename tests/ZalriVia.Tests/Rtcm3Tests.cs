using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.DifferentialCorrections;
using ZalriVia.GnssPositioning.Rtcm3;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The RTCM 3 coordinate transformation messages (015 reads them through the message classes of 016):
    /// a 1021 message, built field by field as RTCM 10403 lays it out, is played through the
    /// program's RTCM 3 player into the transformation messages controller, made the way the
    /// program makes it for a caster that sends transformations, and read into its parameters.
    /// </summary>
    public class Rtcm3Tests
    {
        private const double ArcSecond = Math.PI / 180 / 3600;

        /// <summary>
        /// Message 1021 (Helmert / Abridged Molodensky): WGS 84 to OSGB 36 with the published
        /// seven parameters (translation in millimetres, rotations in 0.00002", scale in
        /// 0.00001 ppm), the two ellipsoids as offsets from 6370 km and 6350 km in millimetres.
        /// With <paramref name="sameDatum"/> the target is WGS 84 too and nothing is shifted.
        /// As message 1022 (Molodenski-Badekas) it also carries the rotation point (0, 0, 0).
        /// </summary>
        private static byte[] Message1021(int computation, int height, int translationX = -446448, int utilized = 1, bool sameDatum = false,
            int number = 1021, int areaLatitude = 49, int areaLongitude = -8)
        {
            var writer = new GnssTestData.BitWriter().Put(number, 12);
            Name(writer, "WGS84");
            Name(writer, sameDatum ? "WGS84" : "OSGB36");
            return writer
                .Put(7, 8)                       // system identification number
                .Put(utilized, 10)               // utilized messages: 1 is 1023
                .Put(7, 5)                       // plate: Eurasia
                .Put(computation, 4).Put(height, 2)
                .Put(areaLatitude * 1800, 19).Put(areaLongitude * 1800, 20)    // area origin, 2" units
                .Put(9 * 1800, 14).Put(9 * 1800, 14)      // area extension
                .Put(sameDatum ? 0 : translationX, 23).Put(sameDatum ? 0 : 125157, 23).Put(sameDatum ? 0 : -542060, 23)
                .Put(-7510, 32).Put(-12350, 32).Put(-42105, 32)
                .Put(2048940, 25)
                .Put(0, number == 1022 ? 105 : 0)         // rotation point
                .Put(8137000, 24).Put(6752314, 25)        // WGS 84: a, b
                .Put(sameDatum ? 8137000 : 7563396, 24).Put(sameDatum ? 6752314 : 6256909, 25)  // target (Airy 1830): a, b
                .Put(2, 3).Put(3, 3)                      // horizontal, vertical quality
                .ToArray();
        }

        /// <summary>
        /// Message 1023 (residuals, ellipsoidal grid) for system 7: a 4 x 4 grid centred on the
        /// given point with the given spacing in degrees (0.5" units), bilinear both ways, a mean
        /// offset of 100 mas in latitude and longitude and no residuals.
        /// </summary>
        private static byte[] Message1023(double latitude, double longitude, double spacing)
        {
            var writer = new GnssTestData.BitWriter().Put(1023, 12).Put(7, 8)
                .Put(1, 1).Put(1, 1)                                                       // horizontal and vertical shift
                .Put((long)Math.Round(latitude * 7200), 21).Put((long)Math.Round(longitude * 7200), 22)
                .Put((long)Math.Round(spacing * 7200), 12).Put((long)Math.Round(spacing * 7200), 12)
                .Put(100, 8).Put(100, 8).Put(0, 15);                                       // mean offset
            for (var i = 0; i < 16 * 3; i++)
            {
                writer.Put(0, 9);
            }

            return writer.Put(0, 2).Put(0, 2).Put(0, 3).Put(0, 3).Put(60000, 16).ToArray();
        }

        private static void Name(GnssTestData.BitWriter writer, string name)
        {
            writer.Put(name.Length, 5);
            foreach (var c in Encoding.ASCII.GetBytes(name))
            {
                writer.Put(c, 8);
            }
        }

        private static Rtcm3TransformationParameters Read(byte[] message)
        {
            var (messages, _) = GnssTestData.PlayRtcm3(GnssTestData.Rtcm3Frame(message));
            return Assert.IsType<Rtcm3TransformationParameters>(Assert.Single(messages));
        }

        /// <summary>
        /// Plays the frames through the program's RTCM 3 player into a controller made as the
        /// program makes it (localization, message source, the user's position, the caster's
        /// address), with a presets file that names the caster and its system 7. A paced GPS
        /// observation message goes first: the player raises its restart (which clears the
        /// controller) just after its replay thread starts.
        /// </summary>
        private static void ThroughController(GeographicPoint user, Action<TransformationMessagesController, Localizer, Action<GeographicPoint>> check, params byte[][] messages)
        {
            var caster = new Uri("http://127.0.0.1:2101/TEST");
            var presets = Path.Combine(Path.GetTempPath(), $"presets_{Guid.NewGuid():N}");
            var previous = LocalizationManager.CustomPresetsPath;
            var data = GnssTestData.Rtcm3Frame(new GnssTestData.BitWriter().Put(1001, 12).Put(0, 52).ToArray())
                .Concat(messages.SelectMany(GnssTestData.Rtcm3Frame)).ToArray();
            var path = GnssTestData.TempFile(data);
            Directory.CreateDirectory(presets);
            File.WriteAllText(Path.Combine(presets, "customs.xml"), "<root><country countryName=\"GB\"><ntripCaster index=\"0\" " +
                $"sridCollection=\"EPSG:4326\" path=\"{caster}\" systemidentificationnumber=\"7\" /></country></root>");
            try
            {
                LocalizationManager.CustomPresetsPath = presets;
                using (var localizer = new Localizer { SpatialReferenceId = "EPSG:4326" })
                using (var player = new Rtcm3Player(path) { RealTime = true })
                {
                    var controller = new TransformationMessagesController(localizer, player, () => user, caster);
                    player.Start();
                    Assert.True(GnssTestData.WaitFor(() => controller.CoordinateSystems.Count > 0, 10000), "no transformation message reached the controller");
                    check(controller, localizer, point => user = point);
                    player.Stop();
                }
            }
            finally
            {
                LocalizationManager.CustomPresetsPath = previous;
                Directory.Delete(presets, true);
                File.Delete(path);
            }
        }

        /// <summary>
        /// A message whose area of validity covers the user localizes the user: the controller
        /// follows the caster's system and hands the localization its transformation (here the
        /// datum stays WGS 84 and nothing is shifted, which needs no coordinate operation).
        /// </summary>
        [Fact]
        public void TransformationMessage_LocalizesTheUserThroughTheController()
        {
            var inside = new GeographicPoint(51.5d, -5d, AngleUnit.Degree);
            ThroughController(inside, (controller, localizer, moveUser) =>
            {
                Assert.True(GnssTestData.WaitFor(() => controller.IsInitialized, 10000), "the controller did not take the message");
                Assert.Equal("WGS84", controller.CoordinateSystems[7]);
                Assert.Equal(7, controller.SystemIdentificationNumber);
                var transformation = Assert.IsType<Rtcm3GeographicTransformationAndGridResiduals>(localizer.GeographicTransformation);
                Assert.Equal(inside.Latitude, transformation.ConvertForward(inside).Latitude, 12);
            }, Message1021(2, 0, utilized: 0, sameDatum: true));   // a message naming 1023 waits for it
        }

        /// <summary>
        /// A message for another area is kept but not used; once the user is inside it, the
        /// transformation it carries is built from its values and needs the coordinate
        /// operations licence, which refuses it (Helmert and Abridged Molodensky sets).
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void TransformationMessage_ForAnotherArea_WaitsAndThenMeetsTheLicence(int computation)
        {
            ThroughController(new GeographicPoint(60d, 10d, AngleUnit.Degree), (controller, localizer, moveUser) =>
            {
                Assert.Equal("OSGB36", controller.CoordinateSystems[7]);
                Assert.False(controller.IsInitialized);
                moveUser(new GeographicPoint(51.5d, -5d, AngleUnit.Degree));
                // The operation factory builds the operation by reflection, which wraps the refusal.
                var refusal = Assert.Throws<TargetInvocationException>(() => controller.Enable(7));
                Assert.IsType<LicenseException>(refusal.InnerException);
                Assert.False(controller.IsInitialized);
            }, Message1021(computation, 0, utilized: 0));
        }

        /// <summary>
        /// A transformation that keeps the datum (WGS 84 to WGS 84) holds in its own area only: a
        /// user who leaves it for the area of the system's Molodenski-Badekas message gets that
        /// message's transformation (once the message is there, as the two arrive in either
        /// order), which needs the coordinate operations licence and meets its refusal. The
        /// controller lists the system once.
        /// </summary>
        [Fact]
        public void TransformationMessage_KeepingTheDatum_HoldsInItsAreaOnly()
        {
            ThroughController(new GeographicPoint(51.5d, -5d, AngleUnit.Degree), (controller, localizer, moveUser) =>
            {
                Assert.True(GnssTestData.WaitFor(() => controller.IsInitialized, 10000), "the controller did not take the message");
                var transformation = localizer.GeographicTransformation;
                Assert.True(GnssTestData.WaitFor(() =>
                {
                    try
                    {
                        transformation.ConvertForward(new GeographicPoint(60d, 10d, AngleUnit.Degree));
                        return false;
                    }
                    catch (TargetInvocationException refusal) when (refusal.InnerException is LicenseException)
                    {
                        return true;
                    }
                }, 10000), "the transformation of the other area was not taken");
                Assert.Equal(7, Assert.Single(controller.CoordinateSystems).Key);
            }, Message1021(2, 0, utilized: 0, sameDatum: true), Message1021(3, 0, utilized: 0, number: 1022, areaLatitude: 60, areaLongitude: 10));
        }

        /// <summary>
        /// A point east of the residual grid (one and two spacings past its last column) is not
        /// covered: it is not shifted with residuals of another grid row as if it were, and keeps
        /// its position (the datum stays WGS 84), while the user inside the grid is shifted.
        /// </summary>
        [Theory]
        [InlineData(0.2)]
        [InlineData(0.3)]
        public void GridResiduals_PointEastOfTheGrid_IsNotShifted(double east)
        {
            var inside = new GeographicPoint(51.5d, -5d, AngleUnit.Degree);
            ThroughController(inside, (controller, localizer, moveUser) =>
            {
                Assert.True(GnssTestData.WaitFor(() => controller.IsInitialized, 10000), "the controller did not take the messages");
                var transformation = localizer.GeographicTransformation;
                Assert.NotEqual(inside.Latitude, transformation.ConvertForward(inside).Latitude, 10);

                var point = new GeographicPoint(51.52d, -5d + east, AngleUnit.Degree);
                var result = transformation.ConvertForward(point);
                Assert.Equal(point.Latitude, result.Latitude, 12);
                Assert.Equal(point.Longitude, result.Longitude, 12);
            }, Message1021(2, 0, sameDatum: true), Message1023(51.5, -5, 0.1));
        }

        /// <summary>
        /// Saving the controller's transformation writes the frames of the messages it is built
        /// from (the parameters, then the residual grid), as they came from the caster.
        /// </summary>
        [Fact]
        public void TransformationMessages_AreSavedAsTheirFrames()
        {
            var parameters = Message1021(2, 0, sameDatum: true);
            var grid = Message1023(51.5, -5, 0.1);
            var file = Path.Combine(Path.GetTempPath(), $"rtcm3_{Guid.NewGuid():N}.rys");
            try
            {
                ThroughController(new GeographicPoint(51.5d, -5d, AngleUnit.Degree), (controller, localizer, moveUser) =>
                {
                    Assert.True(GnssTestData.WaitFor(() => controller.IsInitialized, 10000), "the controller did not take the messages");
                    controller.Save(file);
                }, parameters, grid);

                Assert.Equal(GnssTestData.Rtcm3Frame(parameters).Concat(GnssTestData.Rtcm3Frame(grid)), File.ReadAllBytes(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The fields of a 1021 message at their bit positions and scales, as the controller and
        /// the geographic transformation read them.
        /// </summary>
        [Fact]
        public void TransformationMessage_IsReadIntoItsParameters()
        {
            var message = Read(Message1021(1, 0));

            Assert.Equal(1021, message.MessageNumber);
            Assert.Equal(7, message.SystemIdentificationNumber);
            Assert.Equal(new[] { TransformationMessage.ResidualsEllipsoidalGridRepresentation }, message.UtilizedTransformationMessages);
            Assert.Equal(Rtcm3TectonicPlate.Eurasia, message.Plate);
            Assert.Equal(CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D, message.Method);

            Assert.Equal("WGS84", message.SourceSystem.Name);
            Assert.Equal(6378137, message.SourceSystem.SemiMajorAxis, 6);
            Assert.Equal(298.2572, message.SourceSystem.InverseFlattening, 4);
            Assert.Equal("OSGB36", message.TargetSystem.Name);
            Assert.Equal(6377563.396, message.TargetSystem.SemiMajorAxis, 6);
            Assert.Equal(299.3250, message.TargetSystem.InverseFlattening, 4);

            var parameters = message.TransformationParameters.Parameters.ToDictionary(p => p.Parameter, p => p.Value);
            Assert.Equal(-446.448, parameters[CoordinateOperationParameter.XAxisTranslation], 6);
            Assert.Equal(125.157, parameters[CoordinateOperationParameter.YAxisTranslation], 6);
            Assert.Equal(-542.060, parameters[CoordinateOperationParameter.ZAxisTranslation], 6);
            Assert.Equal(-0.1502 * ArcSecond, parameters[CoordinateOperationParameter.XAxisRotation], 12);
            Assert.Equal(-0.2470 * ArcSecond, parameters[CoordinateOperationParameter.YAxisRotation], 12);
            Assert.Equal(-0.8421 * ArcSecond, parameters[CoordinateOperationParameter.ZAxisRotation], 12);
            Assert.Equal(1 + 20.4894e-6, parameters[CoordinateOperationParameter.ScaleDifference], 12);

            Assert.Equal(Rtcm3HelmertMolodenskiQualityIndicator.Quality21To50Millimeters, message.HorizontalTransformationQuality);
            Assert.Equal(Rtcm3HelmertMolodenskiQualityIndicator.Quality51To200Millimeters, message.VerticalTransformationQuality);
        }

        /// <summary>
        /// Message 1025 (transverse Mercator, false easting 600 000 m sent in millimetres): the
        /// parameters the controller hands to the operation factory are in metres.
        /// </summary>
        [Fact]
        public void ProjectionMessage_GivesItsFalseEastingInMetres()
        {
            var message = Assert.IsType<Rtcm3ProjectionParameters>(Assert.Single(GnssTestData.PlayRtcm3(GnssTestData.Rtcm3Frame(new GnssTestData.BitWriter()
                .Put(1025, 12).Put(7, 8).Put(1, 6)                   // system 7, transverse Mercator
                .Put(0, 34).Put(300000000, 35).Put(660000000, 30)    // origin 0, 3.3 E (1.1e-8 degrees); scale 0.9996
                .Put(600000000, 36).Put(0, 35).ToArray())).Messages)); // false easting and northing in millimetres
            var parameters = message.ProjectionParameters.Parameters.ToDictionary(p => p.Parameter, p => p.Value);

            Assert.Equal(600000, parameters[CoordinateOperationParameter.FalseEasting], 6);
        }

        /// <summary>
        /// The computation indicator picks the method family, the height indicator its 3D or 2D form.
        /// </summary>
        [Theory]
        [InlineData(0, 2, CoordinateOperationMethod.CoordinateFrameRotationGeographic2D)]
        [InlineData(1, 1, CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D)]
        [InlineData(2, 0, CoordinateOperationMethod.AbridgedMolodensky)]
        [InlineData(3, 2, CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic2D)]
        [InlineData(9, 0, CoordinateOperationMethod.Unknown)]
        public void Indicators_GiveTheMethod(int computation, int height, CoordinateOperationMethod expected)
        {
            Assert.Equal(expected, Read(Message1021(computation, height)).Method);
        }

        /// <summary>
        /// An Abridged Molodensky message carries only the translation: its parameters are the
        /// three shifts and the differences of the two ellipsoids, no rotation.
        /// </summary>
        [Fact]
        public void AbridgedMolodensky_GivesShiftsAndEllipsoidDifferences()
        {
            var parameters = Read(Message1021(2, 0)).TransformationParameters;

            Assert.IsType<MolodenskyParameters>(parameters);
            var entries = parameters.Parameters.ToDictionary(p => p.Parameter, p => p.Value);
            Assert.Equal(-446.448, entries[CoordinateOperationParameter.XAxisTranslation], 6);
            Assert.Equal(6377563.396 - 6378137, entries[CoordinateOperationParameter.SemiMajorAxisLengthDifference], 6);
            Assert.False(entries.ContainsKey(CoordinateOperationParameter.XAxisRotation));
        }

        /// <summary>
        /// The lowest value of a translation field means "not available": the message then gives
        /// no usable transformation.
        /// </summary>
        [Fact]
        public void IllegalTranslation_GivesNoParameters()
        {
            var parameters = Read(Message1021(1, 0, translationX: -(1 << 22))).TransformationParameters;

            Assert.IsType<NoCoordinateOperationParameters>(parameters);
            Assert.Empty(parameters.Parameters);
        }
    }
}
