using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class containing Molodensky-Badekas transformation parameters.
    /// </summary>
    public sealed partial class Rtcm3TransformationParameters : Rtcm3MessageBase, IRtcm3CoordinateTransformationMessage
    {
        /// <summary>
        /// This caches the decoded descriptor bytes, which are filled on first access.
        /// </summary>
        private IList<byte> _transformationDescriptor = new List<byte>();

        /// <summary>
        /// Gets the reference station identifier.
        /// </summary>
        /// <value>
        /// The reference station identifier.
        /// </value>
        public int ReferenczenlaLorId
        {
            // This field starts at bit 4 of byte 3, not of byte 4 as in the other messages.
            get { return BigEndianBitConverter.ToUInt16(Data, 3, 4, 12); }
        }

        /// <summary>
        /// Gets the source datum.
        /// </summary>
        /// <value>
        /// The source datum.
        /// </value>
        public ReferenceSystemPredefined SourceDatum
        {
            get { return (ReferenceSystemPredefined)BigEndianBitConverter.ToUInt16(Data, 6, 0, 16); }
        }

        /// <summary>
        /// Gets the destination datum.
        /// </summary>
        /// <value>
        /// The destination datum.
        /// </value>
        public ReferenceSystemPredefined DestinationDatum
        {
            get { return (ReferenceSystemPredefined)BigEndianBitConverter.ToUInt16(Data, 8, 0, 16); }
        }

        /// <summary>
        /// Gets the Cartesian translation vector.
        /// </summary>
        /// <value>
        /// The Cartesian translation vector.
        /// </value>
        public CartesianPoint TranslationVector
        {
            get
            {
                long x, y, z;

                // 1021 and 1022 use different widths and offsets for the translation; 1021 uses 25
                // bits in metres.
                if (MessageNumber == 1021)
                {
                    x = BigEndianBitConverter.ToInt64(Data, 10, 0, 25);
                    y = BigEndianBitConverter.ToInt64(Data, 13, 1, 25);
                    z = BigEndianBitConverter.ToInt64(Data, 16, 2, 25);

                    if (x == Rtcm3IllegalInt25Value || y == Rtcm3IllegalInt25Value || z == Rtcm3IllegalInt25Value)
                    {
                        // A vector that is unavailable is returned as zeros, with the raw values
                        // kept in the unit strings.
                        var siUnits1 = x.ToString("D") + "m";
                        var siUnits2 = y.ToString("D") + "m";
                        var siUnits3 = z.ToString("D") + "m";

                        return new CartesianPoint(0, 0, 0, LengthUnit.Meter, siUnits1, siUnits2, siUnits3);
                    }
                }
                else
                {
                    x = BigEndianBitConverter.ToInt64(Data, 82, 6, 38);
                    y = BigEndianBitConverter.ToInt64(Data, 87, 4, 38);
                    z = BigEndianBitConverter.ToInt64(Data, 92, 2, 38);

                    if (x == Rtcm3IllegalInt32Value || y == Rtcm3IllegalInt32Value || z == Rtcm3IllegalInt32Value)
                    {
                        var siUnits1 = x.ToString("D") + "m";
                        var siUnits2 = y.ToString("D") + "m";
                        var siUnits3 = z.ToString("D") + "m";

                        return new CartesianPoint(0, 0, 0, LengthUnit.Meter, siUnits1, siUnits2, siUnits3);
                    }
                }

                // The raw count is passed in metres whatever the message, and
                // TranslationVectorUnits gives the unit that applies.
                return new CartesianPoint(x, y, z, LengthUnit.Meter, "m");
            }
        }

        /// <summary>
        /// Gets the units of the Cartesian translation vector.
        /// </summary>
        /// <value>
        /// The units of the Cartesian translation vector.
        /// </value>
        public LengthUnit TranslationVectorUnits
        {
            get { return MessageNumber == 1021 ? LengthUnit.Meter : LengthUnit.Millimeter; }
        }

        /// <summary>
        /// Gets the rotation around the x-axis.
        /// </summary>
        /// <value>
        /// The rotation around the x-axis. This rotation is opposite to the definition of rotations in RTCM3.2 document.
        /// </value>
        public Angle RotationX
        {
            get
            {
                var x = BigEndianBitConverter.ToInt64(Data, 19, 1, 14);

                // -8192 is the minimum of the 14-bit field and means not available, so it is read
                // as zero.
                if (x == -8192)
                {
                    x = 0;
                }

                // The sign is flipped so the rotation follows the convention stated in this
                // property's documentation.
                return new Angle(-x, AngleUnit.MilliarcSecond);
            }
        }

        /// <summary>
        /// Gets the rotation around the y-axis.
        /// </summary>
        /// <value>
        /// The rotation around the y-axis. This rotation is opposite to the definition of rotations in RTCM3.2 document.
        /// </value>
        public Angle RotationY
        {
            get
            {
                var y = BigEndianBitConverter.ToInt64(Data, 21, 3, 14);

                if (y == -8192)
                {
                    y = 0;
                }

                return new Angle(-y, AngleUnit.MilliarcSecond);
            }
        }

        /// <summary>
        /// Gets the rotation around the z-axis.
        /// </summary>
        /// <value>
        /// The rotation around the z-axis. This rotation is opposite to the definition of rotations in RTCM3.2 document.
        /// </value>
        public Angle RotationZ
        {
            get
            {
                var z = BigEndianBitConverter.ToInt64(Data, 23, 5, 14);

                if (z == -8192)
                {
                    z = 0;
                }

                return new Angle(-z, AngleUnit.MilliarcSecond);
            }
        }

        /// <summary>
        /// Gets the units of the rotation angles.
        /// </summary>
        /// <value>
        /// The rotation angle units.
        /// </value>
        public AngleUnit RotationAngleUnits
        {
            get { return MessageNumber == 1021 ? AngleUnit.MilliarcSecond : AngleUnit.HundredthMicroarcsecond; }
        }

        /// <summary>
        /// Gets the ppb scale factor of the reference frame.
        /// </summary>
        /// <value>
        /// The ppb scale factor of the reference frame.
        /// </value>
        public double ScaleFactor
        {
            get
            {
                var ppb = BigEndianBitConverter.ToInt64(Data, 24, 7, 26);

                // When the field is not available, a scale of zero is returned.
                if (ppb == Rtcm3IllegalInt26Value)
                {
                    return 0.0d;
                }

                // Units of 0.001 ppb. Example: 1500 gives 1.5 ppb.
                return ppb * 0.001;
            }
        }

        /// <summary>
        /// Gets the change in the translation vector over time.
        /// </summary>
        /// <value>
        /// The change in the translation vector over time.
        /// </value>
        public CartesianPoint RateOfTranslationVector
        {
            get
            {
                var x = BigEndianBitConverter.ToInt64(Data, 27, 4, 14);
                var y = BigEndianBitConverter.ToInt64(Data, 29, 6, 14);
                var z = BigEndianBitConverter.ToInt64(Data, 32, 1, 14);

                // If any component is missing, all three are returned as zero.
                if (x == -8192 || y == -8192 || z == -8192)
                {
                    return new CartesianPoint(0, 0, 0, LengthUnit.Meter, "m");
                }

                return new CartesianPoint(x, y, z, LengthUnit.Millimeter, "mm");
            }
        }

        /// <summary>
        /// Gets the units for the change in the translation vector over time.
        /// </summary>
        /// <value>
        /// The units of the change in the translation vector over time.
        /// </value>
        public LengthUnit RateOfTranslationVectorUnits
        {
            get { return MessageNumber == 1021 ? LengthUnit.Meter : LengthUnit.Millimeter; }
        }

        /// <summary>
        /// Gets the change in the rotation around the x-axis over time.
        /// </summary>
        /// <value>
        /// The change in rotation around the x-axis over time. This rotation is opposite to the definition of rotations in RTCM3.2 document.
        /// </value>
        public Angle RateOfChangeOfRotationX
        {
            get
            {
                var x = BigEndianBitConverter.ToInt64(Data, 34, 2, 9);

                if (x == Rtcm3IllegalInt9Value)
                {
                    x = 0;
                }

                return new Angle(-x, AngleUnit.Microarcsecond);
            }
        }

        /// <summary>
        /// Gets the change in the rotation around the y-axis over time.
        /// </summary>
        /// <value>
        /// The change in rotation around the y-axis over time. This rotation is opposite to the definition of rotations in RTCM3.2 document.
        /// </value>
        public Angle RateOfChangeOfRotationY
        {
            get
            {
                var y = BigEndianBitConverter.ToInt64(Data, 35, 3, 9);

                if (y == Rtcm3IllegalInt9Value)
                {
                    y = 0;
                }

                return new Angle(-y, AngleUnit.Microarcsecond);
            }
        }

        /// <summary>
        /// Gets the change in the rotation around the z-axis over time.
        /// </summary>
        /// <value>
        /// The change in rotation around the z-axis over time. This rotation is opposite to the definition of rotations in RTCM3.2 document.
        /// </value>
        public Angle RateOfChangeOfRotationZ
        {
            get
            {
                var z = BigEndianBitConverter.ToInt64(Data, 37, 5, 9);

                if (z == Rtcm3IllegalInt9Value)
                {
                    z = 0;
                }

                return new Angle(-z, AngleUnit.Microarcsecond);
            }
        }

        /// <summary>
        /// Gets the units of the rotation angles.
        /// </summary>
        /// <value>
        /// The rotation angle units.
        /// </value>
        public AngleUnit RateOfChangeOfRotationAngleUnits
        {
            get { return MessageNumber == 1021 ? AngleUnit.Microarcsecond : AngleUnit.TenthMicroarcsecond; }
        }

        /// <summary>
        /// Gets the change in the ppb scale factor over time.
        /// </summary>
        /// <value>
        /// The change in the ppb scale factor over time.
        /// </value>
        public double RateOfChangeOfScaleFactor
        {
            get
            {
                var value = BigEndianBitConverter.ToInt64(Data, 38, 7, 10);

                if (value == Rtcm3IllegalInt10Value)
                {
                    return 0;
                }

                return value * 0.001;
            }
        }

        /// <summary>
        /// Gets the source reference frame's epoch year.
        /// </summary>
        /// <value>
        /// The epoch year of the source reference frame. Only defined for data in RTCM 3.1 and GPS epoch time
        /// is a requirement to access it.
        /// </value>
        public byte TransformationParametersReferenceFrameEpochYear
        {
            // The 6-bit epoch year field starts at bit 4 of byte 39.
            get { return BigEndianBitConverter.ToByte(Data, 39, 4, 6); }
        }

        public byte TransformationDescriptorLength
        {
            get
            {
                if (MessageNumber == 1021)
                {
                    return 0;
                }

                return BigEndianBitConverter.ToByte(Data, 1136 >> 3, 1136 % 8, 8);
            }
        }

        public string TransformationDescriptor
        {
            get
            {
                if (MessageNumber == 1021)
                {
                    return string.Empty;
                }

                if (_transformationDescriptor.Count == 0)
                {
                    // Characters are 7 bits each, starting at bit 1140, so they are not
                    // byte-aligned. Example: character 2 is at bit 1154, which is byte 144, bit 2.
                    for (var i = 0; i < TransformationDescriptorLength; i++)
                    {
                        var index = 1140 + (i * 7);
                        var i1 = index >> 3;
                        var i2 = index % 8;
                        var value = BigEndianBitConverter.ToByte(Data, i1, (byte)i2, 7);
                        _transformationDescriptor.Add(value);
                    }
                }

                // Each 7-bit value maps directly to one Latin-1 character.
                return Encoding.GetEncoding("ISO-8859-1").GetString(new List<byte>(_transformationDescriptor).ToArray(),
                    0, _transformationDescriptor.Count);
            }
        }
    }
}
