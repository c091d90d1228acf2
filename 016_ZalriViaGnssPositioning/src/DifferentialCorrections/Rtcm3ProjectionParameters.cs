using System;
using ZalriVia.GnssPositioning.Geodesy;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>Represents a message with information about the conical projection and the local coordinate system origin coordinates.</summary>
    /// <remarks>For more information, see RTCM 10403.2.</remarks>
    public struct Rtcm3ProjectionParameters : IRtcm3Message, IEquatable<Rtcm3ProjectionParameters>
    {
        private byte systemIdentificationNumber;
        private Rtcm3ProjectionType projectionType;
        private ProjectionParameters projectionParameters;

        /// <summary>
        /// Internal because instances are built only while decoding message 1025; the origin, scale
        /// factor and offset are wrapped together in one ProjectionParameters value.
        /// </summary>
        internal Rtcm3ProjectionParameters(byte systemIdentificationNumber, Rtcm3ProjectionType projectionType, CoordinatesGeodetic naturalOrigin, double scaleFactor, CoordinatesTopocentric offset)
        {
            this.systemIdentificationNumber = systemIdentificationNumber;
            this.projectionType = projectionType;
            this.projectionParameters = new ProjectionParameters(naturalOrigin, scaleFactor, offset);
        }

        /// <summary>Gets system identification number.</summary>
        public byte SystemIdentificationNumber
        {
            get { return this.systemIdentificationNumber; }
        }

        /// <summary>Gets type of conical projection.</summary>
        public Rtcm3ProjectionType ProjectionType
        {
            get { return this.projectionType; }
        }

        /// <summary>Gets parameters of conical projection.</summary>
        public ProjectionParameters ProjectionParameters
        {
            get { return this.projectionParameters; }
        }

        /// <summary>Gets RTCM 3.0 message number.</summary>
        public int MessageNumber
        {
            // Fixed for this type, because this struct represents only RTCM 3 message 1025.
            get { return 1025; }
        }

        /// <summary>Determines whether specified instances of <see cref="Rtcm3ProjectionParameters"/> are equal.</summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns>true if left and right are equal; otherwise, false</returns>
        public static bool operator ==(Rtcm3ProjectionParameters left, Rtcm3ProjectionParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>Determines whether specified instances of <see cref="Rtcm3ProjectionParameters"/> are not equal.</summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns>true if left and right are not equal; otherwise, false</returns>
        public static bool operator !=(Rtcm3ProjectionParameters left, Rtcm3ProjectionParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>Determines whether the specified <see cref="T:System.Object" /> is equal to this instance.</summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>true if specified <see cref="T:System.Object" /> is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return (obj is Rtcm3ProjectionParameters) ? this.Equals((Rtcm3ProjectionParameters)obj) : false;
        }

        /// <summary>Determines whether the specified <see cref="Rtcm3ProjectionParameters"/> is equal to this instance.</summary>
        /// <param name="other">The other <see cref="Rtcm3ProjectionParameters"/> to compare with this instance.</param>
        /// <returns>true if specified <see cref="Rtcm3ProjectionParameters"/> is equal to this instance; otherwise, false.</returns>
        public bool Equals(Rtcm3ProjectionParameters other)
        {
            // The system identification number takes part, so the same projection sent under a
            // different system number is not equal.
            return this.systemIdentificationNumber == other.systemIdentificationNumber
                && this.projectionType == other.projectionType
                && this.projectionParameters == other.projectionParameters;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return this.systemIdentificationNumber.GetHashCode()
                 ^ this.projectionType.GetHashCode()
                 ^ this.projectionParameters.GetHashCode();
        }

        /// <summary>Returns the string representation for this messages type (<see cref="ProjectionType" />).</summary>
        /// <returns>Projection type as string.</returns>
        public override string ToString()
        {
            return this.projectionType.ToString();
        }
    }

    /// <summary>
    /// CRC-24Q as used to protect RTCM 3 frames, computed byte by byte with a 256-entry lookup
    /// table.
    /// </summary>
    internal static class Crc24Q
    {
        /// <summary>
        /// One entry for each possible value of the index byte, so the table must keep exactly 256
        /// entries.
        /// </summary>
        private static uint[] codeTable =
        {
            0, 25578747, 42652941, 51157494, 76801761, 85305882, 102314988, 127893271,
            144802105, 153603522, 170611764, 195893455, 204629976, 229911331, 246985429, 255786542,
            281366153, 289604210, 307207044, 331995007, 341223528, 366011539, 383548773, 391786910,
            409259952, 434275147, 451812029, 459822662, 485960017, 493970858, 511573084, 536588455,
            537711081, 562732306, 579208420, 587221023, 614414088, 622427123, 638968325, 663990014,
            682447056, 690691115, 707233245, 732023078, 742307377, 767097546, 783573820, 791818183,
            818519904, 827315099, 843270765, 868550294, 878344577, 903624058, 919645324, 928440439,
            946347609, 971920034, 987941716, 996444079, 1023146168, 1031648323, 1047604661, 1073176910,
            1075422162, 1101000489, 1116960479, 1125464612, 1149912371, 1158416840, 1174442046, 1200020677,
            1220027115, 1228828176, 1244854246, 1270135581, 1277936650, 1303218417, 1319178503, 1327980028,
            1356655963, 1364894112, 1381382230, 1406170285, 1414466490, 1439254337, 1455808183, 1464046156,
            1484614754, 1509630105, 1526184303, 1534195092, 1559136899, 1567147640, 1583636366, 1608651637,
            1612018235, 1637039808, 1654630198, 1662643149, 1686541530, 1694554145, 1712079319, 1737100588,
            1756689154, 1764933625, 1782457871, 1807248116, 1814500835, 1839290648, 1856880878, 1865124885,
            1892695218, 1901490249, 1918560703, 1943840068, 1950603859, 1975883432, 1992888158, 2001683365,
            2020720011, 2046292336, 2063296646, 2071798909, 2095209322, 2103711633, 2120781415, 2146353820,
            2150844324, 2176125791, 2193199785, 2202000978, 2225119557, 2233920958, 2250929224, 2276210867,
            2291320477, 2299824742, 2316833680, 2342412139, 2348884092, 2374462599, 2391537009, 2400041354,
            2432043309, 2440054230, 2457656352, 2482671835, 2489708492, 2514723639, 2532260545, 2540271162,
            2555873300, 2580661487, 2598198553, 2606436834, 2630119157, 2638357006, 2655960056, 2680747779,
            2688521805, 2713311926, 2729788224, 2738032571, 2762764460, 2771008599, 2787550625, 2812340570,
            2828932980, 2836945807, 2853487225, 2878508674, 2886594965, 2911616366, 2928092312, 2936105059,
            2969229508, 2977731647, 2993688009, 3019260210, 3026796069, 3052368606, 3068390184, 3076892627,
            3092994557, 3118273798, 3134295280, 3143090187, 3167272732, 3176068071, 3192023569, 3217303274,
            3224036470, 3249318029, 3265278331, 3274079616, 3300459159, 3309260396, 3325286298, 3350567777,
            3364578639, 3373083060, 3389108290, 3414686905, 3424158638, 3449737045, 3465696931, 3474201176,
            3505367807, 3513378308, 3529867250, 3554882313, 3564915742, 3589931237, 3606485267, 3614496232,
            3629001670, 3653789501, 3670343371, 3678581296, 3705523495, 3713761756, 3730249770, 3755037905,
            3760600479, 3785390436, 3802980498, 3811224681, 3837121406, 3845365637, 3862890099, 3887680136,
            3901207718, 3909220445, 3926745515, 3951766864, 3960754759, 3985776316, 4003366730, 4011379633,
            4041440022, 4049942509, 4067012123, 4092584672, 4101021175, 4126593292, 4143597818, 4152099841,
            4165138991, 4190418644, 4207423266, 4216218585, 4241562830, 4250357813, 4267428291, 4292707640,
        };

        /// <summary>Checks CRC24Q checksum of given data.</summary>
        /// <param name="data">Data to check CRC24Q checksum of (24 bit CRC is part of the data).</param>
        /// <returns>True if CRC24Q checksum of data is valid; otherwise false.</returns>
        internal static bool Check(byte[] data)
        {
            // The last three bytes of the data are the transmitted CRC, most significant byte
            // first; the CRC is computed over all bytes before them. Data shorter than three bytes
            // gives a negative length, and an index out of range is thrown when the last bytes are
            // read.
            int len = data.Length;
            uint crc = Crc24Q.Calculate(data, len - 3);
            // Compares the computed CRC with the stored bytes one at a time, high byte first, to
            // match big-endian order in the frame.
            return (data[len - 3] == (byte)((crc >> 16) & 0xFF))
                && (data[len - 2] == (byte)((crc >> 8) & 0xFF))
                && (data[len - 1] == (byte)((crc) & 0xFF));
        }

        private static uint Calculate(byte[] data, int len)
        {
            // The register starts at zero, so leading zero bytes do not change the result.
            uint result = 0;
            for (int i = 0; i < len; i++)
            {
                // The table index is the next data byte XORed with the top byte of the 24-bit
                // register. Bits shifted above bit 23 are kept until the final mask, but the index
                // only takes bits 16 to 23, so they do not affect it.
                result = (result << 8) ^ codeTable[data[i] ^ (byte)(result >> 16)];
            }

            // Keeps only the low 24 bits, dropping the bits the left shifts carried above the CRC
            // width.
            result = result & 0x00FFFFFF;

            return result;
        }
    }
}
