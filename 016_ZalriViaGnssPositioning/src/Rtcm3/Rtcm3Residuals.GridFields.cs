using System;
using System.Collections.Generic;
using ZalriVia.Geodesy;

using GridQuality = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3GridQualityIndicator;
namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// A <see cref="Rtcm3MessageBase"/> implementation for GNSS correction
    /// difference messages containing grid-based corrections in the form of
    /// geographic or topocentric (ENU) residuals.
    /// </summary>
    /// <typeparam name="T">
    /// The type of data structure to use for representing the residual
    /// increments/decrements.
    /// </typeparam>
    public sealed partial class Rtcm3Residuals<T> : Rtcm3MessageBase,
        IRtcm3CoordinateTransformationMessage
        where T : IPoint
    {
        /// <summary>
        /// Builds each returned value from three decoded numbers, so the same decoding serves both
        /// geographic and topocentric point types.
        /// </summary>
        private readonly Func<double, double, double, T> constructorDelegate;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="Rtcm3Residuals{T}"/> class.
        /// </summary>
        /// <param name="data">
        /// The data of the <see cref="Rtcm3MessageBase"/>.
        /// </param>
        /// <param name="constructorDelegate">
        /// A function returning new instances of <typeparamref name="T"/>
        /// based on three values that are interpreted as latitude, longitude
        /// and height, or east, north and up.
        /// </param>
        internal Rtcm3Residuals(IList<byte> data,
            Func<double, double, double, T> constructorDelegate)
            : base(data)
        {
            this.constructorDelegate = constructorDelegate;
        }

        /// <summary>
        /// Gets the system identification number.
        /// </summary>
        /// <value>
        /// The system identification number.
        /// </value>
        /// <remarks>
        /// The system identification number is an 8-bit integer in the range of 0 to 255.
        /// <para>
        /// GPS: Identification Number 100
        /// </para>
        /// <para>
        /// GLONASS: Identification Number 200
        /// </para>
        /// </remarks>
        public byte SystemIdentificationNumber
        {
            get
            {
                // The identifier is the 8 bits that start at bit 4 of byte 4, which gives a range
                // of 0 to 255.
                return BigEndianBitConverter.ToByte(Data, 4, 4, 8);
            }
        }

        /// <summary>
        /// Gets whether the horizontal shift transformation is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the horizontal shift transformation is
        /// enabled; otherwise, <see langword="false"/>.
        /// </value>
        public bool HorizontalShift
        {
            get
            {
                // Each shift flag is a single bit, and only a raw value of 1 counts as enabled.
                return BigEndianBitConverter.ToByte(Data, 5, 4, 1) == 1;
            }
        }

        /// <summary>
        /// Gets whether the vertical shift transformation is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the vertical shift transformation is
        /// enabled; otherwise, <see langword="false"/>.
        /// </value>
        public bool VerticalShift
        {
            get
            {
                return BigEndianBitConverter.ToByte(Data, 5, 5, 1) == 1;
            }
        }

        /// <summary>
        /// Gets the grid's origin.
        /// </summary>
        /// <value>
        /// The grid's origin with a geographic coordinate (latitude and
        /// longitude) in case of geographic residuals, or a topocentric
        /// (east, north and height) in case of topocentric residuals.
        /// </value>
        public T OriginOfGrids
        {
            get
            {
                // The field layout depends on the message number, so every accessor branches on
                // 1023 (geographic) or 1024 (topocentric).
                switch (MessageNumber)
                {
                    case 1023:
                        // The origin latitude is a signed 21-bit field in units of 0.5 arcsecond.
                        // For example, a raw value of 7200 gives 3600 arcseconds, which is 1
                        // degree.
                        int rawLatitude = BigEndianBitConverter.ToInt32(
                            Data, 5, 6, 21);
                        int rawLongitude = BigEndianBitConverter.ToInt32(
                            Data, 8, 3, 22);
                        // The reserved illegal raw value becomes NaN rather than a coordinate. The
                        // third component is always NaN because the origin has no height.
                        return constructorDelegate(Angle.ToRadian(
                            rawLatitude == Rtcm3IllegalInt21Value ? double.NaN : rawLatitude * 0.5, AngleUnit.ArcSecond),
                            Angle.ToRadian(rawLongitude == Rtcm3IllegalInt22Value ? double.NaN : rawLongitude * 0.5, AngleUnit.ArcSecond),
                            double.NaN);
                    case 1024:
                        int rawNorthing = BigEndianBitConverter.ToInt32(
                            Data, 5, 6, 25);
                        // The easting is read as unsigned, so it has no illegal-value check, while
                        // the northing does.
                        uint rawEasting = BigEndianBitConverter.ToUInt32(
                            Data, 8, 7, 26);
                        // Values are passed as easting, northing, height, which is not the order
                        // they are read. Raw units are 10 m, so a raw value of 25 gives 250 m.
                        return constructorDelegate(
                            Length.ToMeter(rawEasting * 10.0, LengthUnit.Meter),
                            Length.ToMeter(rawNorthing == Rtcm3IllegalInt25Value ? double.NaN : rawNorthing * 10.0, LengthUnit.Meter),
                            double.NaN);
                    default:
                        // Impossible
                        return default(T);
                }
            }
        }

        /// <summary>
        /// Gets the grid's area extension.
        /// </summary>
        /// <value>
        /// The grid's area extension with a geographic coordinate (latitude
        /// and longitude difference) in case of geographic residuals, or a
        /// topocentric (east, north and height difference) in case of
        /// topocentric residuals.
        /// </value>
        public T GridAreaExtension
        {
            get
            {
                ushort value1, value2;
                switch (MessageNumber)
                {
                    case 1023:
                        // Extension fields are unsigned 12-bit values, and a raw 0 means no
                        // extension, so it becomes NaN.
                        value1 = BigEndianBitConverter.ToUInt16(Data, 11, 1, 12);
                        value2 = BigEndianBitConverter.ToUInt16(Data, 12, 5, 12);
                        return constructorDelegate(Angle.ToRadian(value1 == 0 ? double.NaN : value1 * 0.5, AngleUnit.ArcSecond),
                            Angle.ToRadian(value2 == 0 ? double.NaN : value2 * 0.5, AngleUnit.ArcSecond),
                            double.NaN);
                    case 1024:
                        value1 = BigEndianBitConverter.ToUInt16(Data, 12, 1, 12);
                        value2 = BigEndianBitConverter.ToUInt16(Data, 13, 5, 12);
                        // value1 is the northing and value2 the easting, so they are swapped here
                        // to keep the east, north order of the point.
                        return constructorDelegate(Length.ToMeter(value2 == 0 ? double.NaN : value2 * 10.0, LengthUnit.Meter),
                            Length.ToMeter(value1 == 0 ? double.NaN : value1 * 10.0, LengthUnit.Meter),
                            double.NaN);
                    default:
                        // Impossible
                        return default(T);
                }
            }
        }

        /// <summary>
        /// Gets the mean offset.
        /// </summary>
        /// <value>
        /// The mean offset with a geographic coordinate (latitude and
        /// longitude) in case of geographic residuals, or a topocentric
        /// (east, north and height) in case of topocentric residuals.
        /// </value>
        public T MeanOffset
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1023:
                        // The latitude and longitude offsets are 8-bit signed values in
                        // milliarcseconds, and -128 marks them invalid. The height offset is
                        // 15-bit in centimetres, with -16384 as invalid.
                        short raw1 = BigEndianBitConverter.ToInt16(
                            Data, 14, 1, 8);
                        short raw2 = BigEndianBitConverter.ToInt16(
                            Data, 15, 1, 8);
                        short raw3 = BigEndianBitConverter.ToInt16(
                            Data, 16, 1, 15);
                        return constructorDelegate(
                            Angle.ToRadian(raw1 == -128 ? double.NaN : raw1, AngleUnit.MilliarcSecond),
                            Angle.ToRadian(raw2 == -128 ? double.NaN : raw2, AngleUnit.MilliarcSecond),
                            Length.ToMeter(raw3 == -16384 ? double.NaN : raw3, LengthUnit.Centimeter));
                    case 1024:
                        // In 1024 the north and east offsets are 10-bit fields, so the invalid
                        // marker is -512 (the lowest 10-bit value) rather than -128.
                        short north = BigEndianBitConverter.ToInt16(
                            Data, 15, 1, 10);
                        short east = BigEndianBitConverter.ToInt16(
                            Data, 16, 3, 10);
                        short up = BigEndianBitConverter.ToInt16(
                            Data, 17, 5, 15);
                        return constructorDelegate(
                            Length.ToMeter(east == -512 ? double.NaN : east, LengthUnit.Centimeter),
                            Length.ToMeter(north == -512 ? double.NaN : north, LengthUnit.Centimeter),
                            Length.ToMeter(up == -16384 ? double.NaN : up, LengthUnit.Centimeter));
                    default:
                        // Impossible
                        return default(T);
                }
            }
        }

        /// <summary>
        /// Gets the residuals (corrections).
        /// </summary>
        /// <value>
        /// The residuals with a geographic coordinate (latitude and longitude)
        /// in case of geographic residuals, or a topocentric (east, north and
        /// height) in case of topocentric residuals.
        /// </value>
        public ICollection<T> Residuals
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1023:
                        // Copies the lazy sequence into a new list, so each call decodes the
                        // residuals again and callers cannot change the message data.
                        return new List<T>(GeographicResiduals);
                    case 1024:
                        return new List<T>(TopocentricResiduals);
                }

                // Any other message number gives an empty collection rather than null.
                return new List<T>();
            }
        }

        /// <summary>
        /// Gets the horizontal grid interpolation method.
        /// </summary>
        /// <value>
        /// The horizontal grid interpolation method.
        /// </value>
        public GridInterpolationMethod HorizontalInterpolationMethod
        {
            get
            {
                byte method;
                switch (MessageNumber)
                {
                    case 1023:
                        // The two-bit method codes 0 to 2 map to named methods. Code 3 and
                        // unmatched messages fall back to the enum default.
                        method = BigEndianBitConverter.ToByte(Data, 72, 0, 2);
                        break;
                    case 1024:
                        method = BigEndianBitConverter.ToByte(Data, 73, 4, 2);
                        break;
                    default:
                        // Impossible
                        return default(GridInterpolationMethod);
                }

                switch (method)
                {
                    case 0:
                        return GridInterpolationMethod.Bilinear;
                    case 1:
                        return GridInterpolationMethod.Biquadratic;
                    case 2:
                        return GridInterpolationMethod.BicubicSpline;
                    default:
                        return default(GridInterpolationMethod);
                }
            }
        }

        /// <summary>
        /// Gets the vertical grid interpolation method.
        /// </summary>
        /// <value>
        /// The vertical grid interpolation method.
        /// </value>
        public GridInterpolationMethod VerticalInterpolationMethod
        {
            get
            {
                byte method;
                switch (MessageNumber)
                {
                    case 1023:
                        // The vertical method sits two bits after the horizontal one in the same
                        // byte.
                        method = BigEndianBitConverter.ToByte(Data, 72, 2, 2);
                        break;
                    case 1024:
                        method = BigEndianBitConverter.ToByte(Data, 73, 6, 2);
                        break;
                    default:
                        // Impossible
                        return default(GridInterpolationMethod);
                }

                switch (method)
                {
                    case 0:
                        return GridInterpolationMethod.Bilinear;
                    case 1:
                        return GridInterpolationMethod.Biquadratic;
                    case 2:
                        return GridInterpolationMethod.BicubicSpline;
                    default:
                        return default(GridInterpolationMethod);
                }
            }
        }

        /// <summary>
        /// Gets the horizontal grid quality.
        /// </summary>
        /// <value>
        /// The horizontal grid quality.
        /// </value>
        public GridQuality HorizontalGridQuality
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1023:
                        // The three-bit quality code is cast directly, so codes without a named
                        // member pass through unchanged.
                        return (GridQuality)BigEndianBitConverter.ToByte(
                            Data, 72, 4, 3);
                    case 1024:
                        return (GridQuality)BigEndianBitConverter.ToByte(
                            Data, 74, 0, 3);
                    default:
                        return GridQuality.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the vertical grid quality.
        /// </summary>
        /// <value>
        /// The vertical grid quality.
        /// </value>
        public GridQuality VerticalGridQuality
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1023:
                        // In 1023 the vertical quality starts at bit 7 of byte 72, so the 3-bit
                        // read spills into byte 73.
                        return (GridQuality)BigEndianBitConverter.ToByte(
                            Data, 72, 7, 3);
                    case 1024:
                        return (GridQuality)BigEndianBitConverter.ToByte(
                            Data, 74, 3, 3);
                    default:
                        return GridQuality.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        /// <value>
        /// The Julian day part of the collected timestamp; otherwise,
        /// <see cref="DateTime.MinValue"/>.
        /// </value>
        public DateTime Timestamp
        {
            get
            {
                ushort julianDay;
                switch (MessageNumber)
                {
                    case 1023:
                        // Only a day count is stored, so the timestamp has no time-of-day part.
                        julianDay = BigEndianBitConverter.ToUInt16(
                            Data, 73, 2, 16);
                        break;
                    case 1024:
                        julianDay = BigEndianBitConverter.ToUInt16(
                            Data, 74, 6, 16);
                        break;
                    default:
                        // Message numbers other than 1023 and 1024 yield DateTime.MinValue.
                        return DateTime.MinValue;
                }

                // Julian 2400000.5, also known as the Modified Julian Date
                return DifferentialCorrectionsParser.FromJulianDay(
                    julianDay + 2400000);
            }
        }

        /// <summary>
        /// Gets the geographic residuals.
        /// </summary>
        /// <value>
        /// The geographic residuals.
        /// </value>
        private IEnumerable<T> GeographicResiduals
        {
            get
            {
                // The residual block starts at byte 18 in 1023. Topocentric residuals start half a
                // byte later, at byte 19 plus 4 bits.
                const int ResidualStartIndex = 18 * 8;
                int index = ResidualStartIndex >> 3; // Division by 8.
                double latitude = double.NaN, longitude = double.NaN;
                int counter = 0;
                // 48 nine-bit fields form 16 triplets, and one point is yielded per triplet. For
                // example, field 5 starts at bit 144 + 45 = 189, which is byte 23, bit 5.
                while (counter < 48)
                {
                    int bitIndex = (counter * 9) + (index * 8);
                    int byteIndex = bitIndex >> 3; // Division by 8.
                    byte startIndex = (byte)(bitIndex % 8);
                    short value = BigEndianBitConverter.ToInt16(Data,
                        byteIndex, startIndex, 9);
                    switch (counter % 3)
                    {
                        case 0:
                            // -256 is the lowest 9-bit value and marks a missing residual.
                            // Latitude and longitude carry over until the third field completes
                            // the triplet.
                            latitude = value != -256 ? value : double.NaN;
                            break;
                        case 1:
                            longitude = value != -256 ? value : double.NaN;
                            break;
                        case 2:
                            double height = value != -256 ? value : double.NaN;
                            // Angular residuals are scaled by 0.00003 arcsecond, so a raw 100
                            // gives 0.003 arcsecond. Heights are in millimetres.
                            yield return constructorDelegate(
                                Angle.ToRadian(latitude * 3E-05, AngleUnit.ArcSecond),
                                Angle.ToRadian(longitude * 3E-05, AngleUnit.ArcSecond),
                                Length.ToMeter(height, LengthUnit.Millimeter));
                            break;
                    }

                    counter++;
                }
            }
        }

        /// <summary>
        /// Gets the topocentric residuals.
        /// </summary>
        /// <value>
        /// The topocentric residuals.
        /// </value>
        private IEnumerable<T> TopocentricResiduals
        {
            get
            {
                const int ResidualStartIndex = 19 * 8;
                int index = ResidualStartIndex >> 3; // Division by 8.
                double northing = double.NaN, easting = double.NaN;
                int counter = 0;
                while (counter < 48)
                {
                    // The extra 4 bits give the half-byte offset of the 1024 residual block.
                    int bitIndex = (counter * 9) + (index * 8) + 4;
                    int byteIndex = bitIndex >> 3; // Division by 8.
                    byte startIndex = (byte)(bitIndex % 8);
                    short value = BigEndianBitConverter.ToInt16(Data,
                        byteIndex, startIndex, 9);
                    switch (counter % 3)
                    {
                        case 0:
                            northing = value != -256 ? value : double.NaN;
                            break;
                        case 1:
                            easting = value != -256 ? value : double.NaN;
                            break;
                        case 2:
                            double height = value != -256 ? value : double.NaN;
                            // Points are built east first, although northing is the first field
                            // read in each triplet.
                            yield return constructorDelegate(
                                Length.ToMeter(easting, LengthUnit.Millimeter),
                                Length.ToMeter(northing, LengthUnit.Millimeter),
                                Length.ToMeter(height, LengthUnit.Millimeter));
                            break;
                    }

                    counter++;
                }
            }
        }
    }
}
