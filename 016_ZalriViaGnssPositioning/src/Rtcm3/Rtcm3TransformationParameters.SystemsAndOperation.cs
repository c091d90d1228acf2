/*
 * Decodes RTCM 3 coordinate operation messages 1021 and 1022 straight from the raw byte list,
 * reading each field by byte index, bit offset and bit width. The constructor reads the lengths of
 * the two variable-length ellipsoid names once, and every later property adds them to its offsets,
 * because all fields after the names shift with their length. Properties re-read Data on each
 * access; the two counters are the only stored state. Method combines the computation and height
 * indicators, and TransformationParameters uses Method, and for Molodensky methods SourceSystem
 * and TargetSystem, to choose which parameter object to build.
 */
using System.Collections.Generic;
using System.Text;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GeographicTransformations;

using Strings = ZalriVia.GnssPositioning.Resources.Strings;

using TectonicPlate = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3TectonicPlate;
using TransformationQuality = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3HelmertMolodenskiQualityIndicator;
namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// A <see cref="Rtcm3MessageBase"/> implementation for GNSS correction
    /// difference messages containing helmert coordinate operation
    /// parameters.
    /// </summary>
    public sealed partial class Rtcm3TransformationParameters : Rtcm3MessageBase,
        IRtcm3CoordinateTransformationMessage
    {
        /// <summary>
        /// Character counts of the source and target names, each a 5-bit field (0 to 31), set once
        /// by the constructor and added to almost every offset below.
        /// </summary>
        private readonly byte sourceNameCounter, targetNameCounter;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="Rtcm3TransformationParameters"/> class.
        /// </summary>
        /// <param name="data">
        /// The data of the <see cref="Rtcm3MessageBase"/>.
        /// </param>
        internal Rtcm3TransformationParameters(IList<byte> data)
            : base(data)
        {
            int index = 4;
            // The source name length is 5 bits starting at bit 4 of byte 4.
            sourceNameCounter = BigEndianBitConverter.ToByte(
                Data, index, 4, 5);
            // Skips the counter byte plus one byte per source character, so with 6 source
            // characters the target counter is read at byte 11. The target position depends on the
            // source counter, so this read must come second.
            index += 1 + sourceNameCounter;
            targetNameCounter = BigEndianBitConverter.ToByte(
                Data, index, 1, 5);
        }

        /// <summary>
        /// Gets the source system parameters.
        /// </summary>
        /// <value>
        /// The source system parameters.
        /// </value>
        public EllipsoidParameters SourceSystem
        {
            get
            {
                // The source name begins right after its counter, at byte 5 and bit 1, so each
                // 8-bit character is read across a byte boundary.
                int pos = 5;
                byte[] nameBytes = new byte[sourceNameCounter];
                for (int i = 0; i < sourceNameCounter; i++)
                {
                    nameBytes[i] = BigEndianBitConverter.ToByte(
                        Data, pos + i, 1, 8);
                }

                // A zero counter gives an empty array and an empty name.
                string name = Encoding.ASCII.GetString(nameBytes, 0,
                    sourceNameCounter);

                double rawAxis = double.NaN, rawInverseFlattening = double.NaN;
                // Only 1021 and 1022 have ellipsoid fields. Any other message number leaves both
                // raw values NaN, and the NaN carries through to the returned parameters.
                switch (MessageNumber)
                {
                    case 1021:
                        pos = sourceNameCounter + targetNameCounter + 41;
                        rawAxis = BigEndianBitConverter.ToUInt32(Data,
                            pos, 4, 24);
                        pos = sourceNameCounter + targetNameCounter + 44;
                        rawInverseFlattening = BigEndianBitConverter.ToUInt32(
                            Data, pos, 4, 25);
                        break;
                    case 1022:
                        // In 1022 the same fields sit 13 bytes further on than in 1021, past the
                        // three 35-bit rate fields that TransformationParameters reads only for
                        // 1022.
                        pos = sourceNameCounter + targetNameCounter + 54;
                        rawAxis = BigEndianBitConverter.ToUInt32(Data,
                            pos, 5, 24);
                        pos = sourceNameCounter + targetNameCounter + 57;
                        rawInverseFlattening = BigEndianBitConverter.ToUInt32(
                            Data, pos, 5, 25);
                        break;
                }

                // A raw value of zero marks the axis as absent. Otherwise it is millimetres above
                // 6370000 m: for example, raw 8137000 gives 6378137 m.
                rawAxis = rawAxis == 0 ? double.NaN : 6370000 + (rawAxis * 0.001);
                // Decoded as a length in metres above 6350000 m and passed as the semi-minor axis.
                // For example, raw 6752314 gives 6356752.314 m.
                rawInverseFlattening = rawInverseFlattening == 0 ? double.NaN : 6350000 + (rawInverseFlattening * 0.001);

                return GetEllipsoidParameters(rawAxis, rawInverseFlattening, name);
            }
        }

        /// <summary>
        /// Gets the target system parameters.
        /// </summary>
        /// <value>
        /// The target system parameters.
        /// </value>
        public EllipsoidParameters TargetSystem
        {
            get
            {
                // The target name starts right after the source name characters, at bit 6 of its
                // first byte.
                int pos = sourceNameCounter + 5;
                byte[] nameBytes = new byte[targetNameCounter];
                for (int i = 0; i < targetNameCounter; i++)
                {
                    nameBytes[i] = BigEndianBitConverter.ToByte(
                        Data, pos + i, 6, 8);
                }

                string name = Encoding.ASCII.GetString(nameBytes, 0,
                    targetNameCounter);

                double rawAxis = double.NaN, rawInverseFlattening = double.NaN;
                // Same layout choice as SourceSystem, but with the target's own offsets and bit
                // positions.
                switch (MessageNumber)
                {
                    case 1021:
                        pos = sourceNameCounter + targetNameCounter + 47;
                        rawAxis = BigEndianBitConverter.ToUInt32(Data,
                            pos, 5, 24);
                        pos = sourceNameCounter + targetNameCounter + 50;
                        rawInverseFlattening = BigEndianBitConverter.ToUInt32(
                            Data, pos, 5, 25);
                        break;
                    case 1022:
                        pos = sourceNameCounter + targetNameCounter + 60;
                        rawAxis = BigEndianBitConverter.ToUInt32(Data,
                            pos, 6, 24);
                        pos = sourceNameCounter + targetNameCounter + 63;
                        rawInverseFlattening = BigEndianBitConverter.ToUInt32(
                            Data, pos, 6, 25);
                        break;
                }

                // Same zero-means-absent decoding and offsets as the source ellipsoid.
                rawAxis = rawAxis == 0 ? double.NaN : 6370000 + (rawAxis * 0.001);
                rawInverseFlattening = rawInverseFlattening == 0 ? double.NaN : 6350000 + (rawInverseFlattening * 0.001);

                return GetEllipsoidParameters(rawAxis, rawInverseFlattening, name);
            }
        }

        /// <summary>
        /// Gets the system identification number.
        /// </summary>
        /// <value>
        /// The system identification number.
        /// </value>
        public byte SystemIdentificationNumber
        {
            get
            {
                // An 8-bit field right after the target name, at bit 6.
                int pos = sourceNameCounter + targetNameCounter + 5;
                return BigEndianBitConverter.ToByte(Data, pos, 6, 8);
            }
        }

        /// <summary>
        /// Gets the transformation messages utilized in the transformation.
        /// </summary>
        /// <value>
        /// The transformation messages utilized in the transformation.
        /// </value>
        public ICollection<TransformationMessage> UtilizedTransformationMessages
        {
            get
            {
                int pos = sourceNameCounter + targetNameCounter + 6;
                // Ten flag bits, so the value ranges from 0 to 1023.
                int flags = BigEndianBitConverter.ToUInt16(Data, pos, 6, 10);
                ICollection<TransformationMessage> result =
                    new List<TransformationMessage>();
                // Visits each flag value 1, 2, 4 and so on up to 512, in ascending order, so
                // results keep bit order.
                for (int i = 1; i <= 512; i <<= 1)
                {
                    if ((flags & i) == i)
                    {
                        switch (i)
                        {
                            case 1:
                                result.Add(TransformationMessage.ResidualsEllipsoidalGridRepresentation);
                                // Known bits continue the loop here, which skips the Unknown entry
                                // added below.
                                continue;
                            case 2:
                                result.Add(TransformationMessage.ResidualsPlaneGridRepresentation);
                                continue;
                            case 4:
                                result.Add(TransformationMessage.ProjectionParametersOther);
                                continue;
                            case 8:
                                result.Add(TransformationMessage.ProjectionParametersLambertConicConformal);
                                continue;
                            case 16:
                                result.Add(TransformationMessage.ProjectionParametersObliqueMercator);
                                continue;
                        }

                        // Each set bit from 32 to 512 adds its own Unknown entry, so the list can
                        // hold Unknown several times. For example, flags 33 give
                        // ResidualsEllipsoidalGridRepresentation followed by Unknown.
                        result.Add(TransformationMessage.Unknown);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the tectonic plate in which the area of validity
        /// conceptually lies.
        /// </summary>
        /// <value>
        /// The tectonic plate in which the area of validity conceptually
        /// lies.
        /// </value>
        public TectonicPlate Plate
        {
            get
            {
                // The plate is 5 bits at bit 0 of this byte and is cast to the enum as read, with
                // no range check.
                int pos = sourceNameCounter + targetNameCounter + 8;
                return (TectonicPlate)BigEndianBitConverter.ToByte(
                    Data, pos, 0, 5);
            }
        }

        /// <summary>
        /// Gets the coordinate operation method.
        /// </summary>
        /// <value>
        /// The coordinate operation method.
        /// </value>
        public CoordinateOperationMethod Method
        {
            get
            {
                // The computation indicator picks the method family, and the height indicator
                // picks between the 3D form (0 or 1) and the 2D form (2).
                byte compIndicator = ComputationIndicator;
                byte heightIndicator;
                switch (compIndicator)
                {
                    case 0:
                        heightIndicator = HeightIndicator;
                        switch (heightIndicator)
                        {
                            case 0:
                            case 1:
                                return CoordinateOperationMethod.CoordinateFrameRotationGeographic3D;
                            case 2:
                                return CoordinateOperationMethod.CoordinateFrameRotationGeographic2D;
                        }

                        // A height indicator of 3 leaves the inner switch and falls through to
                        // Unknown, as it does in each of the other branches.
                        break;
                    case 1:
                        heightIndicator = HeightIndicator;
                        switch (heightIndicator)
                        {
                            case 0:
                            case 1:
                                return CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D;
                            case 2:
                                return CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D;
                        }

                        break;
                    case 2:
                        heightIndicator = HeightIndicator;
                        switch (heightIndicator)
                        {
                            case 0:
                            case 1:
                                return CoordinateOperationMethod.AbridgedMolodensky;
                            case 2:
                                return CoordinateOperationMethod.AbridgedMolodensky2D;
                        }

                        break;
                    case 3:
                        heightIndicator = HeightIndicator;
                        switch (heightIndicator)
                        {
                            case 0:
                            case 1:
                                return CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic3D;
                            case 2:
                                return CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic2D;
                        }

                        break;
                }

                // Reached for computation indicators 4 to 15 or a height indicator of 3.
                return CoordinateOperationMethod.Unknown;
            }
        }

        /// <summary>
        /// Gets the originating coordinate of the rectangular rule volume
        /// defining the area of validity.
        /// </summary>
        /// <value>
        /// The originating coordinate of the rectangular rule volume
        /// defining the area of validity.
        /// </value>
        public GeographicPoint AreaOfValidityOrigin
        {
            get
            {
                int pos = sourceNameCounter + targetNameCounter + 9;
                // Latitude is a signed 19-bit field and longitude a signed 20-bit field.
                int lat = BigEndianBitConverter.ToInt32(Data, pos, 3, 19);
                pos = sourceNameCounter + targetNameCounter + 11;
                int lon = BigEndianBitConverter.ToInt32(Data, pos, 6, 20);

                // The illegal-value constants become NaN. Other raw values are doubled into arc
                // seconds: raw 90000 becomes 180000″, which is 50°.
                return new GeographicPoint(
                    lat == Rtcm3IllegalInt19Value ? double.NaN : lat << 1,
                    lon == Rtcm3IllegalInt20Value ? double.NaN : lon << 1,
                    AngleUnit.ArcSecond);
            }
        }

        /// <summary>
        /// Gets the extension of the rectangular rule volume defining the
        /// area of validity.
        /// </summary>
        /// <value>
        /// The extension of the rectangular rule volume defining the
        /// area of validity.
        /// </value>
        public GeographicPoint AreaOfValidityExtension
        {
            get
            {
                int pos = sourceNameCounter + targetNameCounter + 14;
                // Both extensions are unsigned 14-bit fields.
                ushort rawLatExtension = BigEndianBitConverter.ToUInt16(
                    Data, pos, 2, 14);
                pos = sourceNameCounter + targetNameCounter + 16;
                ushort rawLonExtension = BigEndianBitConverter.ToUInt16(
                    Data, pos, 0, 14);

                // Zero means no extension and becomes NaN. Otherwise the value is doubled, so raw
                // 1800 gives 3600″, which is 1°.
                return new GeographicPoint(
                    rawLatExtension == 0 ? double.NaN : rawLatExtension << 1,
                    rawLonExtension == 0 ? double.NaN : rawLonExtension << 1,
                    AngleUnit.ArcSecond);
            }
        }

        /// <summary>
        /// Gets the transformation parameters.
        /// </summary>
        /// <value>
        /// The transformation parameters.
        /// </value>
        public ICoordinateOperationParameters TransformationParameters
        {
            get
            {
                int pos = sourceNameCounter + targetNameCounter + 17;
                // Three signed 23-bit translations in millimetres, each starting one bit earlier
                // than the one before.
                int rawDelta1 = BigEndianBitConverter.ToInt32(
                    Data, pos, 6, 23);
                pos = sourceNameCounter + targetNameCounter + 20;
                int rawDelta2 = BigEndianBitConverter.ToInt32(
                    Data, pos, 5, 23);
                pos = sourceNameCounter + targetNameCounter + 23;
                int rawDelta3 = BigEndianBitConverter.ToInt32(
                    Data, pos, 4, 23);

                // If any translation holds the illegal value, the result is an empty parameter set
                // rather than partial values.
                if (rawDelta1 == Rtcm3IllegalInt23Value ||
                    rawDelta2 == Rtcm3IllegalInt23Value ||
                    rawDelta3 == Rtcm3IllegalInt23Value)
                {
                    return new NoCoordinateOperationParameters(string.Empty);
                }

                // Method re-reads both indicators from Data.
                switch (Method)
                {
                    case CoordinateOperationMethod.AbridgedMolodensky2D:
                    case CoordinateOperationMethod.AbridgedMolodensky:
                        // Molodensky methods need no rotations or scale. Each TargetSystem or
                        // SourceSystem access decodes its name and ellipsoid again, and a NaN axis
                        // makes the differences NaN.
                        double a = TargetSystem.SemiMajorAxis - SourceSystem.SemiMajorAxis;
                        double df = (1.0 / TargetSystem.InverseFlattening) - (1.0 / SourceSystem.InverseFlattening);

                        return new MolodenskyParameters(new GeocentricPoint(
                            rawDelta1, rawDelta2, rawDelta3, LengthUnit.Millimeter), (Length)a, df, string.Empty);
                }

                // Rotations are signed 32-bit fields at 4-byte steps, all starting at bit 3.
                int rawRot1, rawRot2, rawRot3;
                pos = sourceNameCounter + targetNameCounter + 26;
                rawRot1 = BigEndianBitConverter.ToInt32(Data, pos,
                    3, 32);
                pos = sourceNameCounter + targetNameCounter + 30;
                rawRot2 = BigEndianBitConverter.ToInt32(Data, pos,
                    3, 32);
                pos = sourceNameCounter + targetNameCounter + 34;
                rawRot3 = BigEndianBitConverter.ToInt32(Data, pos,
                    3, 32);
                // An illegal rotation ends decoding with an empty parameter set.
                if (rawRot1 == Rtcm3IllegalInt32Value ||
                    rawRot2 == Rtcm3IllegalInt32Value ||
                    rawRot3 == Rtcm3IllegalInt32Value)
                {
                    return new NoCoordinateOperationParameters(string.Empty);
                }

                pos = sourceNameCounter + targetNameCounter + 38;
                // The scale factor is a signed 25-bit field.
                int rawScaleFactor = BigEndianBitConverter.ToInt32(
                    Data, pos, 3, 25);
                if (rawScaleFactor == Rtcm3IllegalInt25Value)
                {
                    return new NoCoordinateOperationParameters(string.Empty);
                }

                switch (MessageNumber)
                {
                    case 1021:
                        // Rotations scale by 0.00002″ and scale by 0.00001 ppm. For example, raw
                        // rotation 50000 gives 1″, and raw scale 150000 gives 1.5 ppm.
                        return new GeocentricTransformationParameters(
                            new GeocentricPoint(rawDelta1, rawDelta2, rawDelta3, LengthUnit.Millimeter),
                            new GeocentricRotation(rawRot1 * 0.00002, rawRot2 * 0.00002, rawRot3 * 0.00002, AngleUnit.ArcSecond),
                            new ScaleFactor(rawScaleFactor * 0.00001, ScaleFactorUnit.PartsPerMillion),
                            string.Empty);
                    case 1022:
                        // Only 1022 carries rates: three signed 35-bit fields whose start bits
                        // shift by 3 each.
                        pos = sourceNameCounter + targetNameCounter + 41;
                        long rate1 = BigEndianBitConverter.ToInt64(
                            Data, pos, 4, 35);
                        pos = sourceNameCounter + targetNameCounter + 45;
                        long rate2 = BigEndianBitConverter.ToInt64(
                            Data, pos, 7, 35);
                        pos = sourceNameCounter + targetNameCounter + 50;
                        long rate3 = BigEndianBitConverter.ToInt64(
                            Data, pos, 2, 35);
                        if (rate1 == Rtcm3IllegalInt35Value ||
                            rate2 == Rtcm3IllegalInt35Value ||
                            rate3 == Rtcm3IllegalInt35Value)
                        {
                            return new NoCoordinateOperationParameters(string.Empty);
                        }

                        // Rates are passed unscaled as millimetres, in the same form as the
                        // translations.
                        return new GeocentricTransformationParameters(
                            new GeocentricPoint(rawDelta1, rawDelta2, rawDelta3, LengthUnit.Millimeter),
                            new GeocentricRotation(rawRot1 * 0.00002, rawRot2 * 0.00002, rawRot3 * 0.00002, AngleUnit.ArcSecond),
                            new ScaleFactor(rawScaleFactor * 0.00001, ScaleFactorUnit.PartsPerMillion),
                            new GeocentricPoint(rate1, rate2, rate3, LengthUnit.Millimeter),
                            string.Empty);
                    default:
                        // Any message number other than 1021 or 1022 yields an empty parameter
                        // set.
                        return new NoCoordinateOperationParameters(string.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the horizontal transformation quality.
        /// </summary>
        /// <value>
        /// The horizontal transformation quality.
        /// </value>
        public TransformationQuality HorizontalTransformationQuality
        {
            get
            {
                int pos;
                switch (MessageNumber)
                {
                    case 1021:
                        pos = sourceNameCounter + targetNameCounter + 53;
                        // The 3-bit quality value is cast straight to the enum, so it can range
                        // from 0 to 7.
                        return (TransformationQuality)BigEndianBitConverter.
                            ToByte(Data, pos, 6, 3);
                    case 1022:
                        pos = sourceNameCounter + targetNameCounter + 66;
                        return (TransformationQuality)BigEndianBitConverter.
                            ToByte(Data, pos, 7, 3);
                }

                // Other message numbers report Unknown.
                return TransformationQuality.Unknown;
            }
        }

        /// <summary>
        /// Gets the vertical transformation quality.
        /// </summary>
        /// <value>
        /// The vertical transformation quality.
        /// </value>
        public TransformationQuality VerticalTransformationQuality
        {
            get
            {
                int pos;
                switch (MessageNumber)
                {
                    case 1021:
                        // The vertical quality follows the horizontal one in the next byte, in
                        // both layouts.
                        pos = sourceNameCounter + targetNameCounter + 54;
                        return (TransformationQuality)BigEndianBitConverter.
                            ToByte(Data, pos, 1, 3);
                    case 1022:
                        pos = sourceNameCounter + targetNameCounter + 67;
                        return (TransformationQuality)BigEndianBitConverter.
                            ToByte(Data, pos, 2, 3);
                }

                return TransformationQuality.Unknown;
            }
        }

        /// <summary>
        /// Gets the computation indicator.
        /// </summary>
        /// <value>
        /// The computation indicator.
        /// </value>
        private byte ComputationIndicator
        {
            get
            {
                // A 4-bit field starting at bit 5, right after the 5-bit plate field in the same
                // byte.
                int index = sourceNameCounter + targetNameCounter + 8;
                return BigEndianBitConverter.ToByte(
                    Data, index, 5, 4);
            }
        }

        /// <summary>
        /// Gets the height indicator.
        /// </summary>
        /// <value>
        /// The height indicator.
        /// </value>
        private byte HeightIndicator
        {
            get
            {
                // A 2-bit field at bit 1 of the following byte, so it ranges from 0 to 3.
                int index = sourceNameCounter + targetNameCounter + 9;
                return BigEndianBitConverter.ToByte(Data, index, 1, 2);
            }
        }

        /// <summary>
        /// Gets the name of the plate.
        /// </summary>
        /// <param name="plate">The plate.</param>
        /// <returns>The name of the plate.</returns>
        public static string GetPlateName(TectonicPlate plate)
        {
            // The lookup table is built again on every call and maps each listed plate to its
            // localized name.
            IDictionary<TectonicPlate, string> knownPlates =
                new Dictionary<TectonicPlate, string>
                {
                    { TectonicPlate.Africa, Strings.Africa },
                    { TectonicPlate.Antarctica, Strings.Antarctica },
                    { TectonicPlate.Arabia, Strings.Arabia },
                    { TectonicPlate.Australia, Strings.Australia },
                    { TectonicPlate.Caribbea, Strings.Caribbea },
                    { TectonicPlate.Eurasia, Strings.Eurasia },
                    { TectonicPlate.India, Strings.India },
                    { TectonicPlate.NorthAmerica, Strings.NorthAmerica },
                    { TectonicPlate.Nazca, Strings.Nazca },
                    { TectonicPlate.Pacific, Strings.Pacific },
                    { TectonicPlate.SouthAmerica, Strings.SouthAmerica },
                    { TectonicPlate.JuanDeFuca, Strings.JuanDeFuca },
                    { TectonicPlate.Philippine, Strings.Philippine },
                    { TectonicPlate.Rivera, Strings.Rivera },
                    { TectonicPlate.Scotia, Strings.Scotia }
                };
            string result;
            if (!knownPlates.TryGetValue(plate, out result))
            {
                // Plates not in the table, including values cast from unlisted raw codes, get the
                // generic unknown-plate name.
                return Strings.UnknownPlate;
            }

            return result;
        }

        /// <summary>
        /// Gets the ellipsoid parameters.
        /// </summary>
        /// <param name="semiMajorAxis">The semi major axis.</param>
        /// <param name="semiMinorAxis">The semi minor axis.</param>
        /// <param name="name">The ellipsoid name.</param>
        /// <returns>The ellipsoid parameters.</returns>
        private static EllipsoidParameters GetEllipsoidParameters(
            double semiMajorAxis, double semiMinorAxis, string name)
        {
            // Inverse flattening is derived as a/(a−b). For example, 6378137 and 6356752.314 give
            // about 298.26, and a NaN axis gives NaN.
            return new EllipsoidParameters((Length)semiMajorAxis,
                semiMajorAxis / (semiMajorAxis - semiMinorAxis), name);
        }
    }
}
