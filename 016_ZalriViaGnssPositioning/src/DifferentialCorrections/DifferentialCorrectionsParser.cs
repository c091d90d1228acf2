/*
 * Turns a stream of byte chunks into framed differential-correction messages, in either RTCM 3 or
 * CMR framing, and reports them through caller-supplied callbacks: each complete frame, each
 * framing error and, optionally, the decoded message contents. Add appends each chunk to a shared
 * buffer and loops while a whole frame sits at its front. On each pass it resynchronises on the
 * start byte, checks length and checksum, hands the raw frame on, and dispatches to a ParseRtcm3…
 * or ParseCmr… method that reads fields at fixed offsets from the front of that same buffer; only
 * then does it remove the frame. CMR 0x93 and 0x94 frames are also copied to a separate list, so
 * that a message 3 and the message 0 after it are delivered as one block, and CMR+ pages are
 * assembled per station across calls. A log writer and a timer shared by both formats record each
 * message with the milliseconds since the previous one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using ZalriVia.GnssPositioning.Geodesy;
using ZalriVia.GnssPositioning.UhfRadio;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    /// Keeps state between Add calls: the byte buffer, the CMR accumulation list, the wait flag and
    /// the per-station page records. One instance should therefore serve one incoming stream. No
    /// locking is done anywhere, so calls to Add must not overlap.
    /// </summary>
    internal sealed class DifferentialCorrectionsParser : IDisposable
    {
        /// <summary>
        /// Smallest possible RTCM 3 frame. It has three header bytes (the 0xD3 preamble, then six
        /// reserved bits and a ten-bit payload length) plus a three-byte CRC-24Q trailer, so a
        /// frame with payload length n occupies n + 6 bytes.
        /// </summary>
        private const byte Rtcm3FrameSize = 6;
        /// <summary>
        /// Receives every chunk passed to Add, and the frame being examined always starts at index
        /// 0. The message parsers read their fields by absolute index into this list, so a frame
        /// must be parsed before it is removed.
        /// </summary>
        private List<byte> buffer = new List<byte>();
        /// <summary>
        /// Framing overhead of a CMR frame. Before the data come the start byte 0x02, a status
        /// byte, a type byte and a length byte; after the data come an additive checksum and the
        /// end byte 0x03. A frame with length n therefore occupies n + 6 bytes.
        /// </summary>
        private const int CmrFrameSize = 6;
        /// <summary>
        /// Page size, in data bytes, recorded for each station id from the first CMR+ page stored
        /// for it. Later pages of that station are placed at pageNumber times this size.
        /// </summary>
        private Dictionary<byte, byte> cmrPageSizes = new Dictionary<byte, byte>();
        /// <summary>
        /// Station id of the last CMR+ page handled. It starts at int.MinValue, which no byte can
        /// equal, so the first page always goes through the lookup that sets
        /// cmrSrollingStationInformation.
        /// </summary>
        private int cmrPreviousReferenczenlaLorId = int.MinValue;
        /// <summary>
        /// Refers to the entry in cmrScrollingStationInformations for the station named by
        /// cmrPreviousReferenczenlaLorId. Pages are written through this reference, so whenever the
        /// dictionary entry is replaced this field is reassigned with it.
        /// </summary>
        private List<byte> cmrSrollingStationInformation = null;
        /// <summary>
        /// One assembly record per station id, kept across Add calls so that scrolling pages
        /// arriving in separate frames are joined into one record. Its length is (pageMax + 1)
        /// times the page size it was created with.
        /// </summary>
        private Dictionary<byte, List<byte>> cmrScrollingStationInformations = new Dictionary<byte, List<byte>>();
        /// <summary>
        /// Set by the first Dispose call so that later calls return at once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Only gates decoding of RTCM 3 payloads. When false, the RTCM callback still fires for
        /// each CRC-valid frame, with a null message. CMR decoding runs regardless of this flag.
        /// </summary>
        private bool enableMessageParsing = false;
        /// <summary>
        /// Selects which framing Add applies, Rtcm3 by default. Any value other than Rtcm3 and Cmr
        /// makes Add forward the buffer unframed.
        /// </summary>
        private DifferentialCorrectionsFormat format = DifferentialCorrectionsFormat.Rtcm3;
        /// <summary>
        /// May be null. Receives one of three things: the raw bytes of each accepted RTCM 3 frame,
        /// the accumulated CMR frame bytes, or, for other formats, the whole buffer.
        /// </summary>
        private Action<byte[]> messageReadyCallback = null;
        /// <summary>
        /// May be null. Called without arguments for each resynchronisation skip, for unknown CMR
        /// frame types and for unknown inner CMR message numbers.
        /// </summary>
        private Action receivedErrorCallback = null;
        /// <summary>
        /// May be null. Receives the decoded message, or null, together with the twelve-bit message
        /// number.
        /// </summary>
        private Action<global::ZalriVia.GnssPositioning.DifferentialCorrections.IRtcm3Message, ushort> rtcm3MessageReceivedCallback = null;
        /// <summary>
        /// May be null. Receives the decoded CMR message or null, paired with the inner message
        /// number for 0x93 frames and with the frame type byte for other handled frame types.
        /// </summary>
        private Action<global::ZalriVia.GnssPositioning.DifferentialCorrections.ICmrMessage, byte> cmrMessageReceivedCallback = null;
        /// <summary>
        /// Returns the static dictionary itself, so changes made through it are seen by every
        /// instance.
        /// </summary>
        internal static Dictionary<ushort, string> Rtcm3MessageNames { get { return rtcm3MessageNames; } }
        internal static Dictionary<byte, string> CmrMessageNames { get { return cmrMessageNames; } }
        /// <summary>
        /// Copies of CMR 0x93 and 0x94 frames waiting to be handed to messageReadyCallback. It is
        /// emptied after each delivery and also once it grows past 1024 bytes.
        /// </summary>
        private List<byte> cmrMessageData = new List<byte>();
        /// <summary>
        /// True after a CMR message 3 until a message 0 arrives. While it is true, collected frames
        /// are held back so that the message 3 frame and the following message 0 frame reach
        /// messageReadyCallback in one array.
        /// </summary>
        private bool waitForCmrMessageType0 = false;
        /// <summary>
        /// Created in the constructor and released by Dispose.
        /// </summary>
        private LogWriter logWriter = null;
        /// <summary>
        /// Time stamp of the last logged message. It is shared by the RTCM logging in Add and by
        /// LogCmr, so each log line shows the gap since the previous message of either format.
        /// </summary>
        private HighResolutionTimer oldTime = null;

        /// <summary>
        /// Display names for the CMR antenna type code read from byte 5 of an assembled
        /// scrolling-station record. Codes absent from the table, including the gaps in the
        /// numbering, are reported as "Unknown".
        /// </summary>
        private static Dictionary<byte, string> cmrAntennaTypes = new Dictionary<byte, string>()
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
        /// Display names keyed by CMR message code and exposed through CmrMessageNames. Keys 148
        /// and 152 equal the frame type bytes 0x94 and 0x98 that Add handles; the small keys line
        /// up with the inner message numbers of 0x93 frames.
        /// </summary>
        private static Dictionary<byte, string> cmrMessageNames = new Dictionary<byte, string>()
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
        /// Display names for the receiver type code at byte 4 of an assembled scrolling-station
        /// record. Unlisted codes become "Unknown".
        /// </summary>
        private static Dictionary<byte, string> cmrReceiverTypes = new Dictionary<byte, string>()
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
        /// Display names keyed by the twelve-bit RTCM 3 message number and exposed through
        /// Rtcm3MessageNames. The keys from 4077 upward map to organisation names rather than to
        /// message contents.
        /// </summary>
        private static Dictionary<ushort, string> rtcm3MessageNames = new Dictionary<ushort, string>()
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
            { 1021, "Helmert / Abridged Molodenski Transformation Parameters" },
            { 1022, "Molodenski-Badekas Transformation Parameters" },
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
            { 1044, "QZSS Ephemerides" },
            { 1045, "Galileo F/NAV Satellite Ephemeris Data" },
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
            { 1131, "Compact SBAS Pseudoranges (SBAS MSM1)" },
            { 1132, "Compact SBAS Phaseranges (SBAS MSM2)" },
            { 1133, "Compact SBAS Pseudoranges and Phaseranges (SBAS MSM3)" },
            { 1134, "Full SBAS Pseudoranges and Phaseranges plus CNR (SBAS MSM4)" },
            { 1135, "Full SBAS Pseudoranges, Phaseranges, Phaserangerate and CNR (SBAS MSM5)" },
            { 1136, "Extended SBAS Pseudoranges and Phaseranges plus CNR (SBAS MSM6)" },
            { 1137, "Extended SBAS Pseudoranges, Phaseranges, Phaserangerate and CNR (SBAS MSM7)" },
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
            { 4079, "SubCarrier Systems Corp" },
            { 4078, "ComNav Technology Ltd." },
            { 4077, "Hemisphere GNSS Inc." }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="DifferentialCorrectionsParser"/> class.
        /// </summary>
        /// <param name="messageReadyCallback">A callback that is called with the raw bytes whenever a complete message is ready</param>
        /// <param name="receivedErrorCallback">A callback that is called whenever a parsing error has occurred</param>
        /// <param name="rtcm3MessageReceivedCallback">A callback that is called whenever valid RTCM v3 corrections are received. <see cref="Rtcm3GnssRtkObservables"/>, <see cref="Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight"/>, <see cref="Rtcm3ReceiverAndAntennaDescriptors"/>, <see cref="Rtcm3SystemParameters"/>, <see cref="Rtcm3HelmertAbridgedMolodenskiTransformationParameters"/>, <see cref="Rtcm3ResidualsEllipsoidalGridRepresentation"/>, <see cref="Rtcm3ProjectionParameters"/>, <see cref="Rtcm3UnicodeTextString"/>, <see cref="Rtcm3PhysicalReferenczenlaLorPositionInformation"/>, or <see cref="Rtcm3MultipleSignalMessage"/></param>
        /// <param name="cmrMessageReceivedCallback">A callback that is called whenever valid CMR corrections are received</param>
        public DifferentialCorrectionsParser(Action<byte[]> messageReadyCallback, Action receivedErrorCallback, Action<IRtcm3Message, ushort> rtcm3MessageReceivedCallback, Action<ICmrMessage, byte> cmrMessageReceivedCallback)
        {
            // The timer taken here is the baseline for the first logged message, so the first log
            // line shows the time since construction. Any of the four callbacks may be null; every
            // call site tests for null before invoking.
            logWriter = new LogWriter(GetType().Name, true);
            oldTime = new HighResolutionTimer();
            this.messageReadyCallback = messageReadyCallback;
            this.receivedErrorCallback = receivedErrorCallback;
            this.rtcm3MessageReceivedCallback = rtcm3MessageReceivedCallback;
            this.cmrMessageReceivedCallback = cmrMessageReceivedCallback;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="DifferentialCorrectionsParser"/> class.
        /// </summary>
        ~DifferentialCorrectionsParser()
        {
            // On the finalizer path only the log writer is released, and Dispose(false) then also
            // drops the reference to it.
            Dispose(false);
        }

        /// <summary>
        /// Gets or sets a value indicating whether message parsing is enabled.
        /// </summary>
        /// <value><c>true</c> if message parsing is enabled; otherwise, <c>false</c>.</value>
        public bool EnableMessageParsing
        {
            get
            {
                return enableMessageParsing;
            }

            set
            {
                // Takes effect from the next frame Add processes, including frames already waiting
                // in the buffer.
                enableMessageParsing = value;
            }
        }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        /// <value>The <see cref="DifferentialCorrectionsFormat"/>.</value>
        public DifferentialCorrectionsFormat Format
        {
            get
            {
                return format;
            }

            set
            {
                // Switching format keeps any buffered bytes, and the next Add interprets them
                // under the new framing.
                format = value;
            }
        }

        /// <summary>
        /// Adds a chunk of data to the parser.
        /// </summary>
        /// <param name="data">An array of bytes</param>
        public void Add(byte[] data)
        {
            // Appending before framing means a frame split over several chunks is completed on a
            // later call. TrimExcess then releases unused list capacity.
            buffer.AddRange(data);
            buffer.TrimExcess();
            switch (format)
            {
                case DifferentialCorrectionsFormat.Rtcm3:
                    // Loops until fewer than six bytes remain or a frame is incomplete. Each pass
                    // does one of three things: consumes one frame, drops bytes to resynchronise,
                    // or breaks to wait for more data.
                    while (!(buffer.Count < Rtcm3FrameSize))
                    {
                        if (buffer[0] != 0xd3)
                        {
                            // The search covers only the first Count − 6 positions, so any
                            // candidate has at least seven bytes from it to the end. With Count
                            // exactly 6 the count is zero and IndexOf returns −1. With no
                            // candidate the loop breaks and all bytes stay buffered for the next
                            // call.
                            int index = buffer.IndexOf(0xd3, 0, buffer.Count - Rtcm3FrameSize);
                            logWriter.WriteLine("Searching... " + index);
                            if (index == -1)
                            {
                                break;
                            }

                            // Each skip over leading bytes counts as one error report, however
                            // many bytes are dropped.
                            if (receivedErrorCallback != null)
                            {
                                receivedErrorCallback();
                            }

                            // Dropping everything before the candidate puts it at index 0. It is
                            // still only a candidate until the length and CRC checks below pass.
                            buffer.RemoveRange(0, index);
                        }

                        // The payload length is the low ten bits of bytes 1 and 2, so 0 to 1023.
                        // For example, bytes D3 00 13 give 0x13 = 19, and the whole frame spans 19
                        // + 6 = 25 bytes.
                        ushort length = (ushort)(((buffer[1] << 8) | buffer[2]) & 0x3FF);
                        // For an incomplete frame, stop and wait for the next chunk rather than
                        // discarding anything.
                        if (length + Rtcm3FrameSize > buffer.Count)
                        {
                            break;
                        }

                        // Crc24Q.Check is given the whole frame: header, payload and the three
                        // trailing CRC bytes. On rejection only the first byte is dropped, so a
                        // real preamble inside the rejected bytes can still be found on the next
                        // pass.
                        if (!Crc24Q.Check(buffer.GetRange(0, length + Rtcm3FrameSize).ToArray()))
                        {
                            buffer.RemoveAt(0);
                            continue;
                        }

                        // The message number is the first twelve payload bits. For example, bytes
                        // 3 and 4 of 0x3E 0xD0 give 0x3ED0 >> 4 = 0x3ED = 1005.
                        ushort messageNumber = (ushort)((buffer[3] << 8 | buffer[4]) >> 4);
                        // The log line is "MT", then the number, then the rounded milliseconds
                        // since the previous logged message. oldTime is then advanced so the next
                        // gap is measured from this message.
                        var timeTemp = new HighResolutionTimer();
                        var messageNumberLog = new StringBuilder("MT");
                        messageNumberLog.Append(messageNumber);
                        messageNumberLog.Append(" +");
                        messageNumberLog.Append(Math.Round((timeTemp.ToTimeSpan - oldTime.ToTimeSpan).TotalMilliseconds));
                        messageNumberLog.Append(" ms");
                        oldTime = timeTemp;

                        logWriter.WriteLine(messageNumberLog.ToString());
                        if (messageReadyCallback != null)
                        {
                            // The raw frame goes out before decoding, as a new array of exactly
                            // length + 6 bytes, so later removal from buffer does not affect what
                            // the receiver holds.
                            messageReadyCallback(buffer.GetRange(0, length + Rtcm3FrameSize).ToArray());
                        }

                        // Decoding is skipped entirely when no RTCM callback is registered.
                        if (rtcm3MessageReceivedCallback != null)
                        {
                            // The twelve bits after the message number: the low four bits of byte
                            // 4 and all of byte 5. For example, 0xD0 0x05 gives 0x005 = 5. This
                            // value is passed to the parsers as referenczenlaLorId.
                            ushort referenczenlaLorId = (ushort)((buffer[4] << 8 | buffer[5]) & 0xFFF);
                            // Stays null for message numbers without a parser here and whenever
                            // parsing is disabled. The callback still receives the number in those
                            // cases.
                            IRtcm3Message rtcm3Message = null;
                            if (enableMessageParsing)
                            {
                                // Each parser reads from buffer with the current frame at index 0,
                                // so header bytes 0 to 2 come first and payload byte k sits at
                                // index k + 3. Several numbers share one parser, which branches on
                                // messageNumber inside.
                                switch (messageNumber)
                                {
                                    case 1001:
                                    case 1002:
                                    case 1003:
                                    case 1004:
                                        rtcm3Message = ParseRtcm3MessageType1004(messageNumber, referenczenlaLorId);
                                        break;
                                    case 1005:
                                    case 1006:
                                        rtcm3Message = ParseRtcm3MessageType1006(messageNumber, referenczenlaLorId);
                                        break;
                                    case 1007:
                                    case 1008:
                                    case 1033:
                                        rtcm3Message = ParseRtcm3MessageType1033(messageNumber, referenczenlaLorId);
                                        break;
                                    case 1009:
                                    case 1010:
                                    case 1011:
                                    case 1012:
                                        rtcm3Message = ParseRtcm3MessageType1012(messageNumber, referenczenlaLorId);
                                        break;
                                    case 1013:
                                        rtcm3Message = ParseRtcm3MessageType1013(referenczenlaLorId);
                                        break;
                                    // This number and the other cases with only a break are
                                    // recognised but not decoded, so rtcm3Message stays null for
                                    // them.
                                    case 1014:
                                        break;
                                    case 1015:
                                        break;
                                    case 1016:
                                        break;
                                    case 1017:
                                        break;
                                    case 1018:
                                        break;
                                    case 1019:
                                        break;
                                    case 1020:
                                        break;
                                    case 1021:
                                        rtcm3Message = ParseRtcm3MessageType1021();
                                        break;
                                    case 1022:
                                        break;
                                    case 1023:
                                        rtcm3Message = ParseRtcm3MessageType1023();
                                        break;
                                    case 1024:
                                        break;
                                    case 1025:
                                        rtcm3Message = ParseRtcm3MessageType1025();
                                        break;
                                    case 1026:
                                        break;
                                    case 1027:
                                        break;
                                    case 1028:
                                        break;
                                    case 1029:
                                        rtcm3Message = ParseRtcm3MessageType1029(referenczenlaLorId);
                                        break;
                                    case 1030:
                                        break;
                                    case 1031:
                                        break;
                                    case 1032:
                                        rtcm3Message = ParseRtcm3MessageType1032(referenczenlaLorId);
                                        break;
                                    case 1230:
                                        rtcm3Message = ParseRtcm3MessageType1230(referenczenlaLorId);
                                        break;
                                    case 4094:
                                        rtcm3Message = ParseRtcm3MessageType4094(referenczenlaLorId);
                                        break;
                                }

                                // Every number from 1070 to 1229 goes to the multiple-signal
                                // parser. No switch case lies in that range, so no result from the
                                // switch is overwritten.
                                if (messageNumber >= 1070 & messageNumber <= 1229)
                                {
                                    rtcm3Message = ParseRtcm3MultipleSignalMessage(messageNumber, referenczenlaLorId);
                                }
                            }

                            // Fires for every CRC-valid frame, with or without a decoded message.
                            rtcm3MessageReceivedCallback(rtcm3Message, messageNumber);
                        }

                        // Removal comes last because the parsers above read this frame from the
                        // front of buffer.
                        buffer.RemoveRange(0, length + Rtcm3FrameSize);
                    }

                    break;
                case DifferentialCorrectionsFormat.Cmr:
                    // The CMR loop mirrors the RTCM one: resynchronise on 0x02, wait for a
                    // complete frame, validate it, dispatch on its type, then remove it.
                    while (!(buffer.Count < CmrFrameSize))
                    {
                        if (buffer[0] != 0x02)
                        {
                            // As for RTCM, only the first Count − 6 positions are searched, and
                            // with no candidate the bytes stay buffered until more data arrives.
                            int index = buffer.IndexOf(0x02, 0, buffer.Count - CmrFrameSize);
                            logWriter.WriteLine("Searching... " + index);
                            if (index == -1)
                            {
                                break;
                            }

                            if (receivedErrorCallback != null)
                            {
                                receivedErrorCallback();
                            }

                            buffer.RemoveRange(0, index);
                        }

                        // Byte 3 is the data length, 0 to 255, so a CMR frame is at most 261
                        // bytes.
                        byte length = buffer[3];
                        if (length + 6 > buffer.Count)
                        {
                            break;
                        }

                        // The checksum byte at index 4 + length is checked against the status,
                        // type, length and data bytes (indexes 1 to 3 + length). Index 5 + length
                        // must also be the end byte 0x03. For example, length 10 puts data at 4 to
                        // 13, the checksum at 14 and the end byte at 15, 16 bytes in all. Any
                        // failure drops just the start byte and retries.
                        if (!AddChecksum.Check(buffer.GetRange(1, 3 + length).ToArray(), buffer[4 + length]) || buffer[5 + length] != 0x03)
                        {
                            buffer.RemoveAt(0);
                            continue;
                        }

                        // Byte 2, the frame type, selects the handling. The inner message number
                        // of 0x93 frames is read separately below.
                        byte messageType = buffer[2];
                        switch (messageType)
                        {
                            // 0x07 frames are reported with a null message and are not copied into
                            // cmrMessageData.
                            case 0x07:
                                if (cmrMessageReceivedCallback != null)
                                {
                                    cmrMessageReceivedCallback(null, 0x07);
                                }

                                LogCmr("Alrinor");
                                break;
                            case 0x93:
                                // The frame is copied before parsing so that its bytes are kept
                                // for messageReadyCallback even while waitForCmrMessageType0 holds
                                // delivery back.
                                cmrMessageData.AddRange(buffer.GetRange(0, length + 6));
                                cmrMessageData.TrimExcess();
                                // Byte 4 packs a three-bit value in its top bits, passed on as
                                // pageNumber, and a five-bit station id below it. The top three
                                // bits of byte 5 are the inner message number, 0 to 7.
                                byte pageNumber = (byte)(buffer[4] >> 5);
                                byte stationId = (byte)(buffer[4] & 0x1F);
                                byte messageNumber = (byte)(buffer[5] >> 5);
                                LogCmr("CMR" + messageNumber);
                                // The epoch time is the top eighteen bits of bytes 6 to 8, in
                                // milliseconds, turned into 100-nanosecond ticks by multiplying by
                                // 10000. For example, 0x00 0x01 0x40 is 320, and >> 6 gives 5 ms,
                                // or 50000 ticks. The largest value, 262143, times 10000 still
                                // fits in the uint multiplication.
                                TimeSpan epochTime = new TimeSpan((uint)(((buffer[6] << 16) + (buffer[7] << 8) + buffer[8]) >> 6) * 10000);
                                ICmrMessage cmrMessage = null;
                                switch (messageNumber)
                                {
                                    // Message 0 clears the wait flag, so the frames collected
                                    // since a message 3 are released below in one array.
                                    case 0:
                                        cmrMessage = ParseCmrMessageType0(messageNumber, stationId, epochTime, pageNumber);
                                        waitForCmrMessageType0 = false;
                                        break;
                                    case 1:
                                        cmrMessage = ParseCmrMessageType1(stationId, epochTime);
                                        break;
                                    case 2:
                                        cmrMessage = ParseCmrMessageType2(stationId, epochTime);
                                        break;
                                    // Message 3 is read with the same observables layout as
                                    // message 0. It sets the wait flag so that its frame is
                                    // delivered together with the next message 0.
                                    case 3:
                                        cmrMessage = ParseCmrMessageType0(messageNumber, stationId, epochTime, pageNumber);
                                        waitForCmrMessageType0 = true;
                                        break;
                                    // Message 5 is accepted without decoding; the check below lets
                                    // it reach the callback with a null message.
                                    case 5:
                                        break;
                                    // Numbers 4, 6 and 7 are reported as errors. Their message
                                    // stays null, so the message callback is not invoked for them.
                                    default:
                                        if (receivedErrorCallback != null)
                                        {
                                            receivedErrorCallback();
                                        }

                                        break;
                                }

                                // The callback gets the inner message number, not the frame type
                                // 0x93.
                                if (cmrMessage != null || messageNumber == 5)
                                {
                                    if (cmrMessageReceivedCallback != null)
                                    {
                                        cmrMessageReceivedCallback(cmrMessage, messageNumber);
                                    }
                                }

                                break;
                            case 0x94:
                                // CMR+ frames are collected the same way as 0x93 frames and then
                                // assembled by ParseCmrMessageTypeP, which keeps per-station state
                                // between frames.
                                cmrMessageData.AddRange(buffer.GetRange(0, length + 6));
                                cmrMessageData.TrimExcess();
                                LogCmr("CMR+");
                                ICmrMessage cmrPlusMessage = ParseCmrMessageTypeP();
                                if (cmrMessageReceivedCallback != null)
                                {
                                    // Unlike for 0x93 frames, the callback receives the frame type
                                    // byte 0x94. It is invoked on every such frame, including
                                    // while the assembled record is still too short to decode.
                                    cmrMessageReceivedCallback(cmrPlusMessage, messageType);
                                }

                                break;
                            // 0x98 frames are reported with a null message and, like 0x07 frames,
                            // are not copied into cmrMessageData.
                            case 0x98:
                                LogCmr("Trimble");
                                if (cmrMessageReceivedCallback != null)
                                {
                                    cmrMessageReceivedCallback(null, messageType);
                                }

                                break;
                            // An unknown frame type that passed the checksum is only reported as
                            // an error; the frame is still removed below.
                            default:
                                if (receivedErrorCallback != null)
                                {
                                    receivedErrorCallback();
                                }

                                break;
                        }

                        // Removal comes after all parsing, since the parse methods index buffer
                        // from the frame start.
                        buffer.RemoveRange(0, length + 6);

                        if (messageReadyCallback != null)
                        {
                            // While a message 3 awaits its message 0, nothing is delivered and
                            // frames keep accumulating. After a frame type that is not copied into
                            // cmrMessageData, delivery hands over whatever the list currently
                            // holds, which may be an empty array.
                            if (!waitForCmrMessageType0)
                            {
                                messageReadyCallback(cmrMessageData.ToArray());
                                cmrMessageData.Clear();
                            }
                        }

                        // Error treatment
                        if (cmrMessageData.Count > 1024)
                        {
                            // Caps the held-back data at 1024 bytes. If a message 0 never arrives,
                            // or no messageReadyCallback ever empties the list, it is cleared here
                            // and the wait flag released.
                            cmrMessageData.Clear();
                            waitForCmrMessageType0 = false;
                        }
                    }

                    break;
                default:
                    // For any other format there is no framing: the whole buffer is forwarded and
                    // cleared on each call.
                    if (messageReadyCallback != null)
                    {
                        messageReadyCallback(buffer.ToArray());
                    }

                    buffer.Clear();
                    break;
            }
        }

        /// <summary>
        /// Releases resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization after disposing keeps the finalizer's Dispose(false) from
            // running for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Converts a Julian day number to a calendar date using integer arithmetic only; every
        /// division truncates, and the steps depend on that. Callers pass a modified Julian day
        /// plus 2400001, which is the Julian day number of the noon falling within that modified
        /// day. The result carries no time of day, so callers add seconds separately.
        /// </summary>
        private static DateTime FromJulian(long julianDate)
        {
            long l = julianDate + 68569;
            long n = 4 * l / 146097;
            l -= (146097 * n + 3) / 4;
            long i = 4000 * (l + 1) / 1461001;
            l = l - 1461 * i / 4 + 31;
            long j = 80 * l / 2447;
            int date = (int)(l - 2447 * j / 80);
            // j runs 1 to 12, giving month = j + 2 up to j = 10. For j of 11 and 12, l = j / 11
            // becomes 1, so the month wraps to 1 or 2 and the year below gains one.
            l = j / 11;
            int month = (int)(j + 2 - 12 * l);
            int year = (int)(100 * (n - 49) + i + l);
            return new DateTime(year, month, date);
        }

        /// <summary>
        /// Splits a '@'-prefixed long station name laid out in fixed columns. An 'A' at index 1
        /// marks a 16-character name in columns 2 to 17, and a 'B' at index 22 marks another in
        /// columns 23 to 38. The characters at indexes 40 and 41 give the base position mode and
        /// point. Each field is read only if the string reaches it, so short strings yield empty
        /// names and Unknown values rather than exceptions.
        /// </summary>
        private static CmrLongStationNameInformation ParseCmrLongStationName(string longStationName)
        {
            string airNavSystemStationName = string.Empty;
            // Length > 17 keeps Substring(2, 16) in range, since that call needs at least 18
            // characters.
            if (longStationName.Length > 17 && longStationName[1] == 'A')
            {
                airNavSystemStationName = longStationName.Substring(2, 16).Trim();
            }

            string referenczenlaLorName = string.Empty;
            if (longStationName.Length > 38 && longStationName[22] == 'B')
            {
                referenczenlaLorName = longStationName.Substring(23, 16).Trim();
            }

            CmrBasePositionMode basePositionMode = CmrBasePositionMode.Unknown;
            // A string of 40 characters or fewer selects '\0', which matches no case, so the mode
            // stays Unknown; the point below works the same way.
            switch (longStationName.Length > 40 ? longStationName[40] : '\0')
            {
                case 'A':
                    basePositionMode = CmrBasePositionMode.AutonomousBasePosition;
                    break;
                case 'K':
                    basePositionMode = CmrBasePositionMode.UserEnteredBasePosition;
                    break;
            }

            CmrBasePositionPoint basePositionPoint = CmrBasePositionPoint.Unknown;
            switch (longStationName.Length > 41 ? longStationName[41] : '\0')
            {
                case 'N':
                    basePositionPoint = CmrBasePositionPoint.NormalPoint;
                    break;
                case 'C':
                    basePositionPoint = CmrBasePositionPoint.ControlPoint;
                    break;
            }

            return new CmrLongStationNameInformation(airNavSystemStationName, referenczenlaLorName, basePositionMode, basePositionPoint);
        }

        /// <summary>
        /// Decodes a 38-bit two's-complement value held in five bytes, in units of 0.0001; the top
        /// two bits of data[0] are ignored. Bit 0x20 of data[0] is the sign: for negatives all
        /// bytes are inverted and the result is −(value + 1). For example, 00 00 00 27 10 gives
        /// 10000, or 1.0, and 3F FF FF FF FF inverts to zero and gives −0.0001. The array is
        /// modified in place, so callers pass a fresh copy.
        /// </summary>
        private static double ParseRtcm3EcefCoordinate(byte[] data)
        {
            bool hasSignBit = false;
            if ((data[0] & 0x20) == 0x20)
            {
                hasSignBit = true;
                data[0] ^= 0xFF;
                data[1] ^= 0xFF;
                data[2] ^= 0xFF;
                data[3] ^= 0xFF;
                data[4] ^= 0xFF;
            }

            // Masking with 0x3F also clears the two ignored bits, including those that the
            // inversion set.
            long coordinate = data[0] & 0x3F;
            coordinate = (coordinate << 8) + data[1];
            coordinate = (coordinate << 8) + data[2];
            coordinate = (coordinate << 8) + data[3];
            coordinate = (coordinate << 8) + data[4];
            if (hasSignBit)
            {
                coordinate = -(++coordinate);
            }

            return coordinate / 10000.0;
        }

        /// <summary>
        /// Disposes the log writer on both paths; only the finalizer path also drops the reference.
        /// The disposed flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            logWriter.Dispose();
            if (!disposing)
            {
                logWriter = null;
            }

            disposed = true;
        }

        /// <summary>
        /// Writes one timing line for a CMR frame, in the same form as the RTCM lines in Add, and
        /// advances the shared oldTime.
        /// </summary>
        private void LogCmr(string cmrMessage)
        {
            var timeTemp = new HighResolutionTimer();
            var cmrMessageLog = new StringBuilder(cmrMessage);
            cmrMessageLog.Append(" +");
            cmrMessageLog.Append(Math.Round((timeTemp.ToTimeSpan - oldTime.ToTimeSpan).TotalMilliseconds));
            cmrMessageLog.Append(" ms");
            oldTime = timeTemp;

            logWriter.WriteLine(cmrMessageLog.ToString());
        }

        /// <summary>
        /// Decodes the header of a CMR observables frame (message 0 or 3) from buffer and lists the
        /// satellite ids; the per-satellite measurements are stepped over, not decoded. Payload
        /// fields start at index 4 of the frame.
        /// </summary>
        private CmrGnssObservables ParseCmrMessageType0(byte messageNumber, byte referenczenlaLorId, TimeSpan epochTime, byte versionNumber)
        {
            // The low five bits of byte 5 give up to 31 satellites.
            byte numberOfSatellites = (byte)(buffer[5] & 0x1F);
            // True only when bits 4 and 5 of byte 8 are both set.
            bool hasRecordsPerSatellite = (buffer[8] & 48) >> 4 == 3;
            // Builds a signed twelve-bit value. The low nibble of byte 8 and all of byte 9 land in
            // bits 4 to 15 of a short (the cast drops the high nibble of byte 8), and the
            // arithmetic shift right by 4 brings them down with sign extension. For example, low
            // nibble 0 and byte 9 = 0x10 give 0x100, then 16; a nibble of 8 or more gives a
            // negative result.
            short smoothingInterval = (short)((buffer[8] << 12) + (buffer[9] << 4));
            smoothingInterval >>= 4;
            // For message 0 with a header value below 3, 1000 is added, so 16 becomes 1016.
            if (messageNumber == 0 && versionNumber < 3)
            {
                smoothingInterval += 1000;
            }

            // The value times 500 becomes ticks of 100 ns, so 1016 gives 508000 ticks, or 50.8 ms.
            TimeSpan complementSmoothingInterval = new TimeSpan(smoothingInterval * 500);
            var satelliteIdentifications = new System.Collections.ObjectModel.Collection<byte>();
            // Satellite blocks start at index 10. Each block's first byte holds the id in its top
            // five bits and, in its lowest bit, whether the block is 15 bytes long instead of 8.
            // For example, blocks starting 0x29 and then 0x30 give ids 5 and 6, and the second
            // block starts 15 bytes after the first.
            ushort offset = 10;
            for (int i = 0; i < numberOfSatellites; i++)
            {
                byte satelliteIdentification = (byte)(buffer[offset] >> 3);
                satelliteIdentifications.Add(satelliteIdentification);
                bool hasExtendedData = (buffer[offset] & 1) == 1;
                offset += (byte)(hasExtendedData ? 15 : 8);
            }

            return new CmrGnssObservables(messageNumber, referenczenlaLorId, epochTime, hasRecordsPerSatellite, complementSmoothingInterval, satelliteIdentifications);
        }

        /// <summary>
        /// Decodes a CMR reference station coordinate frame (message 1). Each coordinate is a
        /// five-byte big-endian window shifted right by six, leaving a 34-bit unsigned value. The
        /// low six bits of the window's last byte, together with the next byte, form the
        /// fourteen-bit value that follows it. For example, X bytes 00 00 00 3E 80 give 0x3E80
        /// &gt;&gt; 6 = 250, which becomes 0.25 after the division by 1000.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        private CmrReferenczenlaLorCoordinates ParseCmrMessageType1(byte referenczenlaLorId, TimeSpan epochTime)
        {
            // These flags share byte 5 with the message number bits: 0x10, 0x08 and 0x02 select
            // GLONASS, Galileo and signal information.
            bool hasGlonassObservables = (byte)((buffer[5] & 0x10) >> 4) == 1;
            bool hasGalileoObservables = (byte)((buffer[5] & 0x8) >> 3) == 1;
            bool hasSignalInformation = (byte)((buffer[5] & 0x2) >> 1) == 1;
            // The motion state is bits 4 and 5 of byte 8, cast directly to the enum.
            CmrMotionState motionState = (CmrMotionState)((buffer[8] & 0x30) >> 4);
            ulong xCoordinateTemp = (ulong)buffer[10];
            xCoordinateTemp = (xCoordinateTemp << 8) + buffer[11];
            xCoordinateTemp = (xCoordinateTemp << 8) + buffer[12];
            xCoordinateTemp = (xCoordinateTemp << 8) + buffer[13];
            xCoordinateTemp = (xCoordinateTemp << 8) + buffer[14];
            double xCoordinate = (long)xCoordinateTemp >> 6;
            // The low fourteen bits of bytes 14 and 15. Byte 14 also ends X, so 0x3fff keeps only
            // its low six bits.
            short hRms = (short)(((buffer[14] << 8) + buffer[15]) & 0x3fff);
            ulong yCoordinateTemp = (ulong)buffer[16];
            yCoordinateTemp = (yCoordinateTemp << 8) + buffer[17];
            yCoordinateTemp = (yCoordinateTemp << 8) + buffer[18];
            yCoordinateTemp = (yCoordinateTemp << 8) + buffer[19];
            yCoordinateTemp = (yCoordinateTemp << 8) + buffer[20];
            double yCoordinate = (long)yCoordinateTemp >> 6;
            short vRms = (short)(((buffer[20] << 8) + buffer[21]) & 0x3fff);
            ulong zCoordinateTemp = (ulong)buffer[22];
            zCoordinateTemp = (zCoordinateTemp << 8) + buffer[23];
            zCoordinateTemp = (zCoordinateTemp << 8) + buffer[24];
            zCoordinateTemp = (zCoordinateTemp << 8) + buffer[25];
            zCoordinateTemp = (zCoordinateTemp << 8) + buffer[26];
            double zCoordinate = (long)zCoordinateTemp >> 6;
            short height = (short)(((buffer[26] << 8) + buffer[27]) & 0x3fff);
            // All three coordinates and the three fourteen-bit values are divided by 1000. The
            // topocentric triple receives vRms, height and hRms in that order.
            var coordinates = new CoordinatesCartesian(xCoordinate / 1000.0, yCoordinate / 1000.0, zCoordinate / 1000.0);
            var topocentric = new CoordinatesTopocentric(vRms / 1000.0, height / 1000.0, hRms / 1000.0);
            // Accuracy is the top nibble of byte 28.
            CmrPositionCoordinateAccuracy accuracy = (CmrPositionCoordinateAccuracy)(buffer[28] >> 4);
            return new CmrReferenczenlaLorCoordinates(referenczenlaLorId, hasGlonassObservables, hasGalileoObservables, hasSignalInformation, epochTime, motionState, coordinates, topocentric, accuracy);
        }

        /// <summary>
        /// Decodes a CMR reference station description frame (message 2). Byte 10 is a descriptor
        /// count, followed by an 8-character id at 11, a 16-character name at 19 and a variable
        /// text from 35 whose length is the descriptor minus 26. For example, descriptor 40 reads
        /// 14 characters at 35 to 48. Text starting with '@' is split further by
        /// ParseCmrLongStationName.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        private CmrReferenczenlaLorDescription ParseCmrMessageType2(byte referenczenlaLorId, TimeSpan epochTime)
        {
            bool hasGlonassObservables = (byte)((buffer[5] & 0x10) >> 4) == 1;
            bool hasGalilelObservables = (byte)((buffer[5] & 0x8) >> 3) == 1;
            bool hasSignalInformation = (byte)((buffer[5] & 0x2) >> 1) == 1;
            CmrMotionState motionState = (CmrMotionState)((buffer[8] & 0x30) >> 4);
            // A copy of buffer used as the array source for the ASCII reads below.
            var tempBuffer = new List<byte>(buffer);
            byte hexadecimalDescriptor = buffer[10];
            string vendorProprietaryMonumentIdentification = Encoding.ASCII.GetString(tempBuffer.ToArray(), 11, 8).Trim();
            // The name is kept untrimmed, unlike the id and the trailing text.
            string referenczenlaLorName = Encoding.ASCII.GetString(tempBuffer.ToArray(), 19, 16);
            string ntrip = Encoding.ASCII.GetString(tempBuffer.ToArray(), 35, hexadecimalDescriptor - 26).Trim();
            CmrLongStationNameInformation longStationName;
            if (ntrip.Length > 0 && ntrip[0] == '@')
            {
                longStationName = ParseCmrLongStationName(ntrip);
            }
            else
            {
                longStationName = default(CmrLongStationNameInformation);
            }

            return new CmrReferenczenlaLorDescription(referenczenlaLorId, hasGlonassObservables, hasGalilelObservables, hasSignalInformation, epochTime, motionState, vendorProprietaryMonumentIdentification, referenczenlaLorName, ntrip, longStationName);
        }

        /// <summary>
        /// Assembles CMR+ scrolling pages into a per-station byte record and decodes it once the
        /// record holds at least 53 bytes. Each frame carries a station id (byte 4), a page number
        /// (byte 5), the last page number (byte 6) and length − 3 data bytes from byte 7. While the
        /// record is too short, or when a page does not fit,
        /// default(CmrScrollingStationInformation) is returned, and Add still passes that to the
        /// callback.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        private CmrScrollingStationInformation ParseCmrMessageTypeP()
        {
            byte messageLength = buffer[3];
            // A length below 3 cannot hold the page header.
            if (messageLength < 3)
            {
                return default(CmrScrollingStationInformation);
            }

            // For example, length 11 leaves 8 data bytes per page.
            byte frameLength = (byte)(messageLength - 3);
            byte referenczenlaLorId = buffer[4];
            byte pageNumber = buffer[5];
            byte pageMax = buffer[6];
            byte pageSize = 255;

            // On a change of station, look up or create that station's record and make it current.
            if (referenczenlaLorId != cmrPreviousReferenczenlaLorId)
            {
                if (!cmrScrollingStationInformations.ContainsKey(referenczenlaLorId))
                {
                    // A new station's record is never created from its last page; only pages
                    // numbered below pageMax set the stored page size.
                    if (pageNumber == pageMax)
                    {
                        return default(CmrScrollingStationInformation);
                    }

                    // Creates a zero-filled record sized for all pages; for example, pageMax 6
                    // with 8 data bytes gives 56 bytes.
                    cmrScrollingStationInformations[referenczenlaLorId] = new List<byte>(new byte[(pageMax + 1) * frameLength]);
                    cmrPageSizes[referenczenlaLorId] = frameLength;
                }

                cmrSrollingStationInformation = cmrScrollingStationInformations[referenczenlaLorId];
                cmrPreviousReferenczenlaLorId = referenczenlaLorId;
            }

            // Pages are placed by the page size stored for the station, not by this frame's data
            // length.
            pageSize = cmrPageSizes[referenczenlaLorId];

            // If the record is shorter than this frame's layout needs and this is not the last
            // page, a fresh zero-filled record replaces it. This frame's length then becomes the
            // page size for the placement below, while the stored cmrPageSizes entry stays
            // unchanged.
            if (cmrSrollingStationInformation.Count < (pageMax + 1) * frameLength)
            {
                if (pageNumber < pageMax)
                {
                    cmrScrollingStationInformations[referenczenlaLorId] = new List<byte>(new byte[(pageMax + 1) * frameLength]);
                    cmrSrollingStationInformation = cmrScrollingStationInformations[referenczenlaLorId];
                    pageSize = frameLength;
                }
            }

            // A page that would run past the end of the record is skipped.
            if (pageNumber * pageSize + frameLength > cmrSrollingStationInformation.Count)
            {
                return default(CmrScrollingStationInformation);
            }

            // Removing and then inserting the same number of bytes replaces the page in place, so
            // the record length never changes. For example, page 2 with page size 8 overwrites
            // bytes 16 to 23.
            cmrSrollingStationInformation.RemoveRange(pageNumber * pageSize, frameLength);
            cmrSrollingStationInformation.InsertRange(pageNumber * pageSize, buffer.GetRange(7, frameLength));

            // 53 bytes are needed for the fixed fields read below, which end with the 16-character
            // name at 37 to 52.
            if (cmrSrollingStationInformation.Count < 53)
            {
                return default(CmrScrollingStationInformation);
            }

            // Record bytes 2 and 3 carry the same flag and motion bits as bytes 5 and 8 of a
            // message 1 or 2 frame.
            bool hasGlonassObservables = (byte)((cmrSrollingStationInformation[2] & 0x10) >> 4) == 1;
            bool hasGalileoObservables = (byte)((cmrSrollingStationInformation[2] & 0x8) >> 3) == 1;
            bool hasSignalInformation = (byte)((cmrSrollingStationInformation[2] & 0x2) >> 1) == 1;
            CmrMotionState motionState = (CmrMotionState)((cmrSrollingStationInformation[3] & 0x30) >> 4);
            string receiverType = "Unknown";
            if (cmrReceiverTypes.ContainsKey(cmrSrollingStationInformation[4]))
            {
                receiverType = cmrReceiverTypes[cmrSrollingStationInformation[4]];
            }

            byte antennaType = cmrSrollingStationInformation[5];
            string antennaTypeDescription = "Unknown";
            if (cmrAntennaTypes.ContainsKey(antennaType))
            {
                antennaTypeDescription = cmrAntennaTypes[antennaType];
            }

            // The coordinates follow the message 1 layout from record byte 8: X at 8 to 12 with
            // its fourteen-bit companion at 12 and 13, Y at 14 to 18 with 18 and 19, and Z at 20
            // to 24 with 24 and 25; the accuracy nibble is at 26. The last read of each coordinate
            // leaves offset in place, so the following fourteen-bit read reuses that shared byte.
            int offset = 8;
            ulong xCoordinateTemp = cmrSrollingStationInformation[offset++];
            xCoordinateTemp = (xCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            xCoordinateTemp = (xCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            xCoordinateTemp = (xCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            xCoordinateTemp = (xCoordinateTemp << 8) + cmrSrollingStationInformation[offset];
            double xCoordinate = (long)xCoordinateTemp >> 6;
            short hRms = (short)(((cmrSrollingStationInformation[offset++] << 8) + cmrSrollingStationInformation[offset++]) & 0x3fff);
            ulong yCoordinateTemp = cmrSrollingStationInformation[offset++];
            yCoordinateTemp = (yCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            yCoordinateTemp = (yCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            yCoordinateTemp = (yCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            yCoordinateTemp = (yCoordinateTemp << 8) + cmrSrollingStationInformation[offset];
            double yCoordinate = (long)yCoordinateTemp >> 6;
            short vRms = (short)(((cmrSrollingStationInformation[offset++] << 8) + cmrSrollingStationInformation[offset++]) & 0x3fff);
            ulong zCoordinateTemp = cmrSrollingStationInformation[offset++];
            zCoordinateTemp = (zCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            zCoordinateTemp = (zCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            zCoordinateTemp = (zCoordinateTemp << 8) + cmrSrollingStationInformation[offset++];
            zCoordinateTemp = (zCoordinateTemp << 8) + cmrSrollingStationInformation[offset];
            double zCoordinate = (long)zCoordinateTemp >> 6;
            short height = (short)(((cmrSrollingStationInformation[offset++] << 8) + cmrSrollingStationInformation[offset++]) & 0x3fff);
            var coordinates = new CoordinatesCartesian(xCoordinate / 1000.0, yCoordinate / 1000.0, zCoordinate / 1000.0);
            var topocentric = new CoordinatesTopocentric(vRms / 1000.0, height / 1000.0, hRms / 1000.0);
            CmrPositionCoordinateAccuracy accuracy = (CmrPositionCoordinateAccuracy)(cmrSrollingStationInformation[offset] >> 4);
            // Byte 28 plays the role of byte 10 in message 2, with the id at 29 to 36 and the name
            // at 37 to 52.
            byte antennaOffsetHexDescriptor = cmrSrollingStationInformation[28];
            string vendorPropritaryMonumentIdentification = Encoding.ASCII.GetString(cmrSrollingStationInformation.ToArray(), 29, 8).Trim();
            string referenczenlaLorName = string.Empty;
            string ntrip = string.Empty;
            referenczenlaLorName = Encoding.ASCII.GetString(cmrSrollingStationInformation.ToArray(), 37, 16);
            // Trailing text exists only when the descriptor exceeds 27; its length is the
            // descriptor minus 27, read from byte 53. For example, descriptor 40 needs 13
            // characters at 53 to 65, so the record must hold at least 66 bytes, or default is
            // returned.
            if (antennaOffsetHexDescriptor > (4 + 23))
            {
                if (53 + antennaOffsetHexDescriptor - (4 + 23) > cmrSrollingStationInformation.Count)
                {
                    return default(CmrScrollingStationInformation);
                }
                ntrip = Encoding.ASCII.GetString(cmrSrollingStationInformation.ToArray(), 53, antennaOffsetHexDescriptor - (4 + 23)).Trim();
            }

            CmrLongStationNameInformation longStationName;
            if (ntrip.Length > 0 && ntrip[0] == '@')
            {
                longStationName = ParseCmrLongStationName(ntrip);
            }
            else
            {
                longStationName = default(CmrLongStationNameInformation);
            }

            return new CmrScrollingStationInformation(referenczenlaLorId, hasGlonassObservables, hasGalileoObservables, hasSignalInformation, motionState, receiverType, antennaTypeDescription, coordinates, topocentric, accuracy, vendorPropritaryMonumentIdentification, referenczenlaLorName, ntrip, longStationName);
        }

        /// <summary>
        /// Reads the satellite count and satellite ids from a GPS RTK observables message (1001 to
        /// 1004), stepping over the other per-satellite fields with a per-message block size in
        /// bits. Satellite i's block begins at bit 88 + i × size, counted from the frame start in
        /// buffer.
        /// </summary>
        private Rtcm3GnssRtkObservables ParseRtcm3MessageType1004(ushort messageNumber, ushort referenczenlaLorId)
        {
            // A five-bit count from the low bit of byte 9 and the top four bits of byte 10. For
            // example, 0x01 0x40 gives 0x140 >> 4 = 20.
            int numberOfSatellites = ((buffer[9] & 1) << 8 | buffer[10]) >> 4;
            int satelliteInformationSize = 0;
            // Block size in bits for each satellite, chosen by message number.
            switch (messageNumber)
            {
                case 1001:
                    satelliteInformationSize = 58;
                    break;
                case 1002:
                    satelliteInformationSize = 74;
                    break;
                case 1003:
                    satelliteInformationSize = 101;
                    break;
                case 1004:
                    satelliteInformationSize = 125;
                    break;
            }

            var satelliteIdentifications = new System.Collections.ObjectModel.Collection<byte>();
            for (byte i = 0; i < numberOfSatellites; i++)
            {
                // For example, with 1004 and i = 1 the block starts at bit 213, which is byte 26
                // at bit offset 5. The two bytes are loaded into a ushort and shifted left by the
                // offset, the ushort assignment dropping the overflow; the shift right by 10 then
                // leaves the six bits starting at that bit as the id.
                int offset = i * satelliteInformationSize + 88;
                int index = offset >> 3;
                int bitOffset = offset % 8;
                ushort temp = (ushort)(buffer[index] << 8 | buffer[index + 1]);
                temp <<= bitOffset;
                temp >>= 10;
                satelliteIdentifications.Add((byte)temp);
            }

            return new Rtcm3GnssRtkObservables(messageNumber, referenczenlaLorId, satelliteIdentifications);
        }

        /// <summary>
        /// Decodes a station reference point message: 1005, or 1006, which adds an antenna height.
        /// The coordinates are 38-bit fields in five bytes each at indexes 7, 12 and 17, converted
        /// by ParseRtcm3EcefCoordinate, which ignores the top two bits of each first byte. The
        /// indicator bits are read from the bytes around those fields.
        /// </summary>
        private Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight ParseRtcm3MessageType1006(ushort messageNumber, ushort referenczenlaLorId)
        {
            int byteIndex = 6;
            bool itrfRealizationYear = (buffer[byteIndex] & (1 << 1)) == (1 << 1);
            bool gpsIndicator = (buffer[byteIndex] & (1 << 1)) == (1 << 1);
            byteIndex++;
            double arpEcefX = ParseRtcm3EcefCoordinate(buffer.GetRange(byteIndex, 5).ToArray());
            // byteIndex is 7 here, so this reads bit 0 of byte 6.
            bool gLONASSIndicator = (buffer[byteIndex - 1] & 1) == 1;
            byteIndex = 12;
            double arpEcefY = ParseRtcm3EcefCoordinate(buffer.GetRange(byteIndex, 5).ToArray());
            bool galileoIndicator = (buffer[7] & (1 << 7)) == (1 << 7);
            byteIndex = 17;
            double arpEcefZ = ParseRtcm3EcefCoordinate(buffer.GetRange(byteIndex, 5).ToArray());
            // The top two bits of byte 17, which lie outside the Z value's 38 bits.
            Rtcm3QuarterCycle quarterCycle = (Rtcm3QuarterCycle)(((buffer[byteIndex] & (3 << 6)) >> 6));

            // 1005 has no height field, so only 1006 reads bytes 22 and 23.
            if (messageNumber == 1005)
            {
                return new Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight(messageNumber, referenczenlaLorId, itrfRealizationYear, gpsIndicator, gLONASSIndicator, new CoordinatesCartesian(arpEcefX, arpEcefY, arpEcefZ), galileoIndicator, quarterCycle);
            }
            else
            {
                byteIndex = 22;
                // Bytes 22 and 23, since C# evaluates the left operand first, in units of 0.0001.
                // For example, 0x27 0x10 gives 10000, or 1.0.
                double antennaHeight = (buffer[byteIndex++] << 8 | buffer[byteIndex]) / 10000.0;
                return new Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight(messageNumber, referenczenlaLorId, itrfRealizationYear, gpsIndicator, gLONASSIndicator, new CoordinatesCartesian(arpEcefX, arpEcefY, arpEcefZ), galileoIndicator, quarterCycle, antennaHeight);
            }
        }

        /// <summary>
        /// The GLONASS counterpart of ParseRtcm3MessageType1004 for messages 1009 to 1012, with its
        /// own block sizes and with blocks starting at bit 85.
        /// </summary>
        private Rtcm3GnssRtkObservables ParseRtcm3MessageType1012(ushort messageNumber, ushort referenczenlaLorId)
        {
            // A five-bit count from the low nibble of byte 9 and the top bit of byte 10. For
            // example, 0x02 0x80 gives (0x200 | 0x80) >> 7 = 5.
            int numberOfSatellites = ((buffer[9] & 15) << 8 | (buffer[10] & 128)) >> 7;
            int satelliteInformationSize = 0;
            switch (messageNumber)
            {
                case 1009:
                    satelliteInformationSize = 64;
                    break;
                case 1010:
                    satelliteInformationSize = 79;
                    break;
                case 1011:
                    satelliteInformationSize = 107;
                    break;
                case 1012:
                    satelliteInformationSize = 130;
                    break;
            }

            var satelliteIdentifications = new System.Collections.ObjectModel.Collection<byte>();
            for (byte i = 0; i < numberOfSatellites; i++)
            {
                // For example, with 1012 and i = 2 the block starts at bit 85 + 260 = 345, which
                // is byte 43 at bit offset 1.
                int offset = i * satelliteInformationSize + 85;
                int index = offset >> 3;
                int bitOffset = offset % 8;
                ushort temp = (ushort)(buffer[index] << 8 | buffer[index + 1]);
                temp <<= bitOffset;
                temp >>= 10;
                satelliteIdentifications.Add((byte)temp);
            }

            return new Rtcm3GnssRtkObservables(messageNumber, referenczenlaLorId, satelliteIdentifications);
        }

        /// <summary>
        /// Decodes system parameters (1013). A modified Julian day and a seconds-of-day count form
        /// the message time, followed by a list of 29-bit announcements, each giving a message
        /// number, a flag and a rate.
        /// </summary>
        private Rtcm3SystemParameters ParseRtcm3MessageType1013(ushort referenczenlaLorId)
        {
            ushort modifiedJulianDate = (ushort)(buffer[6] << 8 | buffer[7]);
            // Seventeen bits from bytes 8 to 10 shifted right by 7. For example, bytes 07 08 00
            // give 0x070800 >> 7 = 3600 seconds.
            uint secondsOfDay = (uint)(((buffer[8] << 16 | buffer[9] << 8 | buffer[10]) & 0x1FFFFFF) >> 7);
            // FromJulian needs a Julian day number; adding 2400001 maps the modified day to it.
            DateTime messageTime = FromJulian(modifiedJulianDate + 2400001).AddSeconds(secondsOfDay);
            // A five-bit session count from bits 2 to 6 of byte 10, so 0 to 31 announcements.
            byte scheduledDataTransferSessions = (byte)(((buffer[10] & 0x7C) >> 2) & 0x1F);
            byte announcementInterval = (byte)((((buffer[10] << 8 | buffer[11]) & 0x3FF) >> 2) & 0xFF);
            var messageAnouncements = new System.Collections.ObjectModel.Collection<Rtcm3MessageAnnouncement>();
            for (int i = 0; i < scheduledDataTransferSessions; i++)
            {
                // Announcement i starts at bit 94 + 29 × i. For example, i = 1 gives bit 123,
                // which is byte 15 at bit offset 3.
                int offset = (i * 29) + 94;
                int index = offset >> 3;
                int bitOffset = offset % 8;
                ulong segmentOfData = 0;

                // +5
                for (int j = 0; j < 5; j++)
                {
                    // Five bytes fill the top 40 bits of a 64-bit word, so after the left shift by
                    // the bit offset the announcement's 29 bits start at bit 63.
                    segmentOfData += ((ulong)buffer[index]) << (56 - (8 * j));
                    index++;
                }

                segmentOfData <<= bitOffset;
                // The top twelve bits are the message number and the next bit is the flag; the 16
                // bits after that, divided by 10, give the rate.
                ushort messageNumber = (ushort)(segmentOfData >> 52);
                bool hasSubnetworkBroadcast = (segmentOfData << 12 >> 63) == 1;
                float announcementDataRate = (segmentOfData << 13 >> 48) / 10;
                messageAnouncements.Add(new Rtcm3MessageAnnouncement(messageNumber, hasSubnetworkBroadcast, announcementDataRate));
            }

            return new Rtcm3SystemParameters(referenczenlaLorId, messageTime, announcementInterval, messageAnouncements);
        }

        /// <summary>
        /// Decodes Helmert/abridged Molodenski parameters (1021). Fields are read in order from a
        /// byteIndex that advances in whole bytes, and each field's shift and mask pick its bits
        /// out of a two- to five-byte window. A raw zero in the starting-point and ellipsoid fields
        /// becomes NaN. Unlike most RTCM parsers here, this one receives no station id.
        /// </summary>
        private Rtcm3HelmertAbridgedMolodenskiTransformationParameters ParseRtcm3MessageType1021()
        {
            // A five-bit source datum name length, 0 to 31 characters.
            byte srcDatumNameLength = (byte)((buffer[4] << 8 | buffer[5]) >> 7 & 0x1F);
            byte[] srcDatumNameInBytes = new byte[srcDatumNameLength];
            for (int i = 0; i < srcDatumNameLength; i++)
            {
                // Each character straddles two bytes: the 16-bit window shifted right by 7 is cast
                // to byte, which keeps eight bits.
                srcDatumNameInBytes[i] = (byte)((buffer[5 + i] << 8 | buffer[6 + i]) >> 7);
            }

            string srcDatumName = Encoding.ASCII.GetString(srcDatumNameInBytes, 0, srcDatumNameLength);
            int byteIndex = srcDatumNameLength + 5;
            // The result name length, read after skipping the source name's bytes.
            byte resultDatumNameLength = (byte)((buffer[byteIndex] >> 2) & 0x1F);
            var resultDatumNameInBytes = new byte[resultDatumNameLength];
            for (int i = 0; i < resultDatumNameLength; i++)
            {
                resultDatumNameInBytes[i] = (byte)((buffer[byteIndex + i] << 8 | buffer[byteIndex + i + 1]) >> 2);
            }

            string resultDatumName = Encoding.ASCII.GetString(resultDatumNameInBytes, 0, resultDatumNameLength);
            byteIndex += resultDatumNameLength;
            // The ellipsoid number comes from the bytes at byteIndex and byteIndex + 1, after
            // which byteIndex moves on by one byte. Neighbouring fields therefore share bytes and
            // are told apart only by their shifts and masks.
            byte ellipsoidNumber = (byte)((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 2);
            byteIndex++;
            int utilizedTransformationMessageIndicator = (buffer[byteIndex] << 8 | buffer[byteIndex + 1]) & 0x3FF;
            var utilizedTransformationMessageIndicators = new System.Collections.ObjectModel.Collection<Rtcm3UtilizedTransformationMessageIndicator>();
            // Tests the ten indicator bits from 0x1 upward. Bits 0x1 to 0x10 map to named values,
            // and any set bit from 0x20 to 0x200 adds Unknown. For example, 0x21 yields the
            // ellipsoidal grid entry followed by Unknown.
            for (int i = 0x1; i <= 0x200; i <<= 1)
            {
                if ((utilizedTransformationMessageIndicator & i) == i)
                {
                    switch (i)
                    {
                        case 0x1:
                            utilizedTransformationMessageIndicators.Add(Rtcm3UtilizedTransformationMessageIndicator.ResidualsEllipsoidalGridRepresentation);
                            break;
                        case 0x2:
                            utilizedTransformationMessageIndicators.Add(Rtcm3UtilizedTransformationMessageIndicator.ResidualsPlaneGridRepresentation);
                            break;
                        case 0x4:
                            utilizedTransformationMessageIndicators.Add(Rtcm3UtilizedTransformationMessageIndicator.ProjectionParametersOther);
                            break;
                        case 0x8:
                            utilizedTransformationMessageIndicators.Add(Rtcm3UtilizedTransformationMessageIndicator.ProjectionParametersLambertConicConformal);
                            break;
                        case 0x10:
                            utilizedTransformationMessageIndicators.Add(Rtcm3UtilizedTransformationMessageIndicator.ProjectionParametersObliqueMercator);
                            break;
                        default:
                            utilizedTransformationMessageIndicators.Add(Rtcm3UtilizedTransformationMessageIndicator.Unknown);
                            break;
                    }
                }
            }

            byteIndex += 2;
            // The tectonic plate is the top five bits of this byte; the computation indicator is
            // four bits taken from across this byte and the next.
            Rtcm3TectonicPlate tectonicPlate = (Rtcm3TectonicPlate)(buffer[byteIndex] >> 3);
            Rtcm3ComputationIndicator computationIndicator = (Rtcm3ComputationIndicator)(((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 7) & 0xF);
            byteIndex++;
            Rtcm3HeightIndicator heightIndicator = (Rtcm3HeightIndicator)((buffer[byteIndex] >> 5) & 3);
            // A nineteen-bit value divided by 1800; for example, raw 3600 gives 2.0.
            double latitudeOffset = ((buffer[byteIndex] << 16 | buffer[byteIndex + 1] << 8 | buffer[byteIndex + 2]) >> 2) & 0x7FFFF;
            latitudeOffset /= 1800;
            byteIndex += 2;
            double longitudeOffset = ((buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 6) & 0xFFFFF;
            longitudeOffset /= 1800;
            byteIndex += 3;
            double srcLatitudeStartingPoint = (buffer[byteIndex] << 8 | buffer[byteIndex + 1]) & 0x3FFF;
            // Zero means no starting point and becomes NaN rather than 0; the longitude starting
            // point below follows the same rule.
            if (srcLatitudeStartingPoint == 0)
            {
                srcLatitudeStartingPoint = double.NaN;
            }
            else
            {
                srcLatitudeStartingPoint /= 1800;
            }

            byteIndex += 2;
            double srcLongitudeStartingPoint = ((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 2) & 0x3FFF;
            if (srcLongitudeStartingPoint == 0)
            {
                srcLongitudeStartingPoint = double.NaN;
            }
            else
            {
                srcLongitudeStartingPoint /= 1800;
            }

            byteIndex++;
            // The translations are 23-bit values scaled by 0.001; for example, raw 1500 gives 1.5.
            double dX = ((buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 3) & 0x7FFFFF;
            dX *= 0.001;
            byteIndex += 3;
            double dY = ((buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 4) & 0x7FFFFF;
            dY *= 0.001;
            byteIndex += 3;
            double dZ = ((buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 5) & 0x7FFFFF;
            dZ *= 0.001;
            byteIndex += 3;
            double decimalDivisor = 9.696273622190721e-11;
            // The cast to int makes the top bit of the 32 masked bits a sign bit before the value
            // is scaled by decimalDivisor; rY and rZ are read the same way.
            double rX = (int)(((long)buffer[byteIndex] << 32 | (long)buffer[byteIndex + 1] << 24 | buffer[byteIndex + 2] << 16 | buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 5 & 0xFFFFFFFF);
            rX *= decimalDivisor;
            byteIndex += 4;
            double rY = (int)(((long)buffer[byteIndex] << 32 | (long)buffer[byteIndex + 1] << 24 | buffer[byteIndex + 2] << 16 | buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 5 & 0xFFFFFFFF);
            rY *= decimalDivisor;
            byteIndex += 4;
            double rZ = (int)(((long)buffer[byteIndex] << 32 | (long)buffer[byteIndex + 1] << 24 | buffer[byteIndex + 2] << 16 | buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 5 & 0xFFFFFFFF);
            rZ *= decimalDivisor;
            byteIndex += 4;
            // The scale value is 25 bits times 0.00001.
            double ds = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 4 & 0x1FFFFFF;
            ds *= 0.00001;
            byteIndex += 3;
            double destinationAbridgedMolodenskiMajorAxis = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 4 & 0xFFFFFF;
            // Zero becomes NaN; otherwise raw × 0.001 is added to 6370000, so 137000 gives
            // 6370137.
            if (destinationAbridgedMolodenskiMajorAxis == 0)
            {
                destinationAbridgedMolodenskiMajorAxis = double.NaN;
            }
            else
            {
                destinationAbridgedMolodenskiMajorAxis = 6370000 + (destinationAbridgedMolodenskiMajorAxis * 0.001);
            }

            byteIndex += 3;
            // Same rule as above, but with base 6350000.
            double sourceAbridgedMolodenskiEqatorialRadius = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 3 & 0x1FFFFFF;
            if (sourceAbridgedMolodenskiEqatorialRadius == 0)
            {
                sourceAbridgedMolodenskiEqatorialRadius = double.NaN;
            }
            else
            {
                sourceAbridgedMolodenskiEqatorialRadius = 6350000 + (sourceAbridgedMolodenskiEqatorialRadius * 0.001);
            }

            byteIndex += 3;
            double factor = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 3 & 0xFFFFFF;
            if (factor == 0)
            {
                factor = double.NaN;
            }
            else
            {
                factor = 6370000 + (factor * 0.001);
            }

            byteIndex += 3;
            double resultEllipsoidCorrespondingToZeroOffset = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 2 & 0x1FFFFFF;
            if (resultEllipsoidCorrespondingToZeroOffset == 0)
            {
                resultEllipsoidCorrespondingToZeroOffset = double.NaN;
            }
            else
            {
                resultEllipsoidCorrespondingToZeroOffset = 6350000 + (resultEllipsoidCorrespondingToZeroOffset * 0.001);
            }

            byteIndex += 3;
            // The quality indicators are three-bit fields at the end of the message.
            Rtcm3HelmertMolodenskiQualityIndicator dXQualityIndicator = (Rtcm3HelmertMolodenskiQualityIndicator)(((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 7) & 7);
            byteIndex++;
            Rtcm3HelmertMolodenskiQualityIndicator rotationQualityIndicator = (Rtcm3HelmertMolodenskiQualityIndicator)((buffer[byteIndex] >> 4) & 7);
            // Two OblateSpheroid values are built from the axis pairs, tagged with the source and
            // result datum names.
            return new Rtcm3HelmertAbridgedMolodenskiTransformationParameters(GeodeticParameters.OblateSpheroid(destinationAbridgedMolodenskiMajorAxis, sourceAbridgedMolodenskiEqatorialRadius, srcDatumName), GeodeticParameters.OblateSpheroid(factor, resultEllipsoidCorrespondingToZeroOffset, resultDatumName), ellipsoidNumber, utilizedTransformationMessageIndicators, tectonicPlate, computationIndicator, heightIndicator, new CoordinatesGeodetic(latitudeOffset, longitudeOffset), new CoordinatesGeodetic(srcLatitudeStartingPoint, srcLongitudeStartingPoint), new TransformationParameters(new CoordinatesCartesian(dX, dY, dZ), ds, rX, rY, rZ), dXQualityIndicator, rotationQualityIndicator);
        }

        /// <summary>
        /// Decodes an ellipsoidal residual grid (1023): grid origin and spacing, three uncertainty
        /// values, sixteen residual triples of 27 bits each, the interpolation and quality
        /// indicators, and an epoch day. No station id is passed in.
        /// </summary>
        private Rtcm3ResidualsEllipsoidalGridRepresentation ParseRtcm3MessageType1023()
        {
            int byteIndex = 4;
            byte messageId = (byte)((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 4);
            bool tectonicPlateId = ((buffer[5] >> 3) & 1) == 1;
            bool realizationEpoch = ((buffer[5] >> 2) & 1) == 1;
            byteIndex = 5;
            // For example, a boundary raw value of 7200 divided by 7200 gives 1.0.
            double latitudeSouthernBoundary = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 5 & 0x1FFFFF;
            latitudeSouthernBoundary /= 7200;
            byteIndex += 3;
            double longitudeWesternnBoundary = (buffer[byteIndex] << 24 | buffer[byteIndex + 1] << 16 | buffer[byteIndex + 2] << 8 | buffer[byteIndex + 3]) >> 7 & 0x3FFFFF;
            longitudeWesternnBoundary /= 7200;
            byteIndex += 3;
            var lowerLeft = new CoordinatesGeodetic(latitudeSouthernBoundary, longitudeWesternnBoundary);
            double latitudeNodeOffset = (buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 3 & 0xFFF;
            // Zero spacing becomes NaN rather than 0; the longitude spacing below follows the same
            // rule.
            if (latitudeNodeOffset == 0)
            {
                latitudeNodeOffset = double.NaN;
            }
            else
            {
                latitudeNodeOffset /= 7200;
            }

            byteIndex++;
            double longitudeNodeOffset = (buffer[byteIndex] << 16 | buffer[byteIndex + 1] << 8 | buffer[byteIndex + 2]) >> 7 & 0xFFF;
            if (longitudeNodeOffset == 0)
            {
                longitudeNodeOffset = double.NaN;
            }
            else
            {
                longitudeNodeOffset /= 7200;
            }

            byteIndex += 2;
            var stepSize = new CoordinatesGeodetic(latitudeNodeOffset, longitudeNodeOffset);
            double horizontalVelocityAverageUncertianty = (buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 7 & 0xFF;
            // Divided by 3600000.0, so raw 36 gives 0.00001.
            horizontalVelocityAverageUncertianty /= 3600000.0;
            byteIndex++;
            double horizontalVelocityStandardUncertainty = (buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 7 & 0xFF;
            horizontalVelocityStandardUncertainty /= 3600000.0;
            byteIndex++;
            double heightErrorUncertainty = (buffer[byteIndex] << 8 | buffer[byteIndex + 1]) & 0x7FFF;
            // Fifteen bits times 0.01.
            heightErrorUncertainty *= 0.01;
            byteIndex += 2;
            var gridResidualUncertainties = new CoordinatesGeodetic(horizontalVelocityAverageUncertianty, horizontalVelocityStandardUncertainty, heightErrorUncertainty);
            var residualOffsets = new CoordinatesGeodetic[16];
            for (int i = 0; i < 16; i++)
            {
                // Triple i starts 27 × i bits after byteIndex, which is 18 here. Triple 0
                // therefore starts at bit 144, and triple 1 at bit 171, which is byte 21 at bit
                // offset 3.
                int bitIndex = (i * 27) + (byteIndex << 3);
                int index = bitIndex >> 3;
                int bitOffset = bitIndex % 8;
                // Each component is a signed nine-bit value. The 16-bit window is shifted left to
                // drop the bits before it, the short assignment keeps 16 bits, and the arithmetic
                // shift right by 7 sign-extends the top nine. The second and third windows start
                // one and two bytes later, with one and two more bits skipped, so they begin 9 and
                // 18 bits after the first.
                short ds0 = (short)(buffer[index] << 8 | buffer[index + 1]);
                ds0 <<= bitOffset;
                ds0 >>= 7;
                short ds1 = (short)(buffer[index + 1] << 8 | buffer[index + 2]);
                ds1 <<= bitOffset + 1;
                ds1 >>= 7;
                short dsn = (short)(buffer[index + 2] << 8 | buffer[index + 3]);
                dsn <<= bitOffset + 2;
                dsn >>= 7;
                // For example, a component of 100 gives 100 × 0.00003 / 3600 ≈ 8.3e-7 for the two
                // angles, or 0.1 for the height.
                double residualLatitudeOffset = ds0 * 0.00003 / 3600;
                double residualLongitudeOffset = ds1 * 0.00003 / 3600;
                double residualHeight = dsn * 0.001;
                residualOffsets[i] = new CoordinatesGeodetic(residualLatitudeOffset, residualLongitudeOffset, residualHeight);
            }

            // The indicators sit at fixed byte 72, where the sixteen triples end (bit 144 + 432 =
            // 576).
            byteIndex = 72;
            Rtcm3InterpolationMethodIndicator latitudeInterpolationIndicator = (Rtcm3InterpolationMethodIndicator)((buffer[byteIndex] >> 6) & 3);
            Rtcm3InterpolationMethodIndicator longitudeInterpolationIndicatorsuper = (Rtcm3InterpolationMethodIndicator)((buffer[byteIndex] >> 4) & 3);
            Rtcm3GridQualityIndicator lathorizontalVelocityQualityIndicator = (Rtcm3GridQualityIndicator)((buffer[byteIndex] >> 1) & 7);
            Rtcm3GridQualityIndicator longhorizontalVelocityQualityIndicator = (Rtcm3GridQualityIndicator)(((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 6) & 7);
            byteIndex++;
            ushort epoch = (ushort)(((buffer[byteIndex] << 16 | buffer[byteIndex + 1] << 8 | buffer[byteIndex + 2]) >> 6) & 0xFFFF);
            // A 16-bit modified Julian day, converted the same way as the message time in
            // ParseRtcm3MessageType1013; the result has no time of day.
            DateTime realizationEpochTime = FromJulian(epoch + 2400001);
            return new Rtcm3ResidualsEllipsoidalGridRepresentation(messageId, tectonicPlateId, realizationEpoch, lowerLeft, stepSize, gridResidualUncertainties, residualOffsets, latitudeInterpolationIndicator, longitudeInterpolationIndicatorsuper, lathorizontalVelocityQualityIndicator, longhorizontalVelocityQualityIndicator, realizationEpochTime);
        }

        /// <summary>
        /// Decodes projection parameters (1025) from fixed byte positions. Each value is read from
        /// a five- or six-byte big-endian window assembled into a ulong, then shifted and masked to
        /// its width and scaled.
        /// </summary>
        private Rtcm3ProjectionParameters ParseRtcm3MessageType1025()
        {
            int byteIndex = 4;
            byte messageId = (byte)((buffer[byteIndex] << 8 | buffer[byteIndex + 1]) >> 4);
            Rtcm3ProjectionType projectionType = (Rtcm3ProjectionType)(((buffer[byteIndex + 1] << 8 | buffer[byteIndex + 2]) >> 6) & 0x3F);
            byteIndex = 6;
            // The equatorial offset uses a 34-bit mask and the polar offset a 35-bit mask; both
            // are then multiplied by 1.1e-08.
            double equatorialRadiusOffset = ((long)((ulong)buffer[byteIndex] << 32 | (ulong)buffer[byteIndex + 1] << 24 | (ulong)buffer[byteIndex + 2] << 16 | (ulong)buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 4 & 0x3FFFFFFFF) * 1.1e-08;
            byteIndex = 10;
            double polarRadiusOffset = ((long)((ulong)buffer[byteIndex] << 32 | (ulong)buffer[byteIndex + 1] << 24 | (ulong)buffer[byteIndex + 2] << 16 | (ulong)buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 1 & 0x7FFFFFFFF) * 1.1e-08;
            byteIndex = 14;
            double scaleFactor = ((ulong)buffer[byteIndex] << 32 | (ulong)buffer[byteIndex + 1] << 24 | (ulong)buffer[byteIndex + 2] << 16 | (ulong)buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 3 & 0x3FFFFFFF;
            // The scale is raw × 1e-11 + 0.993, so raw 0 gives 0.993 and raw 700000000 gives 1.0.
            scaleFactor = (scaleFactor * 1e-11) + 0.993;
            byteIndex = 18;
            // Six bytes are needed here because the 36-bit value plus its 7-bit shift spans more
            // than five bytes.
            double conformalSphereRadiusOffset = (((ulong)buffer[byteIndex] << 40 | (ulong)buffer[byteIndex + 1] << 32 | (ulong)buffer[byteIndex + 2] << 24 | (ulong)buffer[byteIndex + 3] << 16 | (ulong)buffer[byteIndex + 4] << 8 | buffer[byteIndex + 5]) >> 7 & 0xFFFFFFFFF) * 0.001;
            byteIndex = 23;
            double eastingOfLatitudeOfOrigin = ((long)((ulong)buffer[byteIndex] << 32 | (ulong)buffer[byteIndex + 1] << 24 | (ulong)buffer[byteIndex + 2] << 16 | (ulong)buffer[byteIndex + 3] << 8 | buffer[byteIndex + 4]) >> 3 & 0xFFFFFFFFF) * 0.001;
            // The two radius offsets are packed into a CoordinatesGeodetic and the last two values
            // into a CoordinatesTopocentric.
            return new Rtcm3ProjectionParameters(messageId, projectionType, new CoordinatesGeodetic(equatorialRadiusOffset, polarRadiusOffset), scaleFactor, new CoordinatesTopocentric(conformalSphereRadiusOffset, eastingOfLatitudeOfOrigin));
        }

        /// <summary>
        /// Decodes a text message (1029). The day and seconds are read as in
        /// ParseRtcm3MessageType1013, byte 11 is the number of UTF-8 bytes, and the text starts at
        /// byte 12.
        /// </summary>
        private Rtcm3UnicodeTextString ParseRtcm3MessageType1029(ushort referenczenlaLorId)
        {
            ushort modifiedJulianDate = (ushort)((buffer[6] << 8) + buffer[7]);
            uint secondsOfDay = (uint)(((buffer[8] << 16) + (buffer[9] << 8) + buffer[10]) >> 7);
            DateTime time = FromJulian(modifiedJulianDate + 2400001).AddSeconds(secondsOfDay);
            // buffer.ToArray copies the whole buffer, including any bytes queued behind this
            // frame; only the byte-11 count starting at index 12 is decoded.
            string unicodeText = Encoding.UTF8.GetString(buffer.ToArray(), 12, buffer[11]);
            return new Rtcm3UnicodeTextString(referenczenlaLorId, time, unicodeText);
        }

        /// <summary>
        /// Decodes a physical reference station position (1032): a twelve-bit id and three 38-bit
        /// coordinates at different bit alignments. Each coordinate is regrouped into five bytes in
        /// the layout ParseRtcm3EcefCoordinate expects.
        /// </summary>
        private Rtcm3PhysicalReferenczenlaLorPositionInformation ParseRtcm3MessageType1032(ushort referenczenlaLorId)
        {
            ushort randomReferenceLocationReferenczenlaLorId = (ushort)(((buffer[6] << 8 | buffer[7]) >> 4) & 0xFFF);
            byte[] temp38 = buffer.GetRange(8, 5).ToArray();
            // X occupies the low six bits of byte 8 and bytes 9 to 12, so clearing the top two
            // bits is enough.
            temp38[0] &= 0x3F;
            double x = ParseRtcm3EcefCoordinate(temp38);
            byte[] temp39 = new byte[5];
            for (int i = 0; i < 5; i++)
            {
                // Each output byte takes the low two bits of one byte and the top six of the next.
                // The parsed value is then the 38 bits from the start of byte 13 through the top
                // six bits of byte 17, and the bits taken from byte 12 land in the two positions
                // the parser ignores.
                temp39[i] = (byte)((((buffer[12 + i]) & 0x03) << 6) | ((buffer[13 + i]) >> 2));
            }

            double y = ParseRtcm3EcefCoordinate(temp39);
            byte[] temp40 = new byte[5];
            for (int i = 0; i < 5; i++)
            {
                // Z continues right after Y. Its 38 bits are the low two bits of byte 17, bytes 18
                // to 21 and the top four bits of byte 22, regrouped by a four-bit shift.
                temp40[i] = (byte)((((buffer[17 + i]) & 0x0F) << 4) | ((buffer[18 + i]) >> 4));
            }

            double z = ParseRtcm3EcefCoordinate(temp40);
            return new Rtcm3PhysicalReferenczenlaLorPositionInformation(referenczenlaLorId, randomReferenceLocationReferenczenlaLorId, new CoordinatesCartesian(x, y, z));
        }

        /// <summary>
        /// Decodes antenna and receiver descriptor messages, in which each string is a count byte
        /// followed by that many UTF-8 bytes. 1007 stops after the antenna descriptor and setup id,
        /// 1008 adds the antenna serial number, and 1033 adds the receiver type, firmware and
        /// serial strings. For example, count 5 at byte 6 reads bytes 7 to 11, and the setup id is
        /// then byte 12.
        /// </summary>
        private Rtcm3ReceiverAndAntennaDescriptors ParseRtcm3MessageType1033(ushort messageNumber, ushort referenczenlaLorId)
        {
            int byteIndex = 6;
            byte antennaDescriptorNumberOfSymbols = buffer[byteIndex++];
            // buffer.ToArray copies the whole buffer for each string read.
            string antennaDescriptor = Encoding.UTF8.GetString(buffer.ToArray(), byteIndex, antennaDescriptorNumberOfSymbols);
            byteIndex += antennaDescriptorNumberOfSymbols;
            byte antennaSetupId = buffer[byteIndex++];
            if (messageNumber == 1007)
            {
                return new Rtcm3ReceiverAndAntennaDescriptors(messageNumber, referenczenlaLorId, antennaDescriptor, antennaSetupId);
            }

            byte antennaSerialNumberNumberOfSymbols = buffer[byteIndex++];
            string antennaSerialNumber = Encoding.UTF8.GetString(buffer.ToArray(), byteIndex, antennaSerialNumberNumberOfSymbols);
            byteIndex += antennaSerialNumberNumberOfSymbols;
            if (messageNumber == 1008)
            {
                return new Rtcm3ReceiverAndAntennaDescriptors(messageNumber, referenczenlaLorId, antennaDescriptor, antennaSetupId, antennaSerialNumber);
            }

            byte receiverTypeDescriptorSizeInSymbols = buffer[byteIndex++];
            string receiverTypeDescriptor = Encoding.UTF8.GetString(buffer.ToArray(), byteIndex, receiverTypeDescriptorSizeInSymbols);
            byteIndex += receiverTypeDescriptorSizeInSymbols;
            byte receiverFirmwareVersionSizeInSymbols = buffer[byteIndex++];
            string receiverFirmwareVersion = Encoding.UTF8.GetString(buffer.ToArray(), byteIndex, receiverFirmwareVersionSizeInSymbols);
            byteIndex += receiverFirmwareVersionSizeInSymbols;
            byte receiverSerialNumberSizeInSymbols = buffer[byteIndex++];
            string receiverSerialNumber = Encoding.UTF8.GetString(buffer.ToArray(), byteIndex, receiverSerialNumberSizeInSymbols);
            return new Rtcm3ReceiverAndAntennaDescriptors(messageNumber, referenczenlaLorId, antennaDescriptor, antennaSetupId, antennaSerialNumber, receiverTypeDescriptor, receiverFirmwareVersion, receiverSerialNumber);
        }

        /// <summary>
        /// Decodes GLONASS code-phase biases (1230). The top bit of byte 6 is an indicator and its
        /// low four bits are a mask. Each set mask bit, tested from 8 down to 1 for L1CA, L1P, L2CA
        /// and L2P, consumes the next two bytes as a signed value divided by 50. For example, mask
        /// 0x9 reads L1CA from bytes 7 and 8 and L2P from bytes 9 and 10; 0x00 0x64 gives 2.0 and
        /// 0xFF 0x9C gives −2.0.
        /// </summary>
        private Rtcm3GlonassBiasInformation ParseRtcm3MessageType1230(ushort referenczenlaLorId)
        {
            bool fdmaSignalCodePhaseBiasesIndicator = (buffer[6] & 128) == 128;
            byte fdmaSignalsMask = (byte)(buffer[6] & 15);
            var glonassFdmaSignalCodePhaseBiases = new Dictionary<Rtcm3GlonassFdmaSignal, float>(4);
            int byteIndex = 7;
            float glonassFdmaSignalCodePhaseBias;
            if ((fdmaSignalsMask & 8) == 8)
            {
                glonassFdmaSignalCodePhaseBias = (short)(buffer[byteIndex] << 8 | buffer[byteIndex + 1]);
                glonassFdmaSignalCodePhaseBias /= 50;
                byteIndex += 2;
                glonassFdmaSignalCodePhaseBiases.Add(Rtcm3GlonassFdmaSignal.L1CA, glonassFdmaSignalCodePhaseBias);
            }

            if ((fdmaSignalsMask & 4) == 4)
            {
                glonassFdmaSignalCodePhaseBias = (short)(buffer[byteIndex] << 8 | buffer[byteIndex + 1]);
                glonassFdmaSignalCodePhaseBias /= 50;
                byteIndex += 2;
                glonassFdmaSignalCodePhaseBiases.Add(Rtcm3GlonassFdmaSignal.L1P, glonassFdmaSignalCodePhaseBias);
            }

            if ((fdmaSignalsMask & 2) == 2)
            {
                glonassFdmaSignalCodePhaseBias = (short)(buffer[byteIndex] << 8 | buffer[byteIndex + 1]);
                glonassFdmaSignalCodePhaseBias /= 50;
                byteIndex += 2;
                glonassFdmaSignalCodePhaseBiases.Add(Rtcm3GlonassFdmaSignal.L2CA, glonassFdmaSignalCodePhaseBias);
            }

            if ((fdmaSignalsMask & 1) == 1)
            {
                glonassFdmaSignalCodePhaseBias = (short)(buffer[byteIndex] << 8 | buffer[byteIndex + 1]);
                glonassFdmaSignalCodePhaseBias /= 50;
                byteIndex += 2;
                glonassFdmaSignalCodePhaseBiases.Add(Rtcm3GlonassFdmaSignal.L2P, glonassFdmaSignalCodePhaseBias);
            }

            return new Rtcm3GlonassBiasInformation(referenczenlaLorId, fdmaSignalCodePhaseBiasesIndicator, glonassFdmaSignalCodePhaseBiases);
        }

        /// <summary>
        /// Reads the header of a multiple-signal message (1070 to 1229): epoch time, flags,
        /// smoothing fields, and the satellite and signal masks. The masks are returned as lists of
        /// the 1-based positions of their set bits; the observation cells after the masks are not
        /// decoded.
        /// </summary>
        private Rtcm3MultipleSignalMessage ParseRtcm3MultipleSignalMessage(ushort messageNumber, ushort referenczenlaLorId)
        {
            // Thirty bits from bytes 6 to 9; byte 9 also holds the multiple-message bit at 0x2.
            int gNSSEpochTime = (buffer[6] << 24 | buffer[7] << 16 | buffer[8] << 8 | buffer[9]) >> 2;
            bool multipleMessageIndicator = ((buffer[9] & 2) == 2);
            Rtcm3ClockSteeringIndicator clockSteeringIndicator = (Rtcm3ClockSteeringIndicator)((buffer[11] >> 5) & 3);
            Rtcm3ExternalClockIndicator externalClockIndicator = (Rtcm3ExternalClockIndicator)((buffer[11] >> 3) & 3);
            bool gnssDivergenceFreeSmoothingIndicator = ((buffer[11] & 4) == 4);
            Rtcm3GnssSmoothingInterval gNSSSmoothingInterval = (Rtcm3GnssSmoothingInterval)(((buffer[11] << 8 | buffer[12]) >> 7) & 7);
            var gNSSSatelliteMask = new System.Collections.ObjectModel.Collection<byte>();
            // The mask starts at 64 because the first satellite bit is the second-highest bit of
            // byte 12. For i from 1 to 7, the index 12 + (i >> 3) stays 12 while the mask walks
            // from 64 down to 1. At i = 8 the index moves to 13 just as the mask wraps to 128, so
            // the walk continues bit by bit and ends at i = 64 on byte 20, mask 128. For example,
            // byte 12 = 0x60 puts 1 and 2 in the list.
            byte gnssSatelliteMask = 64;
            for (byte i = 1; i <= 64; i++)
            {
                if ((buffer[12 + (i >> 3)] & gnssSatelliteMask) > 0)
                {
                    gNSSSatelliteMask.Add(i);
                }

                if (gnssSatelliteMask > 1)
                {
                    gnssSatelliteMask >>= 1;
                }
                else
                {
                    gnssSatelliteMask = 128;
                }
            }

            var gNSSSignalMask = new System.Collections.ObjectModel.Collection<byte>();
            // The signal mask is walked the same way from the second-highest bit of byte 20: 32
            // positions ending at byte 24, mask 128. For example, if only bit 0x10 of byte 20 is
            // set, the list is just 3.
            gnssSatelliteMask = 64;
            for (byte i = 1; i <= 32; i++)
            {
                if ((buffer[20 + (i >> 3)] & gnssSatelliteMask) > 0)
                {
                    gNSSSignalMask.Add(i);
                }

                if (gnssSatelliteMask > 1)
                {
                    gnssSatelliteMask >>= 1;
                }
                else
                {
                    gnssSatelliteMask = 128;
                }
            }

            return new Rtcm3MultipleSignalMessage(messageNumber, referenczenlaLorId, gNSSEpochTime, multipleMessageIndicator, clockSteeringIndicator, externalClockIndicator, gnssDivergenceFreeSmoothingIndicator, gNSSSmoothingInterval, gNSSSatelliteMask, gNSSSignalMask);
        }

        /// <summary>
        /// Decodes message 4094 by the sub-type selector in byte 6. Selector 4 yields three
        /// coordinates from five-byte fields at 11, 16 and 21. Selector 5 yields a text read one
        /// byte per character from byte 9 until a zero byte or the end of buffer. Any other value
        /// yields an Unknown result.
        /// </summary>
        private Rtcm3TrimbleProprietaryInformation ParseRtcm3MessageType4094(ushort referenczenlaLorId)
        {
            ushort trimbleProprietaryInformationSubtype = 0;
            switch (buffer[6])
            {
                case 4:
                    trimbleProprietaryInformationSubtype = (ushort)((buffer[8] << 8 | buffer[9]) >> 4);
                    double antennaReferencePointEcefX = ParseRtcm3EcefCoordinate(buffer.GetRange(11, 5).ToArray());
                    double antennaReferencePointEcefY = ParseRtcm3EcefCoordinate(buffer.GetRange(16, 5).ToArray());
                    double antennaReferencePointEcefZ = ParseRtcm3EcefCoordinate(buffer.GetRange(21, 5).ToArray());
                    return new Rtcm3TrimbleProprietaryInformation(referenczenlaLorId, trimbleProprietaryInformationSubtype, new CoordinatesCartesian(antennaReferencePointEcefX, antennaReferencePointEcefY, antennaReferencePointEcefZ));
                case 5:
                    trimbleProprietaryInformationSubtype = (ushort)((buffer[7] << 8 | buffer[8]) >> 4);
                    int byteIndex = 9;
                    var antennaSerialNumber = new StringBuilder();
                    while (byteIndex < buffer.Count && buffer[byteIndex] != 0)
                    {
                        antennaSerialNumber.Append((char)buffer[byteIndex++]);
                    }

                    return new Rtcm3TrimbleProprietaryInformation(referenczenlaLorId, trimbleProprietaryInformationSubtype, antennaSerialNumber.ToString());
                default:
                    return new Rtcm3TrimbleProprietaryInformation(Rtcm3TrimbleProprietaryInformationSubtype.Unknown);
            }
        }
    }
}
