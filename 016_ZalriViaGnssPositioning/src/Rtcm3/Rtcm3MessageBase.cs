/*
 * Shared base for every decoded RTCM 3 message. It keeps the whole frame as a byte list in Data
 * and reads fields from it on demand with BigEndianBitConverter, so each subclass only adds
 * properties that decode fixed bit positions. Create reads the 12-bit message number at byte 3 and
 * constructs the matching subclass, falling back to Rtcm3Unknown. The Rtcm3Illegal constants are
 * the sentinels that subclasses compare decoded fields against before substituting a fallback
 * result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public abstract class Rtcm3MessageBase : IRtcm3Message
    {
        /// <summary>
        /// Each constant is the most negative value of an n-bit two's-complement field, -2^(n-1);
        /// for example Int8 is -2^7 = -128 and Int26 is -2^25 = -33554432.
        /// </summary>
        internal const short Rtcm3IllegalInt8Value = -128;
        internal const short Rtcm3IllegalInt9Value = -256;
        internal const short Rtcm3IllegalInt10Value = -512;
        internal const short Rtcm3IllegalInt15Value = -16384;
        internal const int Rtcm3IllegalInt19Value = -262144;
        internal const int Rtcm3IllegalInt20Value = -524288;
        internal const int Rtcm3IllegalInt21Value = -1048576;
        internal const int Rtcm3IllegalInt22Value = -2097152;
        internal const int Rtcm3IllegalInt23Value = -4194304;
        internal const int Rtcm3IllegalInt25Value = -16777216;
        internal const int Rtcm3IllegalInt26Value = -33554432;
        internal const int Rtcm3IllegalInt32Value = -2147483648;
        internal const long Rtcm3IllegalInt34Value = -8589934592;
        internal const long Rtcm3IllegalInt35Value = -17179869184;

        internal Rtcm3MessageBase(IList<byte> data)
        {
            // The list reference is kept as given, and every property decodes from it again on
            // each read.
            Data = data;
        }

        /// <summary>
        /// Gets the message number.
        /// </summary>
        public int MessageNumber
        {
            // Bytes 0–2 are the frame header, so the 12-bit message number starts at byte 3, bit
            // 0; it is recomputed on every access.
            get { return BigEndianBitConverter.ToUInt16(Data, 3, 0, 12); }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public IList<byte> Data { get; }

        /// <summary>
        /// Determines whether the specified messages are equal.
        /// </summary>
        /// <param name="objA">The first message.</param>
        /// <param name="objB">The second message.</param>
        /// <returns></returns>
        public static bool Equals(IRtcm3CoordinateTransformationMessage objA,
            IRtcm3CoordinateTransformationMessage objB)
        {
            // Two nulls compare equal and a single null compares unequal. Otherwise the messages
            // are equal when their Data bytes match element by element, in order.
            if (objA == null & objB == null)
            {
                return true;
            }

            if (objA == null | objB == null)
            {
                return false;
            }

            return objA.Data.SequenceEqual(objB.Data);
        }

        public override string ToString()
        {
            // The number is padded to four digits, so message 1005 prints as MT1005.
            return "MT" + MessageNumber.ToString("D4", CultureInfo.InvariantCulture);
        }

        internal static IRtcm3Message Create(IList<byte> data)
        {
            // Reads the message number directly because no instance exists yet; this is the same
            // field that MessageNumber decodes.
            var messageNumber = BigEndianBitConverter.ToUInt16(data, 3, 0, 12);

            switch (messageNumber)
            {
                case 1001:
                case 1002:
                case 1003:
                case 1004:
                case 1009:
                case 1010:
                case 1011:
                case 1012:
                    return new Rtcm3GnssRtkObservables(data);
                case 1005:
                case 1006:
                    return new Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight(data);
                case 1013:
                    return new Rtcm3SystemParameters(data);
                case 1019:
                case 1020:
                case 1042:
                case 1043:
                case 1044:
                case 1045:
                case 1046:
                    return new Rtcm3EphemerisData(data);
                case 1021:
                case 1022:
                    return new Rtcm3TransformationParameters(data);
                case 1023:
                    // Both residual messages share one class; the lambda tells it how to build its
                    // point type from three decoded components, geographic for 1023 and
                    // topocentric for 1024.
                    return new Rtcm3Residuals<GeographicPoint>(data,
                        (x, y, z) => new GeographicPoint((Angle)x, (Angle)y, (Length)z));
                case 1024:
                    return new Rtcm3Residuals<TopocentricPoint>(data,
                        (x, y, z) => new TopocentricPoint((Length)x, (Length)y, (Length)z));
                case 1025:
                case 1026:
                case 1027:
                    return new Rtcm3ProjectionParameters(data);
                case 1029:
                    return new Rtcm3UnicodeTextString(data);
                case 1032:
                    return new Rtcm3PhysicalReferenczenlaLorPositionInformation(data);
                case 1007:
                case 1008:
                case 1033:
                    return new Rtcm3ReceiverAndAntennaDescriptors(data);
                case 1230:
                    return new Rtcm3GlonassBiasInformation(data);
                case 4094:
                    return new TrimbleProprietaryInformation(data);
                default:
                    // Numbers not listed above that fall within 1070–1229 are decoded as multiple
                    // signal messages. Everything else becomes Rtcm3Unknown, which exposes only
                    // the base members.
                    if (messageNumber >= 1070 && messageNumber <= 1229)
                    {
                        return new Rtcm3MultipleSignalMessage(data);
                    }
                    return new Rtcm3Unknown(data);
            }
        }
    }
}
