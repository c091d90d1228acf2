/*
 * Splits a stream of correction bytes into RTCM3 or CMR frames, logs each valid frame and hands it
 * to caller-supplied callbacks. Add appends each chunk to a pending buffer and resynchronises on
 * the format's start byte. It then waits until a whole frame is buffered and validates it with the
 * Crc24Q check for RTCM3, or the AddChecksum check plus an end byte for CMR; a failed check drops
 * one byte. Valid CMR frames are also decoded into observables, station coordinates, descriptions
 * or scrolling station information, which is rebuilt from pages kept per station across calls.
 * Other formats are forwarded unframed, and EnableLogging and DisableLogging manage an optional
 * log file under one lock shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rtcm3 = ZalriVia.GnssPositioning.Rtcm3;
using Cmr = ZalriVia.GnssPositioning.Cmr;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Holds per-stream state between calls: the unconsumed bytes, the CMR frames still to be
    /// delivered together, and the scrolling-page images per reference station. Dispose closes any
    /// open log.
    /// </summary>
    internal sealed class DifferentialCorrectionsParser : IDisposable
    {
        /// <summary>
        /// Static, so every parser instance serialises access to its log writer through the same
        /// monitor. EnableLogging, DisableLogging, the two read-only properties and the logging
        /// steps in Add all lock it.
        /// </summary>
        private static readonly object LoggerLock = new object();

        /// <summary>
        /// Display names keyed by RTCM3 message number, internal so other classes can label the
        /// number passed to the RTCM3 callback. The entries from 4061 to 4095 name organisations
        /// rather than message contents.
        /// </summary>
        internal static readonly IDictionary<ushort, string> Rtcm3MessageNames = new Dictionary<ushort, string>
        {
            { 1001, "L1-Only GPS RTK Observables" },
            { 1002, "Extended L1-Only GPS RTK Observables" },
            { 1003, "L1&L2 GPS RTK Observables" },
            { 1004, "Extended L1&L2 GPS RTK Observables" },
            { 1005, "Stationary RTK Reference Station ARP" },
            { 1006, "Stationary RTK Reference Station ARP with Antenna Height" },
            { 1007, "Antenna Descriptor" },
            { 1008, "Antenna Descriptor & Serial Number" },
            { 1009, "L1-Only GLONASS RTK Observables" },
            { 1010, "Extended L1-Only GLONASS RTK Observables" },
            { 1011, "L1&L2 GLONASS RTK Observables" },
            { 1012, "Extended L1&L2 GLONASS RTK Observables" },
            { 1013, "System Parameters" },
            { 1014, "Network Auxiliary Station Data" },
            { 1015, "GPS Ionospheric Correction Differences" },
            { 1016, "GPS Geometric Correction Differences" },
            { 1017, "GPS Combined Geometric and Ionospheric Correction Differences" },
            { 1018, "Reserved for Alternative Ionospheric Correction Difference Message" },
            { 1019, "GPS Ephemerides" },
            { 1020, "GLONASS Ephemerides" },
            { 1021, "Helmert / Abridged Molodensky Transformation Parameters" },
            { 1022, "Molodensky-Badekas Transformation Parameters" },
            { 1023, "Residuals, Ellipsoidal Grid Representation" },
            { 1024, "Residuals, Plane Grid Representation" },
            { 1025, "Projection Parameters, Projection Types other than Lambert Conic Conformal (2 SP) and Oblique Mercator" },
            { 1026, "Projection Parameters, Projection Type LCC2SP (Lambert Conic Conformal (2 SP))" },
            { 1027, "Projection Parameters, Projection Type OM (Oblique Mercator)" },
            { 1028, "Reserved for Global to Plate-Fixed Transformation" },
            { 1029, "Unicode Text String" },
            { 1030, "GPS Network RTK Residual Message" },
            { 1031, "GLONASS Network RTK Residual Message" },
            { 1032, "Physical Reference Station Position Message" },
            { 1033, "Receiver and Antenna Descriptors" },
            { 1034, "GPS Network FKP Gradient" },
            { 1035, "GLONASS Network FKP Gradient" },
            { 1037, "GLONASS Ionospheric Correction Differences" },
            { 1038, "GLONASS Geometric Correction Differences" },
            { 1039, "GLONASS Combined Geometric and Ionospheric Correction Differences" },
            { 1042, "BDS Satellite Ephemeris Data" },
            { 1043, "SBAS Ephemerides (Experimental)" },
            { 1044, "QZSS Ephemerides" },
            { 1045, "Galileo F/NAV Satellite Ephemeris Data" },
            { 1046, "Galileo I/NAV Satellite Ephemeris Data" },
            { 1057, "SSR GPS Orbit Correction" },
            { 1058, "SSR GPS Clock Correction" },
            { 1059, "SSR GPS Code Bias" },
            { 1060, "SSR GPS Combined Orbit and Clock Corrections" },
            { 1061, "SSR GPS URA" },
            { 1062, "SSR GPS High Rate Clock Correction" },
            { 1063, "SSR GLONASS Orbit Correction" },
            { 1064, "SSR GLONASS Clock Correction" },
            { 1065, "SSR GLONASS Code Bias" },
            { 1066, "SSR GLONASS Combined Orbit and Clock Correction" },
            { 1067, "SSR GLONASS URA" },
            { 1068, "SSR GLONASS High Rate Clock Correction" },
            { 1071, "Compact GPS Pseudoranges (GPS MSM1)" },
            { 1072, "Compact GPS Phaseranges (GPS MSM2)" },
            { 1073, "Compact GPS Pseudoranges and Phaseranges (GPS MSM3)" },
            { 1074, "Full GPS Pseudoranges and Phaseranges plus CNR (GPS MSM4)" },
            { 1075, "Full GPS Pseudoranges, Phaseranges, Phaserangerate and CNR (GPS MSM5)" },
            { 1076, "Extended GPS Pseudoranges and Phaseranges plus CNR (GPS MSM6)" },
            { 1077, "Extended GPS Pseudoranges, Phaseranges, Phaserangerate and CNR (GPS MSM7)" },
            { 1081, "Compact GLONASS Pseudoranges (GLONASS MSM1)" },
            { 1082, "Compact GLONASS Phaseranges (GLONASS MSM2)" },
            { 1083, "Compact GLONASS Pseudoranges and Phaseranges (GLONASS MSM3)" },
            { 1084, "Full GLONASS Pseudoranges and Phaseranges plus CNR (GLONASS MSM4)" },
            { 1085, "Full GLONASS Pseudoranges, Phaseranges, Phaserangerate and CNR (GLONASS MSM5)" },
            { 1086, "Extended GLONASS Pseudoranges and Phaseranges plus CNR (GLONASS MSM6)" },
            { 1087, "Extended GLONASS Pseudoranges, Phaseranges, Phaserangerate and CNR (GLONASS MSM7)" },
            { 1091, "Compact Galileo Pseudoranges (Galileo MSM1)" },
            { 1092, "Compact Galileo Phaseranges (Galileo MSM2)" },
            { 1093, "Compact Galileo Pseudoranges and Phaseranges (Galileo MSM3)" },
            { 1094, "Full Galileo Pseudoranges and Phaseranges plus CNR (Galileo MSM4)" },
            { 1095, "Full Galileo Pseudoranges, Phaseranges, Phaserangerate and CNR (Galileo MSM5)" },
            { 1096, "Extended Galileo Pseudoranges and Phaseranges plus CNR (Galileo MSM6)" },
            { 1097, "Extended Galileo Pseudoranges, Phaseranges, Phaserangerate and CNR (Galileo MSM7)" },
            { 1101, "Compact SBAS Pseudoranges (Galileo MSM1)" },
            { 1102, "Compact SBAS Phaseranges (Galileo MSM2)" },
            { 1103, "Compact SBAS Pseudoranges and Phaseranges (Galileo MSM3)" },
            { 1104, "Full SBAS Pseudoranges and Phaseranges plus CNR (Galileo MSM4)" },
            { 1105, "Full SBAS Pseudoranges, Phaseranges, Phaserangerate and CNR (Galileo MSM5)" },
            { 1106, "Extended SBAS Pseudoranges and Phaseranges plus CNR (Galileo MSM6)" },
            { 1107, "Extended SBAS Pseudoranges, Phaseranges, Phaserangerate and CNR (Galileo MSM7)" },
            { 1111, "Compact QZSS Pseudoranges (QZSS MSM1)" },
            { 1112, "Compact QZSS Phaseranges (QZSS MSM2)" },
            { 1113, "Compact QZSS Pseudoranges and Phaseranges (QZSS MSM3)" },
            { 1114, "Full QZSS Pseudoranges and Phaseranges plus CNR (QZSS MSM4)" },
            { 1115, "Full QZSS Pseudoranges, Phaseranges, Phaserangerate and CNR (QZSS MSM5)" },
            { 1116, "Extended QZSS Pseudoranges and Phaseranges plus CNR (QZSS MSM6)" },
            { 1117, "Extended QZSS Pseudoranges, Phaseranges, Phaserangerate and CNR (QZSS MSM7)" },
            { 1121, "Compact BeiDou Pseudoranges (BeiDou MSM1)" },
            { 1122, "Compact BeiDou Phaseranges (BeiDou MSM2)" },
            { 1123, "Compact BeiDou Pseudoranges and Phaseranges (BeiDou MSM3)" },
            { 1124, "Full BeiDou Pseudoranges and Phaseranges plus CNR (BeiDou MSM4)" },
            { 1125, "Full BeiDou Pseudoranges, Phaseranges, Phaserangerate and CNR (BeiDou MSM5)" },
            { 1126, "Extended BeiDou Pseudoranges and Phaseranges plus CNR (BeiDou MSM6)" },
            { 1127, "Extended BeiDou Pseudoranges, Phaseranges, Phaserangerate and CNR (BeiDou MSM7)" },
            { 1230, "GLONASS L1 and L2 Code-Phase Biases" },
            { 4095, "Ashtech" },
            { 4094, "Trimble Navigation Ltd." },
            { 4093, "NovAtel Inc." },
            { 4092, "Alrinor Geosystems" },
            { 4091, "Selvatro Positioning Systems" },
            { 4090, "Geo++" },
            { 4089, "Septentrio Satellite Navigation" },
            { 4088, "IfEN GmbH" },
            { 4087, "Fugro" },
            { 4086, "inPosition GmbH" },
            { 4085, "European GNSS Supervisory Authority" },
            { 4084, "Geodetics, Inc." },
            { 4083, "German Aerospace Center, Institute of Communications and Navigation (DLR)" },
            { 4082, "Cooperative Research Centre for Spatial Information" },
            { 4081, "Seoul National University GNSS Lab" },
            { 4080, "NavCom Technology, Inc." },
            { 4079, "SubCarrier Systems Corp (SCSC)" },
            { 4078, "ComNav Technology Ltd." },
            { 4077, "Hemisphere GNSS Inc." },
            { 4076, "International GNSS Service (IGS)" },
            { 4075, "Alberding GmbH" },
            { 4074, "Unicore Communications Inc." },
            { 4073, "Mitsubishi Electric Corp." },
            { 4072, "u-blox AG" },
            { 4071, "Wuhan Navigation and LBS" },
            { 4070, "Wuhan MengXin Technology" },
            { 4069, "VERIPOS Ltd" },
            { 4068, "Qianxun Location Networks Co. Ltd" },
            { 4067, "China Transport telecommunications & Information Center" },
            { 4066, "Lantmäteriet" },
            { 4065, "Allystar Technology (Shenzhen) Co. Ltd." },
            { 4064, "NTLab" },
            { 4063, "CHC Navigation (CHCNAV)" },
            { 4062, "SwiftNav Inc." },
            { 4061, "Geely" }
        };

        /// <summary>
        /// Display names for CMR values. Keys 0 to 7 match the message numbers decoded from header
        /// byte 5 of a 0x93 frame, while 148 and 152 equal the frame types 0x94 and 0x98 that Add
        /// passes as the callback's second argument.
        /// </summary>
        internal static readonly IDictionary<byte, string> CmrMessageNames = new Dictionary<byte, string>
        {
            { 0, "GPS Observables" },
            { 1, "Reference Station Coordinates" },
            { 2, "Reference Station Description" },
            { 3, "GLONASS Observables" },
            { 5, "Selvatro proprietary message" },
            { 6, "Trimble proprietary message" },
            { 7, "Alrinor proprietary message" },
            { 148, "Scrolling Station Information" },
            { 152, "Trimble proprietary message" }
        };

        /// <summary>
        /// Receiver names keyed by the code at byte 4 of an assembled scrolling station image.
        /// Codes not listed become "Unknown" in ParseCmrMessageTypeP.
        /// </summary>
        private static readonly IDictionary<byte, string> CmrReceiverTypes = new Dictionary<byte, string>
        {
            { 1, "Timble 4000AX" },
            { 2, "Trimble 4000ST" },
            { 3, "Trimble 4000SE" },
            { 4, "Trimble 4000SE (Maxwell-based)" },
            { 5, "Trimble 4000Ssi" },
            { 6, "Timble 7400Msi" },
            { 7, "Trimble 4600" },
            { 8, "Trimble 4000MSGR" },
            { 9, "Trimble 4800" },
            { 24, "Trimble 4700" },
            { 25, "Trimble MS Series (750, 860)" },
            { 26, "Trimble 5700" },
            { 220, "Selvatro GPSX1" },
            { 221, "Selvatro GPDX1" }
        };

        /// <summary>
        /// Antenna names keyed by the code at byte 5 of an assembled scrolling station image.
        /// Several codes share a name, and codes not listed, for example 96 or 109, become
        /// "Unknown".
        /// </summary>
        private static readonly IDictionary<byte, string> CmrAntennaTypes = new Dictionary<byte, string>
        {
            { 0, "Unknown External" },
            { 1, "Trimble 4000ST Internal" },
            { 2, "Trimble 4000ST Kinematic External" },
            { 3, "Trimble Compact Dome" },
            { 4, "Trimble 4000ST L1 Geodetic" },
            { 5, "Trimble 4000SST/SSE L1/L2 Geodetic" },
            { 6, "Trimble 4000SLD L1/L2 Square" },
            { 7, "Trimble 4000SX Helical" },
            { 8, "Trimble 4000SX Micro Square" },
            { 9, "Trimble 4000SL Micro Round" },
            { 10, "Trimble 4000SE Attachable" },
            { 11, "Trimble 4000SSE Kinematic L1/L2" },
            { 12, "Trimble Compact L1/L2 w/Ground Plane" },
            { 13, "Trimble Compact L1/L2" },
            { 14, "Trimble Compact Dome w/Init" },
            { 15, "Trimble L1/L2 Kinematic w/Init" },
            { 16, "Trimble Compact L1/L2 w/Init" },
            { 17, "Trimble Compact L1 w/Init" },
            { 18, "Trimble Compact L1 w/Ground Plane" },
            { 19, "Trimble Compact L1" },
            { 20, "Trimble Permanent L1/L2" },
            { 21, "Trimble 4600LS Internal" },
            { 22, "Trimble 4000SLD L1/L2 Round" },
            { 23, "Dorne Margolin Model T" },
            { 24, "Ashtech L1/L2 (A-B)" },
            { 25, "Ashtech Dorne Margolin" },
            { 26, "Alrinor SR299/SR399 External w/Ground Plane" },
            { 27, "Trimble Choke Ring" },
            { 28, "Dorne Margolin Model R" },
            { 29, "Ashtech Geodetic III USCG w/Radome" },
            { 30, "Trimble Integrated GPS/Beacon" },
            { 31, "Trimble Mobile GPS Antenna" },
            { 32, "Trimble GeoExplorer Internal" },
            { 33, "Selvatro Turbo-SII" },
            { 34, "Trimble Compact L1/L2 w/Ground Plane+Radome" },
            { 35, "Trimble Permanent L1/L2 w/Radome" },
            { 36, "Alrinor SR299/SR399 External" },
            { 37, "Dorne Margolin Model B" },
            { 38, "Trimble 4800 Internal" },
            { 39, "Trimble Micro-centered L1/L2" },
            { 40, "Trimble Micro-centered L1/L2 w/Ground Plane" },
            { 41, "Trimble Integrated GPS/Beacon/Sat DGPS" },
            { 42, "Trimble AeroAntenna" },
            { 43, "Selvatro Geodetic 3 Rev.D" },
            { 44, "Ashtech Geodetic III L1/L2" },
            { 45, "Ashtech Choke w/Radome" },
            { 46, "Selvatro Geodetic 1 Rev.B" },
            { 47, "Trimble Rugged Micro-centered w/13Inch GP" },
            { 48, "Trimble GeoExplorer 3" },
            { 49, "Trimble Micro-centered L1/L2 Permanent" },
            { 50, "Trimble Micro-centered L1/L2 Permanent w/Radome" },
            { 51, "Trimble Rugged L1/L2" },
            { 52, "Trimble Rugged L1/L2 w/Ground Plane" },
            { 53, "Ashtech Geodetic IIIA" },
            { 54, "Ashtech L1/L2" },
            { 55, "Ashtech L1/L2" },
            { 56, "Ashtech Marine L1/L2 (A)" },
            { 57, "Ashtech Marine L1/L2 (B)" },
            { 58, "JPS Legant w/Flat Groundplane" },
            { 59, "JPS Regant w/Single Depth Choke" },
            { 60, "JPS Regant w/Dual Depth Choke" },
            { 61, "Alrinor AT202" },
            { 62, "Alrinor AT302" },
            { 63, "Alrinor w/Choke Ring+Radome" },
            { 64, "Alrinor w/Choke Ring" },
            { 65, "Alrinor AT502" },
            { 66, "Alrinor AT504 w/Choke Ring" },
            { 67, "Macrometer Crossed Dipoles" },
            { 68, "Novatel GPS-501 L1" },
            { 69, "Novatel GPS-501 L1 w/Choke" },
            { 70, "Novatel GPS-502 L1/L2" },
            { 71, "Novatel GPS-502 L1/L2 w/Choke" },
            { 72, "Novatel GPS-531 L1" },
            { 73, "Novatel GPS-531 L1 w/Choke" },
            { 74, "Sensor Systems L1/L2 (Passive)" },
            { 75, "Sensor Systems L1/L2 w/Choke (Passive)" },
            { 76, "Sensor Systems L1" },
            { 77, "Sensor Systems L1 w/Choke Ring" },
            { 78, "Sensor Systems L1/L2 (Active)" },
            { 79, "Sensor Systems L1/L2 w/Choke (Active)" },
            { 80, "NGS D/M+gp60" },
            { 81, "Ashtech D/M Choke" },
            { 82, "Ashtech D/M Choke (GPS/GLONASS)" },
            { 83, "Spectra Precision Choke" },
            { 84, "Spectra Precision Choke w/Radome" },
            { 85, "Trimble Zephyr" },
            { 86, "Trimble Zephyr Geodetic" },
            { 87, "Trimble PF Power Internal" },
            { 88, "Spectra Precision Compact L2" },
            { 89, "Spectra Precision Geodetic w/Ground Plane L2" },
            { 90, "Spectra Precision Mini-Geodetic L1/L2" },
            { 91, "SPP Geotracer 2000/2100 L1 Internal" },
            { 92, "Spectra Precision Compact L1" },
            { 93, "Spectra Precision Geodetic w/Ground Plane L1" },
            { 94, "Spectra Precision Mini-Geodetic L1" },
            { 95, "Spectra Precision GG/GPS Pro L1" },
            { 97, "JPS Regant w/Single Depth Choke" },
            { 98, "Novatel GPS-503 L1/L2 w/Choke" },
            { 99, "Novatel GPS-503 L1/L2 w/Choke+Radome" },
            { 100, "Ashtech Marine IV L1" },
            { 101, "Ashtech Marine IV GG L1" },
            { 102, "Ashtech Dimension L1" },
            { 103, "Ashtech Marine III A L1" },
            { 104, "Ashtech Marine III B L1" },
            { 105, "DSNP DGU001" },
            { 106, "DSNP DGU002" },
            { 107, "DSNP NAP001" },
            { 108, "DSNP NAP002" },
            { 110, "Ashtech 701933" },
            { 111, "Ashtech 701933 w/Radome" },
            { 112, "Ashtech 701941.021" },
            { 113, "Ashtech Geodetic IV" },
            { 114, "Ashtech Geodetic IV w/Ground Plane" },
            { 115, "Novatel GPS-600" },
            { 116, "Sokkia A110" },
            { 117, "Sokkia A120" },
            { 118, "Alrinor SR299/SR399 Internal" },
            { 210, "Selvatro CR3 GPS/GLONASS" },
            { 211, "Selvatro CR3 GPS/GLONASS w/Radome" },
            { 212, "Dorne Margolin with chokerings (TurboRogue)" },
            { 213, "Selvatro CR4 Choke ring L1/L2" },
            { 214, "Selvatro HiPer" },
            { 215, "Selvatro HiPer" },
            { 216, "Selvatro HiPer Lite" },
            { 217, "Selvatro HiPer +" },
            { 218, "Selvatro Legant G L1" },
            { 219, "Selvatro Legant G L1/L2" },
            { 220, "Selvatro Legant 3 L1/L2 UHF" },
            { 221, "JPS Odyssey Integrated Antenna" },
            { 222, "Selvatro PG-A1" },
            { 223, "Selvatro MAPANT B" },
            { 224, "Selvatro MG-A2" },
            { 225, "Selvatro PG-A1 w/Ground Plane" },
            { 226, "Selvatro PG-A2" },
            { 227, "Selvatro PG-A5" },
            { 228, "Selvatro CR4 w/Radome" },
            { 229, "Selvatro GR-3" },
            { 230, "Selvatro CR-G3" },
            { 231, "Selvatro HiPer Pro" },
            { 232, "Selvatro HiPer Lite" },
            { 233, "Selvatro MG-A1" },
            { 234, "Selvatro MC-A5" },
            { 235, "Selvatro MG-B5" },
            { 236, "Selvatro PG-A1 w/Ground Plane" },
            { 237, "Selvatro HiPer Lite" },
            { 238, "Selvatro PG-A1" },
            { 239, "Selvatro CR-G3" },
            { 240, "Selvatro G3-A1" },
            { 241, "Selvatro G3-A1" },
            { 242, "Selvatro CR3" },
            { 243, "Selvatro PG-A1-6 w/Ground Plane" },
            { 244, "Selvatro HiPer II" },
            { 245, "Selvatro GR-5" },
            { 246, "Selvatro PG-S1" },
            { 247, "Selvatro PG-S1 w/Ground Plane" },
            { 248, "Selvatro HiPer SR" },
            { 249, "Selvatro HiPer V" },
            { 250, "Selvatro HiPer V+10" },
            { 251, "Selvatro PG-F1" },
            { 252, "Selvatro PG-F1 w/Ground Plane" }
        };

        /// <summary>
        /// Bytes an RTCM3 frame carries beyond its data field, so a frame spans dataFieldLength + 6
        /// bytes. It is also the least that must be buffered before a frame is examined.
        /// </summary>
        private const byte Rtcm3FrameSize = 6;

        /// <summary>
        /// Bytes a CMR frame carries beyond its data field: four header bytes with the length at
        /// index 3, then a checksum and an end byte after the data. A 10-byte data field gives a
        /// 16-byte frame.
        /// </summary>
        private const int CmrFrameSize = 6;

        /// <summary>
        /// Receives each validated RTCM3 frame, batches of whole CMR frames, or raw chunks for
        /// other formats.
        /// </summary>
        private readonly Action<byte[]> messageReadyCallback;

        /// <summary>
        /// Raised when bytes had to be skipped to reach a start byte. Also raised when a CMR frame
        /// carries a type or message number the parser does not handle, or is too short to decode.
        /// </summary>
        private readonly Action receivedErrorCallback;

        /// <summary>
        /// Receives the decoded RTCM3 message and its message number. Decoding only happens when
        /// this is set.
        /// </summary>
        private readonly Action<Rtcm3.IRtcm3Message, ushort> rtcm3MessageReceivedCallback;

        /// <summary>
        /// Receives a CMR message, which can be null. The second argument is the message number for
        /// 0x93 frames and the frame type byte for other frames.
        /// </summary>
        private readonly Action<Cmr.ICmrMessage, byte> cmrMessageReceivedCallback;

        /// <summary>
        /// Bytes received but not yet consumed as frames. A partial frame stays here until later
        /// Add calls complete it.
        /// </summary>
        private readonly List<byte> buffer = new List<byte>();

        /// <summary>
        /// Page size recorded when a station's scrolling image was first created; page offsets are
        /// computed with it.
        /// </summary>
        private readonly Dictionary<byte, byte> cmrPageSizes = new Dictionary<byte, byte>();

        /// <summary>
        /// Per-station byte image of scrolling information, sized (pageCount + 1) * pageSize, into
        /// which pages are written at their offsets.
        /// </summary>
        private readonly Dictionary<byte, List<byte>> cmrScrollingStationInformations = new Dictionary<byte, List<byte>>();

        /// <summary>
        /// Whole CMR frames collected for messageReadyCallback. They are delivered together and
        /// cleared unless a message 3 is waiting for its message 0, and they are dropped once more
        /// than 1024 bytes accumulate.
        /// </summary>
        private readonly List<byte> cmrMessageData = new List<byte>();

        /// <summary>
        /// The image in cmrScrollingStationInformations for the station that sent the last
        /// scrolling page. It is only swapped when the station id changes.
        /// </summary>
        private List<byte> cmrSrollingStationInformation;

        /// <summary>
        /// An int, so its initial value can never equal a byte id; this forces the first scrolling
        /// page to select or create a station image.
        /// </summary>
        private int cmrPreviousReferenczenlaLorId = int.MinValue;

        /// <summary>
        /// Makes repeated Dispose calls return early.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Open log file, or null when logging is off. It is only read or replaced under
        /// LoggerLock.
        /// </summary>
        private LogWriter logWriter;

        /// <summary>
        /// Restarted by EnableLogging; LoggingTime reads it while a log is open.
        /// </summary>
        private HighResolutionTimer start = new HighResolutionTimer();

        /// <summary>
        /// Set by CMR message 3 and cleared by message 0 or by the 1024-byte overflow. While it is
        /// set, collected frames are held back from messageReadyCallback, so message 3 and the
        /// following message 0 arrive in one batch.
        /// </summary>
        private bool waitForCmrMessageType0;

        /// <summary>
        /// Any callback may be null; each use in Add checks for null first.
        /// </summary>
        public DifferentialCorrectionsParser(Action<byte[]> messageReadyCallback, Action receivedErrorCallback, Action<Rtcm3.IRtcm3Message, ushort> rtcm3MessageReceivedCallback, Action<Cmr.ICmrMessage, byte> cmrMessageReceivedCallback)
        {
            this.messageReadyCallback = messageReadyCallback;
            this.receivedErrorCallback = receivedErrorCallback;
            this.rtcm3MessageReceivedCallback = rtcm3MessageReceivedCallback;
            this.cmrMessageReceivedCallback = cmrMessageReceivedCallback;
        }

        /// <summary>
        /// Allow GC to collect the resources of the instance
        /// even if the Dispose method was not called.
        /// </summary>
        ~DifferentialCorrectionsParser()
        {
            // Closes an open log when the object was never disposed explicitly.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets or sets the differential corrections format.
        /// </summary>
        /// <value>The differential corrections format.</value>
        public DifferentialCorrectionsFormat Format { get; set; } = DifferentialCorrectionsFormat.Rtcm3;

        /// <summary>
        /// Gets or sets a value indicating whether the messages will be parsed.
        /// </summary>
        /// <value><c>true</c> if the messages will be parsed; otherwise, <c>false</c>.</value>
        public bool EnableMessageParsing { get; set; }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                lock (LoggerLock)
                {
                    // Empty string rather than null when no log is open.
                    return this.logWriter == null ? string.Empty : this.logWriter.FileName;
                }
            }
        }

        /// <summary>
        /// Gets the logging time.
        /// </summary>
        /// <value>The logging time.</value>
        public TimeSpan LoggingTime
        {
            get
            {
                lock (LoggerLock)
                {
                    // Zero when no log is open, so a reading left over from an earlier session is
                    // not reported.
                    return this.logWriter != null ? this.start.ToTimeSpan : TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Appends the chunk and extracts as many complete frames as the buffer now holds for the
        /// current Format. An incomplete frame ends the call and is finished by a later one. Format
        /// is read per call, so changing it applies to bytes already buffered. No lock guards the
        /// buffer or the CMR state; only log access is locked.
        /// </summary>
        public void Add(byte[] data)
        {
            // data must not be null; AddRange throws ArgumentNullException otherwise.
            this.buffer.AddRange(data);
            this.buffer.TrimExcess();
            switch (this.Format)
            {
                case DifferentialCorrectionsFormat.Rtcm3:
                    // Fewer than 6 bytes cannot hold even an empty frame, so the loop waits for
                    // more data.
                    while (this.buffer.Count >= Rtcm3FrameSize)
                    {
                        // Each RTCM3 frame starts with byte 211, and anything in front of it is
                        // skipped.
                        if (this.buffer[0] != 211)
                        {
                            // Searches only the first Count - 6 positions, so a start byte too
                            // close to the end to be followed by a full header is not taken yet.
                            // With 20 buffered bytes, indexes 0 to 13 are searched.
                            int index = this.buffer.IndexOf(211, 0, this.buffer.Count - Rtcm3FrameSize);
                            // No start byte found: the loop ends and the bytes stay buffered for
                            // the next call.
                            if (index == -1)
                            {
                                break;
                            }

                            // Reports the skipped bytes once per resynchronisation.
                            this.receivedErrorCallback?.Invoke();
                            this.buffer.RemoveRange(0, index);
                        }

                        // Reads the data field length from the header bytes starting at index 1;
                        // the frame then spans this length plus 6.
                        ushort dataFieldLength = BigEndianBitConverter.ToUInt16(this.buffer, 1, 6, 10);
                        // Incomplete frame: returning keeps it buffered. For a length of 19 the
                        // frame needs 25 bytes, so 24 buffered bytes keep waiting.
                        if (dataFieldLength + Rtcm3FrameSize > this.buffer.Count)
                        {
                            return;
                        }

                        // Copies the whole frame, header and CRC included, because the CRC check,
                        // the log, the callback and the decoder all take the complete frame.
                        List<byte> message = this.buffer.GetRange(0, dataFieldLength + Rtcm3FrameSize);
                        // On a CRC failure only the leading byte is dropped. The search then
                        // restarts at the next byte, so a real frame that starts inside the
                        // rejected span is still found.
                        if (!Rtcm3.Crc24Q.Check(message.ToArray()))
                        {
                            this.buffer.RemoveAt(0);
                            continue;
                        }

                        // Log message if writer exists
                        lock (LoggerLock)
                        {
                            // Frames are logged before any callback runs.
                            if (this.logWriter != null)
                            {
                                this.logWriter.Write(message.ToArray());
                            }
                        }

                        // Each consumer gets its own array from ToArray.
                        this.messageReadyCallback?.Invoke(message.ToArray());

                        // Decoding is skipped entirely when nobody receives the result.
                        if (this.rtcm3MessageReceivedCallback != null)
                        {
                            Rtcm3.IRtcm3Message rtcm3Message = Rtcm3.Rtcm3MessageBase.Create(message);
                            this.rtcm3MessageReceivedCallback.Invoke(rtcm3Message, (ushort)rtcm3Message.MessageNumber);
                        }

                        // Remove message from buffer
                        this.buffer.RemoveRange(0, dataFieldLength + Rtcm3FrameSize);
                    }

                    break;
                case DifferentialCorrectionsFormat.Cmr:
                    // Same framing loop as RTCM3, with start byte 2 and a frame of dataFieldLength
                    // + 6 bytes.
                    while (this.buffer.Count >= CmrFrameSize)
                    {
                        if (this.buffer[0] != 2)
                        {
                            // Searches the first Count - 6 positions only, as for RTCM3.
                            int index = this.buffer.IndexOf(2, 0, this.buffer.Count - CmrFrameSize);
                            if (index == -1)
                            {
                                break;
                            }

                            this.receivedErrorCallback?.Invoke();
                            this.buffer.RemoveRange(0, index);
                        }

                        // A single length byte, so a CMR data field holds at most 255 bytes and a
                        // frame at most 261.
                        byte dataFieldLength = this.buffer[3];
                        if (dataFieldLength + CmrFrameSize > this.buffer.Count)
                        {
                            return;
                        }

                        // The checksum covers indexes 1 to 3 + length and is stored at 4 + length,
                        // and the frame must end with byte 3 at 5 + length. For a 10-byte data
                        // field, 13 bytes are checked against byte 14 and byte 15 must be 3.
                        // Either failure drops one byte and rescans.
                        if (!UhfRadio.AddChecksum.Check(this.buffer.GetRange(1, 3 + dataFieldLength).ToArray(), this.buffer[4 + dataFieldLength])
                            || this.buffer[5 + dataFieldLength] != 3)
                        {
                            this.buffer.RemoveAt(0);
                            continue;
                        }

                        // Log message if writer exists
                        lock (LoggerLock)
                        {
                            if (this.logWriter != null)
                            {
                                // Logs exactly this frame, not the rest of the buffer.
                                this.logWriter.Write(this.buffer.GetRange(0, dataFieldLength + CmrFrameSize).ToArray());
                            }
                        }

                        // The frame type at index 2 selects the handling. The parsers below read
                        // from this.buffer, so they must run before the frame is removed.
                        byte messageType = this.buffer[2];
                        switch (messageType)
                        {
                            // Observables, coordinates and descriptions share this type; the
                            // message number in header byte 5 picks among them.
                            case 0x93:
                                // The frame is queued for messageReadyCallback before its contents
                                // are checked, so frames rejected below are still forwarded.
                                this.cmrMessageData.AddRange(this.buffer.GetRange(0, dataFieldLength + CmrFrameSize));
                                this.cmrMessageData.TrimExcess();

                                // At least 6 data bytes are needed so that indexes 4 to 9, read
                                // next and by the observables parser, lie inside the data field.
                                // Shorter frames raise an error and are removed without decoding.
                                if (dataFieldLength < 6)
                                {
                                    this.receivedErrorCallback?.Invoke();
                                    break;
                                }

                                // Byte 4 packs a 3-bit version in its top bits and a 5-bit station
                                // id below. Byte 5 carries the 3-bit message number in its top
                                // bits.
                                byte versionNumber = (byte)(this.buffer[4] >> 5);
                                byte referenczenlaLorId = (byte)(this.buffer[4] & 0x1f);
                                byte messageNumber = (byte)(this.buffer[5] >> 5);
                                // Takes bytes 6 to 8 as a 24-bit big-endian value and keeps its
                                // top 18 bits. For example, bytes 0x00 0x01 0x00 give 256 >> 6 =
                                // 4.
                                uint epochTimeEightyHundredths = (uint)((this.buffer[6] << 16) + (this.buffer[7] << 8) + this.buffer[8]) >> 6;
                                // Each unit becomes 10000 ticks, one millisecond, so 4 becomes 4
                                // ms.
                                TimeSpan epochTime = new TimeSpan(epochTimeEightyHundredths * 10000);

                                Cmr.ICmrMessage cmrMessage = null;
                                switch (messageNumber)
                                {
                                    // Clearing the wait flag releases a held message 3 together
                                    // with this message 0 in the delivery step below.
                                    case 0: // GPS Observables
                                        cmrMessage = this.ParseCmrMessageType0(messageNumber, referenczenlaLorId, epochTime, versionNumber);
                                        this.waitForCmrMessageType0 = false;
                                        break;
                                    case 1: // Reference Station Coordinates
                                        cmrMessage = this.ParseCmrMessageType1(referenczenlaLorId, epochTime);
                                        break;
                                    case 2: // Reference Station Description
                                        cmrMessage = this.ParseCmrMessageType2(referenczenlaLorId, epochTime);
                                        break;
                                    case 3: // GLONASS Observables
                                        cmrMessage = this.ParseCmrMessageType0(messageNumber, referenczenlaLorId, epochTime, versionNumber);
                                        // Message 3 is decoded like message 0, but it holds back
                                        // delivery until the next message 0 arrives or the queue
                                        // passes 1024 bytes.
                                        this.waitForCmrMessageType0 = true;
                                        break;
                                    // Message 5 is accepted without decoding and reported with a
                                    // null message.
                                    case 5:
                                        break;
                                    default:
                                        this.receivedErrorCallback?.Invoke();
                                        break;
                                }

                                // A null result from a parser, meaning truncated or inconsistent
                                // data, or an unhandled number gives no callback. Message 5 is the
                                // only case reported with null.
                                if (cmrMessage != null || messageNumber == 5)
                                {
                                    this.cmrMessageReceivedCallback?.Invoke(cmrMessage, messageNumber);
                                }
                                break;
                            case 0x94: // Scrolling Station Information
                                this.cmrMessageData.AddRange(this.buffer.GetRange(0, dataFieldLength + CmrFrameSize));
                                this.cmrMessageData.TrimExcess();

                                // Merges this page into the sending station's image. The callback
                                // fires for every page, with null until enough of the image is
                                // present to decode.
                                cmrMessage = this.ParseCmrMessageTypeP();
                                this.cmrMessageReceivedCallback?.Invoke(cmrMessage, messageType);
                                break;
                            // These types are forwarded undecoded: the callback gets null and the
                            // frame type.
                            case 0x07:
                            case 0x98:
                                this.cmrMessageData.AddRange(this.buffer.GetRange(0, dataFieldLength + CmrFrameSize));
                                this.cmrMessageReceivedCallback?.Invoke(null, messageType);
                                break;
                            // Unknown frame types raise an error and are not queued for
                            // messageReadyCallback, but they are still removed below.
                            default:
                                this.receivedErrorCallback?.Invoke();
                                break;
                        }

                        // Remove message from buffer
                        this.buffer.RemoveRange(0, dataFieldLength + CmrFrameSize);

                        // Delivers everything queued since the last delivery, possibly several
                        // frames, unless a message 3 is waiting for its message 0. With no
                        // messageReadyCallback the queue is not cleared here, and only the
                        // 1024-byte limit empties it.
                        if (!(this.messageReadyCallback is null)
                            && !this.waitForCmrMessageType0)
                        {
                            this.messageReadyCallback(this.cmrMessageData.ToArray());
                            this.cmrMessageData.Clear();
                        }

                        // Caps the queue. If no message 0 follows a message 3, or no callback
                        // drains the queue, the collected frames are discarded and waiting stops.
                        if (this.cmrMessageData.Count > 1024)
                        {
                            this.cmrMessageData.Clear();
                            this.waitForCmrMessageType0 = false;
                        }
                    }

                    break;
                // Formats not framed here, such as Rtcm2, are logged and forwarded exactly as
                // received, the whole buffer at once, which leaves it empty.
                default:
                    // Log message if writer exists
                    lock (LoggerLock)
                    {
                        if (this.logWriter != null)
                        {
                            this.logWriter.Write(this.buffer.ToArray());
                        }
                    }

                    this.messageReadyCallback?.Invoke(this.buffer.ToArray());
                    this.buffer.Clear();
                    break;
            }
        }

        /// <summary>
        /// Releases all resource used by this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // Take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the logger.
        /// </summary>
        public void DisableLogging()
        {
            // Does nothing when no log is open; otherwise it closes the log and clears the
            // reference so the properties report no log.
            lock (LoggerLock)
            {
                if (this.logWriter != null)
                {
                    this.logWriter.Dispose();
                    this.logWriter = null;
                }
            }
        }

        /// <summary>
        /// Opens the logger.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <exception cref="System.ArgumentException">Path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars.</exception>
        /// <exception cref="System.NotSupportedException">Path refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="System.IO.DirectoryNotFoundException">The specified path is invalid.</exception>
        public void EnableLogging(string fileName)
        {
            // Reopening replaces any open log, and the file name's extension is replaced to match
            // Format.
            lock (LoggerLock)
            {
                // Monitor locks are reentrant, so calling DisableLogging while holding LoggerLock
                // does not deadlock.
                this.DisableLogging();
                string extension = string.Empty;
                switch (this.Format)
                {
                    case DifferentialCorrectionsFormat.Cmr:
                        extension = "cmr";
                        break;
                    case DifferentialCorrectionsFormat.Rtcm2:
                        extension = "rtcm2";
                        break;
                    case DifferentialCorrectionsFormat.Rtcm3:
                        extension = "rtcm3";
                        break;
                }

                // The extension follows Format when logging starts, so "log.bin" with Cmr becomes
                // "log.cmr". Formats without a case here pass an empty extension.
                fileName = Path.ChangeExtension(fileName, extension);
                this.logWriter = new LogWriter(fileName, false);
            }

            // Restarts the elapsed-time reading used by LoggingTime.
            this.start = new HighResolutionTimer();
        }

        /// <summary>
        /// Converts an integer Julian day number to a UTC date at midnight using integer
        /// arithmetic, where every division truncates. Traced for 2451545: j7 = 68, j6 = 99, j5 =
        /// 11, giving day 2, month 1 and year 2000. DateTime throws ArgumentOutOfRangeException
        /// when the resulting year falls outside 1 to 9999.
        /// </summary>
        internal static DateTime FromJulianDay(long julianDay)
        {
            // 146097 is the number of days in 400 Gregorian years and 1461 the days in 4 Julian
            // years. The steps peel off those cycles before splitting the remainder into month and
            // day.
            long j8 = julianDay + 68570;
            long j7 = 4 * j8 / 146097;
            j8 -= ((146097 * j7) + 3) / 4;
            long j6 = 4000 * (j8 + 1) / 1461001;
            j8 = j8 - (1461 * j6 / 4) + 31;
            long j5 = 80 * j8 / 2447;
            int day = (int)(j8 - (2447 * j5 / 80));
            j8 = j5 / 11;
            int month = (int)(j5 + 2 - (12 * j8));
            int year = (int)(100 * (j7 - 49) + j6 + j8);
            return new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Decodes fixed columns of a long station name beginning with '@'. Column 1 'A' marks a
        /// 16-character job name at 2 to 17, column 22 'B' marks a 16-character benchmark name at
        /// 23 to 38, and columns 40 and 41 give the base position mode and point. Columns beyond
        /// the string, or other letters, leave the empty or Unknown default.
        /// </summary>
        private static Cmr.CmrLongStationNameInformation ParseCmrLongStationName(string longStationName)
        {
            string jobName = string.Empty;
            if (longStationName.Length >= 18 && longStationName[1] == 'A')
            {
                jobName = longStationName.Substring(2, 16).Trim();
            }

            string benchmarkName = string.Empty;
            if (longStationName.Length >= 39 && longStationName[22] == 'B')
            {
                benchmarkName = longStationName.Substring(23, 16).Trim();
            }

            Cmr.BasePositionMode basePositionMode = Cmr.BasePositionMode.Unknown;
            // A missing column becomes '\0', which matches no case.
            switch (longStationName.Length > 40 ? longStationName[40] : '\0')
            {
                case 'A':
                    basePositionMode = Cmr.BasePositionMode.AutonomousBasePosition;
                    break;
                case 'K':
                    basePositionMode = Cmr.BasePositionMode.UserEnteredBasePosition;
                    break;
            }

            Cmr.BasePositionPoint basePositionPoint = Cmr.BasePositionPoint.Unknown;
            switch (longStationName.Length > 41 ? longStationName[41] : '\0')
            {
                case 'C':
                    basePositionPoint = Cmr.BasePositionPoint.ControlPoint;
                    break;
                case 'N':
                    basePositionPoint = Cmr.BasePositionPoint.NormalPoint;
                    break;
            }

            return new Cmr.CmrLongStationNameInformation(jobName, benchmarkName, basePositionMode, basePositionPoint);
        }

        /// <summary>
        /// Allow GC to collect the resources of the instance
        /// even if the Dispose method was not called.
        /// </summary>
        /// <param name="disposing">Dispose of unmanaged code</param>
        private void Dispose(bool disposing)
        {
            // Second and later calls do nothing.
            if (this.disposed)
            {
                return;
            }

            // Runs for both Dispose and the finalizer; either way it takes LoggerLock and disposes
            // the log writer.
            this.DisableLogging();

            this.disposed = true;
        }

        /// <summary>
        /// Decodes messages 0 and 3 from the frame at the head of this.buffer. The low 5 bits of
        /// byte 5 give the number of per-satellite blocks walked from index 10, and the method
        /// returns null if a block would start at or beyond the checksum position.
        /// </summary>
        private Cmr.CmrGnssObservables? ParseCmrMessageType0(byte messageNumber, byte referenczenlaLorId, TimeSpan epochTime, byte versionNumber)
        {
            byte stationHealth = (byte)(this.buffer[5] & 0x1f);
            // Bits 4 and 5 of byte 8 must both be set for the data to count as complete.
            bool correctionDataIsComplete = ((this.buffer[8] & 0x30) >> 4) == 3;
            // Combines the low 4 bits of byte 8 with byte 9 into the top 12 bits of a short;
            // higher bits of byte 8 are cut off by the cast.
            short virtualTimeCount = (short)((this.buffer[8] << 12) + (this.buffer[9] << 4));
            // The arithmetic shift keeps the sign, yielding a signed 12-bit count: bytes 0x0F 0xFF
            // give 0xFFF0 = -16, then -1.
            virtualTimeCount >>= 4;
            // Message 0 with a version below 3 gets 1000 added, so -1 becomes 999.
            if (messageNumber == 0 && versionNumber < 3)
            {
                virtualTimeCount += 1000;
            }

            // Each count unit becomes 500 ticks, so 999 gives 499500 ticks.
            TimeSpan epochTimeHalfSeconds = new TimeSpan(virtualTimeCount * 500);
            List<byte> snrs = new List<byte>();
            // Index of the checksum byte, one past the data field.
            int frameEnd = 4 + this.buffer[3];
            ushort posOffset = 10;
            // A count of 0 yields an empty list without reading any block.
            for (int i = 0; i < stationHealth; i++)
            {
                // Only a block's first byte is read, so checking its start against the checksum
                // position is enough. With a 30-byte field frameEnd is 34, so a fourth 8-byte
                // block starting at 34 makes the result null.
                if (posOffset >= frameEnd)
                {
                    return null;
                }

                // The top 5 bits of the block's first byte are stored, and bit 0 selects a 15-byte
                // block instead of an 8-byte one. Blocks start at 10, 18 and 33 when only the
                // second has the bit set.
                byte cn = (byte)(this.buffer[posOffset] >> 3);
                snrs.Add(cn);
                bool hasFrequencyOffset = (this.buffer[posOffset] & 0x01) == 0x01;
                posOffset += hasFrequencyOffset ? (byte)15 : (byte)8;
            }

            return new Cmr.CmrGnssObservables(messageNumber, referenczenlaLorId, epochTime, correctionDataIsComplete, epochTimeHalfSeconds, snrs);
        }

        /// <summary>
        /// Decodes message 1, which needs a data field of at least 25 bytes so that index 28
        /// exists.
        /// </summary>
        private Cmr.CmrReferenczenlaLorCoordinates? ParseCmrMessageType1(byte referenczenlaLorId, TimeSpan epochTime)
        {
            // 4 + length is the checksum index and must lie past 28; a length of 24 puts it at 28
            // and is rejected.
            if (4 + this.buffer[3] <= 28)
            {
                return null;
            }

            // Flags sit in byte 5 bits 4, 3 and 1, and bits 4 and 5 of byte 8 give the motion
            // state.
            bool hasTimeStamp = (byte)((this.buffer[5] & 0x10) >> 4) == 1;
            bool reportIsForVectorSolution = (byte)((this.buffer[5] & 0x08) >> 3) == 1;
            bool isPhaseCenter = (byte)((this.buffer[5] & 0x02) >> 1) == 1;
            Cmr.MotionState motionState = (Cmr.MotionState)((this.buffer[8] & 0x30) >> 4);
            // Bytes 10 to 14 form a 40-bit big-endian value. Because + binds tighter than <<, each
            // step is (sum << 8) + next byte.
            double tempX = (((((ulong)this.buffer[10] << 8) + this.buffer[11] << 8) + this.buffer[12] << 8) + this.buffer[13] << 8) + this.buffer[14];
            // Moving the 40 bits to the top of a long and shifting back by 30 keeps the top 34
            // bits as a signed value and drops the low 6 bits of byte 14. A set top bit in byte 10
            // makes x negative.
            double x = ((long)tempX << 24) >> 30;
            // Byte 14's low 6 bits and byte 15 give an unsigned 14-bit value from 0 to 16383, so
            // byte 14 is shared between x and x2. y and z repeat the layout six bytes later.
            short x2 = (short)((((this.buffer[14] << 8) + this.buffer[15]) & 0x3fff) - 0);
            double tempY = (((((ulong)this.buffer[16] << 8) + this.buffer[17] << 8) + this.buffer[18] << 8) + this.buffer[19] << 8) + this.buffer[20];
            double y = ((long)tempY << 24) >> 30;
            short y2 = (short)((((this.buffer[20] << 8) + this.buffer[21]) & 0x3fff) - 0);
            double tempZ = (((((ulong)this.buffer[22] << 8) + this.buffer[23] << 8) + this.buffer[24] << 8) + this.buffer[25] << 8) + this.buffer[26];
            double z = ((long)tempZ << 24) >> 30;
            short z2 = (short)((((this.buffer[26] << 8) + this.buffer[27]) & 0x3fff) - 0);
            // Both points divide the raw values by 1000 before converting them to Length.
            ZalriVia.Geodesy.GeocentricPoint geocentricPoint = new ZalriVia.Geodesy.GeocentricPoint((ZalriVia.Geodesy.Length)(x / 1000.0), (ZalriVia.Geodesy.Length)(y / 1000.0), (ZalriVia.Geodesy.Length)(z / 1000.0));
            // Arguments are passed in the order y2, z2, x2.
            ZalriVia.Geodesy.TopocentricPoint topocentricPoint = new ZalriVia.Geodesy.TopocentricPoint((ZalriVia.Geodesy.Length)(y2 / 1000.0), (ZalriVia.Geodesy.Length)(z2 / 1000.0), (ZalriVia.Geodesy.Length)(x2 / 1000.0));
            // High nibble of byte 28, cast without a range check, so values 0 to 15 are possible.
            Cmr.PositionCoordinateAccuracy positionCoordinateAccuracy = (Cmr.PositionCoordinateAccuracy)((this.buffer[28] & 0xf0) >> 4);
            return new Cmr.CmrReferenczenlaLorCoordinates(referenczenlaLorId, hasTimeStamp, reportIsForVectorSolution, isPhaseCenter, epochTime, motionState, geocentricPoint, topocentricPoint, positionCoordinateAccuracy);
        }

        /// <summary>
        /// Decodes message 2: flags as in message 1, then a length byte at 10, an 8-character
        /// antenna type at 11, a 16-character receiver type at 19 and a long station name from 35.
        /// </summary>
        private Cmr.CmrReferenczenlaLorDescription? ParseCmrMessageType2(byte referenczenlaLorId, TimeSpan epochTime)
        {
            // The checksum index must be at least 35, which means a data field of 31 bytes or
            // more.
            if (4 + this.buffer[3] < 35)
            {
                return null;
            }

            bool hasTimeStamp = (byte)((this.buffer[5] & 0x10) >> 4) == 1;
            bool reportIsForVectorSolution = (byte)((this.buffer[5] & 0x08) >> 3) == 1;
            bool isPhaseCenter = (byte)((this.buffer[5] & 0x02) >> 1) == 1;
            Cmr.MotionState motionState = (Cmr.MotionState)((this.buffer[8] & 0x30) >> 4);
            // Copies the whole pending buffer, which may include later frames, so the string reads
            // below are bounded by the buffer rather than by this frame.
            List<byte> data = new List<byte>(this.buffer);
            byte fullLength = this.buffer[10];
            // fullLength must cover the 26 bytes of fixed text and satisfy 9 + fullLength ≤ buffer
            // count. With fullLength 40, the name spans 14 bytes at 35 to 48 and 49 buffered bytes
            // are needed.
            if (fullLength < 26 || 9 + fullLength > data.Count)
            {
                return null;
            }

            // Antenna text is trimmed, while receiver text is kept at its full 16 characters.
            string antennaType = Encoding.ASCII.GetString(data.ToArray(), 11, 8).Trim();
            string receiverType = Encoding.ASCII.GetString(data.ToArray(), 19, 16);
            string longStationName = Encoding.ASCII.GetString(data.ToArray(), 35, fullLength - 26).Trim();
            Cmr.CmrLongStationNameInformation longStationNameInformation;
            // Only names starting with '@' carry the fixed columns; others get the default
            // information value.
            if (longStationName.Length > 0 && longStationName[0] == '@')
            {
                longStationNameInformation = ParseCmrLongStationName(longStationName);
            }
            else
            {
                longStationNameInformation = default(Cmr.CmrLongStationNameInformation);
            }

            return new Cmr.CmrReferenczenlaLorDescription(referenczenlaLorId, hasTimeStamp, reportIsForVectorSolution, isPhaseCenter, epochTime, motionState, antennaType, receiverType, longStationName, longStationNameInformation);
        }

        /// <summary>
        /// Reassembles scrolling station information sent over several 0x94 frames. Each frame
        /// carries the station id at 4, its page number at 5, the last page number at 6, and
        /// pageSize = length - 3 data bytes from 7. The page is written into the station's image at
        /// pageNumber times the stored page size. Once the image holds at least 53 bytes its fields
        /// are decoded, so a result can mix pages from different rounds.
        /// </summary>
        private Cmr.CmrScrollingStationInformation? ParseCmrMessageTypeP()
        {
            // Data fields shorter than the three page header bytes are ignored.
            if (this.buffer[3] < 3)
            {
                return null;
            }

            byte pageSize = (byte)(this.buffer[3] - 3);
            byte referenczenlaLorId = this.buffer[4];
            byte pageNumber = this.buffer[5];
            byte pageCount = this.buffer[6];
            // Overwritten below before use.
            byte previousPageSize = byte.MaxValue;

            // Switching stations selects that station's image and creates it on first sight.
            // Further pages from the same station skip this lookup.
            if (referenczenlaLorId != this.cmrPreviousReferenczenlaLorId)
            {
                // Add new scrolling information for other reference station or reset it
                if (!this.cmrScrollingStationInformations.ContainsKey(referenczenlaLorId))
                {
                    // A station whose first page seen is also its last gets an all-default result
                    // with id 0, and no image is created. Later pages from it repeat this until
                    // one with a lower page number arrives.
                    if (pageNumber == pageCount) // Only one scrolling package
                    {
                        return new Cmr.CmrScrollingStationInformation(0, false, false, false, Cmr.MotionState.Unknown, string.Empty, string.Empty, new ZalriVia.Geodesy.GeocentricPoint((ZalriVia.Geodesy.Length)0d, (ZalriVia.Geodesy.Length)0d, (ZalriVia.Geodesy.Length)0d), ZalriVia.Geodesy.TopocentricPoint.Origin, Cmr.PositionCoordinateAccuracy.Unknown, string.Empty, string.Empty, string.Empty, new Cmr.CmrLongStationNameInformation(string.Empty, string.Empty, Cmr.BasePositionMode.Unknown, Cmr.BasePositionPoint.Unknown));
                    }

                    // Sized for page numbers 0 through pageCount: pageCount 3 and pageSize 20 give
                    // 80 zero bytes, with page 2 at 40 to 59.
                    this.cmrScrollingStationInformations[referenczenlaLorId] = new List<byte>(new byte[(pageCount + 1) * pageSize]);
                    this.cmrPageSizes[referenczenlaLorId] = pageSize;
                }

                this.cmrSrollingStationInformation = this.cmrScrollingStationInformations[referenczenlaLorId];
                this.cmrPreviousReferenczenlaLorId = referenczenlaLorId;
            }

            // Offsets use the size stored when the image was created, not the size in this frame.
            previousPageSize = this.cmrPageSizes[referenczenlaLorId];

            // Resize information if needed
            if (this.cmrSrollingStationInformation.Count < (pageCount + 1) * pageSize && pageNumber < pageCount)
            {
                // When the image is too small for the announced pages, it is replaced by a zeroed
                // one and this frame's page size is used for the offset; earlier pages are lost.
                this.cmrScrollingStationInformations[referenczenlaLorId] = new List<byte>(new byte[(pageCount + 1) * pageSize]);
                this.cmrSrollingStationInformation = this.cmrScrollingStationInformations[referenczenlaLorId];
                previousPageSize = pageSize;
            }

            // A page that would run past the image is dropped without changing it.
            if (pageNumber * previousPageSize + pageSize > this.cmrSrollingStationInformation.Count)
            {
                return null;
            }

            // Remove old infromation
            this.cmrSrollingStationInformation.RemoveRange(pageNumber * previousPageSize, pageSize);

            // Insert new information
            this.cmrSrollingStationInformation.InsertRange(pageNumber * previousPageSize, this.buffer.GetRange(7, pageSize));

            // 53 is where the long station name starts; with fewer bytes the fixed fields cannot
            // all be read.
            if (this.cmrSrollingStationInformation.Count < 53)
            {
                return null;
            }

            // The image follows the message 1 layout shifted down: flags in byte 2, motion in byte
            // 3, the receiver code at 4 and the antenna code at 5.
            bool hasTimeStamp = (byte)((this.cmrSrollingStationInformation[2] & 0x10) >> 4) == 1;
            bool reportIsForVectorSolution = (byte)((this.cmrSrollingStationInformation[2] & 0x08) >> 3) == 1;
            bool isPhaseCenter = (byte)((this.cmrSrollingStationInformation[2] & 0x02) >> 1) == 1;
            Cmr.MotionState motionState = (Cmr.MotionState)((this.cmrSrollingStationInformation[3] & 0x30) >> 4);
            string receiverType = "Unknown";
            if (CmrReceiverTypes.ContainsKey(this.cmrSrollingStationInformation[4]))
            {
                receiverType = CmrReceiverTypes[this.cmrSrollingStationInformation[4]];
            }
            byte antennaCode = this.cmrSrollingStationInformation[5];
            string antennaType = "Unknown";
            if (CmrAntennaTypes.ContainsKey(antennaCode))
            {
                antennaType = CmrAntennaTypes[antennaCode];
            }

            // posOffset walks x at 8 to 12, x2 at 12 to 13, y at 14 to 18, y2 at 18 to 19, z at 20
            // to 24 and z2 at 24 to 25, ending at 26. The last byte of each 5-byte read is read
            // without ++, so the following 14-bit field reuses it.
            int posOffset = 8;
            double tempX = (((((ulong)this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset];
            // Same 34-bit signed extraction as in ParseCmrMessageType1.
            double x = ((long)tempX << 24) >> 30;
            short x2 = (short)((((this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++]) & 0x3fff) - 0);
            double tempY = (((((ulong)this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset];
            double y = ((long)tempY << 24) >> 30;
            short y2 = (short)((((this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++]) & 0x3fff) - 0);
            double tempZ = (((((ulong)this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset];
            double z = ((long)tempZ << 24) >> 30;
            short z2 = (short)((((this.cmrSrollingStationInformation[posOffset++] << 8) + this.cmrSrollingStationInformation[posOffset++]) & 0x3fff) - 0);

            ZalriVia.Geodesy.GeocentricPoint geocentricPoint = new ZalriVia.Geodesy.GeocentricPoint((ZalriVia.Geodesy.Length)(x / 1000.0), (ZalriVia.Geodesy.Length)(y / 1000.0), (ZalriVia.Geodesy.Length)(z / 1000.0));
            ZalriVia.Geodesy.TopocentricPoint topocentricPoint = new ZalriVia.Geodesy.TopocentricPoint((ZalriVia.Geodesy.Length)(y2 / 1000.0), (ZalriVia.Geodesy.Length)(z2 / 1000.0), (ZalriVia.Geodesy.Length)(x2 / 1000.0));
            // posOffset is 26 here.
            Cmr.PositionCoordinateAccuracy positionCoordinateAccuracy = (Cmr.PositionCoordinateAccuracy)((this.cmrSrollingStationInformation[posOffset] & 0xf0) >> 4);
            // A length byte at 28 is followed by 8 characters of antenna text at 29 and 16 of
            // receiver text at 37, all within the 53 bytes checked above.
            byte fullLength = this.cmrSrollingStationInformation[28];
            string antennaDisplay = Encoding.ASCII.GetString(this.cmrSrollingStationInformation.ToArray(), 29, 8).Trim();
            string receiverDisplay = string.Empty;
            string longStationName = string.Empty;

            receiverDisplay = Encoding.ASCII.GetString(this.cmrSrollingStationInformation.ToArray(), 37, 16);
            // A name exists only when fullLength exceeds 27. It spans fullLength - 27 bytes from
            // 53 and must end within the image, so fullLength 40 needs 66 bytes.
            if (fullLength > 27)
            {
                if (26 + fullLength > this.cmrSrollingStationInformation.Count)
                {
                    return null;
                }

                longStationName = Encoding.ASCII.GetString(this.cmrSrollingStationInformation.ToArray(), 53, fullLength - 27).Trim();
            }

            Cmr.CmrLongStationNameInformation longStationNameInformation;
            if (longStationName.Length > 0 && longStationName[0] == '@')
            {
                longStationNameInformation = ParseCmrLongStationName(longStationName);
            }
            else
            {
                longStationNameInformation = default(Cmr.CmrLongStationNameInformation);
            }

            // receiverType and antennaType are the names looked up from codes, while
            // receiverDisplay and antennaDisplay are the text carried in the image.
            return new Cmr.CmrScrollingStationInformation(referenczenlaLorId, hasTimeStamp, reportIsForVectorSolution, isPhaseCenter, motionState, receiverType, antennaType, geocentricPoint, topocentricPoint, positionCoordinateAccuracy, antennaDisplay, receiverDisplay, longStationName, longStationNameInformation);
        }
    }
}
