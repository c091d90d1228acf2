/*
 * Decodes projection parameter messages 1025, 1026 and 1027 into geodesy parameter objects. Method
 * maps the 6-bit projection type at byte 5, bit 4 to a CoordinateOperationMethod.
 * ProjectionParameters dispatches on the message number to one of three private decoders. Each
 * decoder reads its fields at fixed bit positions, rejects sentinel values, and then builds the
 * parameter class that matches Method. A sentinel, or a mismatch between message number and
 * method, produces an empty NoCoordinateOperationParameters rather than an exception.
 */
using System.Collections.Generic;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class Rtcm3ProjectionParameters : Rtcm3MessageBase, IRtcm3CoordinateTransformationMessage
    {
        internal Rtcm3ProjectionParameters(IList<byte> data)
            : base(data)
        {
        }

        public byte SystemIdentificationNumber
        {
            // 8-bit field at byte 4, bit 4, directly after the 12-bit message number.
            get { return BigEndianBitConverter.ToByte(Data, 4, 4, 8); }
        }

        public CoordinateOperationMethod Method
        {
            get
            {
                // Codes 1 to 10 each map to one method, except code 7, which is resolved only for
                // message 1027. For 1025 or 1026, code 7 breaks out of the switch and, like any
                // unlisted code, returns Unknown.
                switch (ProjectionType)
                {
                    case 0x01:
                        return CoordinateOperationMethod.TransverseMercator;
                    case 0x02:
                        return CoordinateOperationMethod.TransverseMercatorSouthOrientated;
                    case 0x03:
                        return CoordinateOperationMethod.LambertConicConformal1SP;
                    case 0x04:
                        return CoordinateOperationMethod.LambertConicConformal2SP;
                    case 0x05:
                        return CoordinateOperationMethod.LambertConicConformalWestOrientated;
                    case 0x06:
                        return CoordinateOperationMethod.CassiniSoldner;
                    case 0x07:
                        switch (MessageNumber)
                        {
                            // The Rectified bit chooses variant B when set and variant A when
                            // clear.
                            case 1027:
                                return Rectified
                                    ? CoordinateOperationMethod.HotineObliqueMercatorB
                                    : CoordinateOperationMethod.HotineObliqueMercatorA;
                        }
                        break;
                    case 0x08:
                        return CoordinateOperationMethod.ObliqueStereographic;
                    case 0x09:
                        return CoordinateOperationMethod.MercatorA;
                    case 0x0A:
                        return CoordinateOperationMethod.PolarStereographicA;
                }
                return CoordinateOperationMethod.Unknown;
            }
        }

        public ICoordinateOperationParameters ProjectionParameters
        {
            get
            {
                // Each message number has its own field layout, so the decoder is chosen by
                // message number and then checks Method itself; an unrecognised number yields
                // empty parameters.
                switch (MessageNumber)
                {
                    case 1025:
                        return ProjectionParametersOther;
                    case 1026:
                        return ProjectionParametersLambert2SP;
                    case 1027:
                        return ProjectionParametersObliqueMercator;
                    default:
                        return new NoCoordinateOperationParameters(string.Empty);
                }
            }
        }

        private ICoordinateOperationParameters ProjectionParametersObliqueMercator
        {
            get
            {
                // Fields are contiguous. Latitude starts at bit 51 (byte 6, bit 3) because the
                // Rectified flag occupies bit 50. Then 51 + 34 = 85 places longitude at byte 10,
                // bit 5, and each later start is the previous start plus its width.
                var latitude = BigEndianBitConverter.ToInt64(Data, 6, 3, 34);
                var longitude = BigEndianBitConverter.ToInt64(Data, 10, 5, 35);
                var azimuth = BigEndianBitConverter.ToUInt64(Data, 15, 0, 35);
                var angleRectified = BigEndianBitConverter.ToInt32(Data, 19, 3, 26);
                var scaleFactor = BigEndianBitConverter.ToUInt32(Data, 22, 5, 30);
                var easting = BigEndianBitConverter.ToUInt64(Data, 26, 3, 36);
                var northing = BigEndianBitConverter.ToInt64(Data, 30, 7, 35);

                // The four signed fields are compared against the most negative value for their
                // width, and a match on any of them returns empty parameters.
                if (latitude == Rtcm3IllegalInt34Value ||
                    longitude == Rtcm3IllegalInt35Value ||
                    angleRectified == Rtcm3IllegalInt26Value ||
                    northing == Rtcm3IllegalInt35Value)
                {
                    return new NoCoordinateOperationParameters(string.Empty);
                }

                switch (Method)
                {
                    case CoordinateOperationMethod.HotineObliqueMercatorA:
                        // Angles are scaled by 0.000000011 degrees per unit, so a raw latitude of
                        // 4545454545 gives about 50.0 degrees. The scale factor is raw × 1e-11 +
                        // 0.9930, so a raw 700000000 gives 1.0000. Easting and northing are passed
                        // as millimetres. The azimuth is cast to double before the signed
                        // rectified offset is added, because an unsigned and a signed integer
                        // cannot be summed directly.
                        return new HotineObliqueMercatorAProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            new Angle(azimuth * 0.000000011, AngleUnit.Degree),
                            new Angle(((double)azimuth + angleRectified) * 0.000000011, AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    // Identical to variant A except for the parameter class constructed.
                    case CoordinateOperationMethod.HotineObliqueMercatorB:
                        return new HotineObliqueMercatorBProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            new Angle(azimuth * 0.000000011, AngleUnit.Degree),
                            new Angle(((double)azimuth + angleRectified) * 0.000000011, AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    default:
                        return new NoCoordinateOperationParameters(string.Empty);
                }
            }
        }

        private ICoordinateOperationParameters ProjectionParametersOther
        {
            get
            {
                // Layout for message 1025: latitude starts at bit 50 (byte 6, bit 2), then
                // longitude at 84, scale factor at 119, easting at 149 and northing at 185. Each
                // start is the previous start plus that field's width.
                var latitude = BigEndianBitConverter.ToInt64(Data, 6, 2, 34);
                var longitude = BigEndianBitConverter.ToInt64(Data, 10, 4, 35);
                var scaleFactor = BigEndianBitConverter.ToUInt32(Data, 14, 7, 30);
                var easting = BigEndianBitConverter.ToUInt64(Data, 18, 5, 36);
                var northing = BigEndianBitConverter.ToInt64(Data, 23, 1, 35);

                // A sentinel value in any of the three signed fields yields empty parameters.
                if (latitude == Rtcm3IllegalInt34Value ||
                    longitude == Rtcm3IllegalInt35Value ||
                    northing == Rtcm3IllegalInt35Value)
                {
                    return new NoCoordinateOperationParameters(string.Empty);
                }

                // Only methods that this general layout can describe are accepted. The
                // south-orientated and west-orientated variants reuse the constructors of their
                // base projections, while Lambert 2SP or an Unknown method falls to the default.
                switch (Method)
                {
                    case CoordinateOperationMethod.TransverseMercator:
                    case CoordinateOperationMethod.TransverseMercatorSouthOrientated:
                        return new TransverseMercatorProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    case CoordinateOperationMethod.LambertConicConformal1SP:
                    case CoordinateOperationMethod.LambertConicConformalWestOrientated:
                        return new LambertConicConformal1SPProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    // Cassini-Soldner takes no scale factor, so the decoded value goes unused on
                    // this path.
                    case CoordinateOperationMethod.CassiniSoldner:
                        return new CassiniSoldnerProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    case CoordinateOperationMethod.ObliqueStereographic:
                        return new ObliqueStereographicProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting,
                                northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    case CoordinateOperationMethod.MercatorA:
                        return new MercatorAProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    case CoordinateOperationMethod.PolarStereographicA:
                        return new PolarStereographicAProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            (ScaleFactor)((scaleFactor * 0.00000000001) + 0.9930), new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    default:
                        return new NoCoordinateOperationParameters(string.Empty);
                }
            }
        }

        private ICoordinateOperationParameters ProjectionParametersLambert2SP
        {
            get
            {
                // Message 1026 puts the front and back parallel latitudes where 1025 has the scale
                // factor: origin latitude at bit 50, longitude at 84, parallels at 119 and 153,
                // easting at 187 and northing at 223.
                var latitude = BigEndianBitConverter.ToInt64(Data, 6, 2, 34);
                var longitude = BigEndianBitConverter.ToInt64(Data, 10, 4, 35);
                var frontParallelLatitude = BigEndianBitConverter.ToInt64(Data, 14, 7, 34);
                var backParallelLatitude = BigEndianBitConverter.ToInt64(Data, 19, 1, 34);
                var easting = BigEndianBitConverter.ToUInt64(Data, 23, 3, 36);
                var northing = BigEndianBitConverter.ToInt64(Data, 27, 7, 35);

                // All five signed fields are checked against their sentinels, including both
                // parallel latitudes.
                if (latitude == Rtcm3IllegalInt34Value ||
                    longitude == Rtcm3IllegalInt35Value ||
                    frontParallelLatitude == Rtcm3IllegalInt34Value ||
                    backParallelLatitude == Rtcm3IllegalInt34Value ||
                    northing == Rtcm3IllegalInt35Value)
                {
                    return new NoCoordinateOperationParameters(string.Empty);
                }

                // Only the Lambert 2SP method is accepted under this layout; a 1026 message
                // carrying another projection type returns empty parameters.
                switch (Method)
                {
                    case CoordinateOperationMethod.LambertConicConformal2SP:
                        return new LambertConicConformal2SPProjectionParameters(
                            new GeographicPoint(latitude * 0.000000011, longitude * 0.000000011,
                                AngleUnit.Degree),
                            new Angle(frontParallelLatitude * 0.000000011, AngleUnit.Degree),
                            new Angle(backParallelLatitude * 0.000000011, AngleUnit.Degree),
                            new TopocentricPoint(easting, northing,
                                LengthUnit.Millimeter),
                            string.Empty);
                    default:
                        return new NoCoordinateOperationParameters(string.Empty);
                }
            }
        }

        private byte ProjectionType
        {
            // 6-bit code at byte 5, bit 4 (bits 44–49), immediately before the Rectified bit of
            // message 1027.
            get { return BigEndianBitConverter.ToByte(Data, 5, 4, 6); }
        }

        private bool Rectified
        {
            // Single bit at byte 6, bit 2. It is meaningful only for message 1027, where it shifts
            // the later fields by one bit.
            get { return BigEndianBitConverter.ToByte(Data, 6, 2, 1) == 1; }
        }
    }
}
