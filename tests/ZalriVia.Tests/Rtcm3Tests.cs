using System;
using System.Linq;
using System.Text;
using Xunit;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.GnssPositioning.DifferentialCorrections;
using ZalriVia.GnssPositioning.Rtcm3;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The RTCM 3 coordinate transformation messages (015 reads them through the message classes of 016):
    /// a 1021 message, built field by field as RTCM 10403 lays it out, is played through the
    /// program's RTCM 3 player and read into its parameters.
    /// </summary>
    public class Rtcm3Tests
    {
        private const double ArcSecond = Math.PI / 180 / 3600;

        /// <summary>
        /// Message 1021 (Helmert / Abridged Molodensky): WGS 84 to OSGB 36 with the published
        /// seven parameters (translation in millimetres, rotations in 0.00002", scale in
        /// 0.00001 ppm), the two ellipsoids as offsets from 6370 km and 6350 km in millimetres.
        /// </summary>
        private static byte[] Message1021(int computation, int height, int translationX = -446448)
        {
            var writer = new GnssTestData.BitWriter().Put(1021, 12);
            Name(writer, "WGS84");
            Name(writer, "OSGB36");
            return writer
                .Put(7, 8)                       // system identification number
                .Put(1, 10)                      // utilized messages: 1023
                .Put(7, 5)                       // plate: Eurasia
                .Put(computation, 4).Put(height, 2)
                .Put(49 * 1800, 19).Put(-8 * 1800, 20)    // area origin, 2" units
                .Put(9 * 1800, 14).Put(9 * 1800, 14)      // area extension
                .Put(translationX, 23).Put(125157, 23).Put(-542060, 23)
                .Put(-7510, 32).Put(-12350, 32).Put(-42105, 32)
                .Put(2048940, 25)
                .Put(8137000, 24).Put(6752314, 25)        // WGS 84: a, b
                .Put(7563396, 24).Put(6256909, 25)        // Airy 1830: a, b
                .Put(2, 3).Put(3, 3)                      // horizontal, vertical quality
                .ToArray();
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
