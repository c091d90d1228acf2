/*
 * Wraps a raw gyro frame and decodes it each time a property is read. Position comes from byte 0,
 * the sensor identifier from bytes 4–5, and three signed 16-bit axis counts from bytes 6–11. The
 * identifier picks both the axis mapping and, together with the firmware version, the scale that
 * turns counts into output values. Nothing is cached: X, Y and Z each re-read SensorIdentifier and
 * ScaleFactor from the same bytes. The array is kept by reference and its length is not checked,
 * so a frame shorter than 12 bytes makes the axis getters throw.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public class GyroMeasurementsMessage : ISensorMessage
    {
        /// <summary>
        /// Scale per raw count for ZalriVia-family sensors whose firmware major version is 1.
        /// </summary>
        public const double ScaleFactor1 = 0.0038;
        /// <summary>
        /// Scale for ZalriVia-family sensors with any other firmware major version, or with no
        /// version.
        /// </summary>
        public const double ScaleFactor2 = 0.0076;
        /// <summary>
        /// Scale for every sensor identifier outside the ZalriVia family.
        /// </summary>
        public const double ScaleFactor3 = 0.00875;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte[] _message;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Version _version;

        /// <summary>
        /// The version may be null; ScaleFactor then falls through to ScaleFactor2 for
        /// ZalriVia-family sensors.
        /// </summary>
        public GyroMeasurementsMessage(byte[] message, Version version)
        {
            _message = message;
            _version = version;
        }

        public byte[] Message
        {
            get
            {
                return _message;
            }
        }

        public Version Version
        {
            get
            {
                return _version;
            }
        }

        public SensorSystemPosition Position
        {
            get
            {
                // Only byte 0 is used for the position; bytes 1–3 are not read by this class.
                return new SensorSystemPosition(Message[0]);
            }
        }

        public SensorIdentifier SensorIdentifier
        {
            get
            {
                // BitConverter reads the two bytes in the platform's byte order, and the value is
                // cast without checking that it matches a defined enum member.
                return (SensorIdentifier)BitConverter.ToUInt16(Message, 4);
            }
        }

        public SensorMessageType Id
        {
            get
            {
                return SensorMessageType.GyroMeasurements;
            }
        }

        /// <summary>
        /// ZalriVia and ZalriViaWS17 sensors report X and Y at offsets 6 and 8 as they are. Every
        /// other identifier swaps those two and negates all three axes.
        /// </summary>
        public double X
        {
            get
            {
                switch (SensorIdentifier)
                {
                    case SensorIdentifier.ZalriVia:
                    case SensorIdentifier.ZalriViaWS17:
                        return BitConverter.ToInt16(Message, 6) * ScaleFactor;
                    default:
                        return -BitConverter.ToInt16(Message, 8) * ScaleFactor;
                }
            }
        }

        public double Y
        {
            get
            {
                switch (SensorIdentifier)
                {
                    case SensorIdentifier.ZalriVia:
                    case SensorIdentifier.ZalriViaWS17:
                        return BitConverter.ToInt16(Message, 8) * ScaleFactor;
                    default:
                        return -BitConverter.ToInt16(Message, 6) * ScaleFactor;
                }
            }
        }

        /// <summary>
        /// Unlike X and Y, Z always comes from offset 10; other sensors only negate it, so a raw
        /// 1000 gives -8.75.
        /// </summary>
        public double Z
        {
            get
            {
                switch (SensorIdentifier)
                {
                    case SensorIdentifier.ZalriVia:
                    case SensorIdentifier.ZalriViaWS17:
                        return BitConverter.ToInt16(Message, 10) * ScaleFactor;
                    default:
                        return -BitConverter.ToInt16(Message, 10) * ScaleFactor;
                }
            }
        }

        /// <summary>
        /// Scale per raw count. For ZalriVia sensors, firmware major 1 gives 0.0038, and any other
        /// major or no version gives 0.0076, so a raw 1000 becomes 3.8 or 7.6. Other sensors use
        /// 0.00875.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                switch (SensorIdentifier)
                {
                    case SensorIdentifier.ZalriVia:
                    case SensorIdentifier.ZalriViaWS17:
                        if (Version?.Major == 1)
                        {
                            return ScaleFactor1;
                        }
                        else
                        {
                            return ScaleFactor2;
                        }
                    default:
                        return ScaleFactor3;
                }
            }
        }

        /// <summary>
        /// Six 2-byte fields make 12 bytes, which matches the highest offset read (10 plus 2
        /// bytes).
        /// </summary>
        public int ExpectedFrameLength
        {
            get
            {
                return 2 + 2 + 2 + 2 + 2 + 2;
            }
        }
    }
}
