/*
 * Reads NMEA text lines on a dedicated thread, either by polling a live connection or by looping
 * over a recorded stream, and turns each line into a sentence object passed to the callback given
 * at construction. Each line is optionally written to a log file and counted towards a bitrate
 * average, then rejected unless its XOR checksum matches, split into fields and dispatched on its
 * address field. Internal static helpers turn single fields, such as coordinates, times and
 * one-letter codes, into typed values. Logging and bitrate state sit behind two static locks
 * shared by every instance. Disposal stops the thread with a grace period, then closes the
 * connection and both events.
 */
namespace ZalriVia.GnssPositioning.GnssReceiver
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using ZalriVia.GnssPositioning.Nmea;
    using ZalriVia.Geodesy;

    /// <summary>
    /// Receives and parses NMEA sentences.
    /// </summary>
    internal sealed class NmeaParser : IDisposable, IGnssDataParser
    {
        /// <summary>
        /// Guards averageWindow between the read thread, which fills it in Parse, and callers of
        /// Bitrate; being static, it is shared by every NmeaParser instance.
        /// </summary>
        private static readonly object AverageLock = new object();
        /// <summary>
        /// Guards logWriter so Parse never writes to a writer that DisableLogging is disposing;
        /// static, so shared by every instance.
        /// </summary>
        private static readonly object LoggerLock = new object();
        /// <summary>
        /// Length of one bitrate sample: Parse closes a sample and starts a new timer each time
        /// this span elapses.
        /// </summary>
        private static readonly TimeSpan AverageWindowTimeSpan = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Single status letter to arrival status; ParseArrivalStatus maps any other letter or an
        /// empty field to Unknown.
        /// </summary>
        private static readonly IDictionary<char, ArrivalStatus> ArrivalStatuses =
            new Dictionary<char, ArrivalStatus>()
            {
                { 'A', ArrivalStatus.Arrival }, // arrival
                { 'V', ArrivalStatus.NotEntered } // not arrived
            };
        /// <summary>
        /// Steering letter to direction, read by ParseDirection from the first character of a
        /// field.
        /// </summary>
        private static readonly IDictionary<char, Direction> Directions =
            new Dictionary<char, Direction>()
            {
                { 'L', Direction.Left },
                { 'R', Direction.Right }
            };
        /// <summary>
        /// Mode letters looked up by character; ParseModeIndicators reads one letter per
        /// constellation, and letters not listed become Unknown.
        /// </summary>
        private static readonly IDictionary<char, ModeIndicator> ModeIndicators =
            new Dictionary<char, ModeIndicator>()
            {
                { 'N', ModeIndicator.NoFix }, // no fix
                { 'A', ModeIndicator.Autonomous }, // autonomous mode
                { 'D', ModeIndicator.Differential }, // differential mode
                { 'P', ModeIndicator.Precise }, // precise
                { 'R', ModeIndicator.RealTimeKinematicFixed }, // RTK fixed ambiguities
                { 'F', ModeIndicator.RealTimeKinematicFloat }, // RTK float ambiguities
                { 'E', ModeIndicator.EstimatedMode }, // estimated (dead reckoning) mode
                { 'S', ModeIndicator.SimulatorMode }, // simulator mode
                { 'M', ModeIndicator.ManualInputMode } // manual input mode
            };
        /// <summary>
        /// Digit form of the mode indicator, read by ParseAlrinorModeIndicators from the first
        /// character of a field; digits other than 0 to 3 give Unknown.
        /// </summary>
        private static readonly IDictionary<char, ModeIndicator> AlrinorModeIndicators =
            new Dictionary<char, ModeIndicator>()
            {
                { '0', ModeIndicator.NoFix }, // no fix
                { '1', ModeIndicator.Autonomous }, // autonomous mode
                { '2', ModeIndicator.Differential }, // differential mode
                { '3', ModeIndicator.RealTimeKinematicFixed } // RTK fixed ambiguities
            };
        /// <summary>
        /// Navigational status letters; ParseNavigationalStatus gives Unknown for an empty field or
        /// any other letter.
        /// </summary>
        private static readonly IDictionary<char, NavigationalStatus> NavigationalStatuses =
            new Dictionary<char, NavigationalStatus>()
            {
                { 'S', NavigationalStatus.Safe },
                { 'C', NavigationalStatus.Caution },
                { 'U', NavigationalStatus.Unsafe },
                { 'V', NavigationalStatus.NotValid }
            };
        /// <summary>
        /// Switching mode letters, read by ParseSwitchingMode from the first character only.
        /// </summary>
        private static readonly IDictionary<char, SwitchingMode> SwitchingModes =
            new Dictionary<char, SwitchingMode>()
            {
                { 'A', SwitchingMode.Automatic },
                { 'M', SwitchingMode.Manual }
            };
        /// <summary>
        /// Fix dimension digits, read by ParsePositionMode; any other digit gives Unknown.
        /// </summary>
        private static readonly IDictionary<char, PositionMode> PositionModes =
            new Dictionary<char, PositionMode>()
            {
                { '1', PositionMode.FixNotAvailable },
                { '2', PositionMode.Position2D },
                { '3', PositionMode.Position3D }
            };
        /// <summary>
        /// Projection names to coordinate operation methods; both "OS" and "DS" map to
        /// ObliqueStereographic, and ParseMapProjection needs an exact, case-sensitive match.
        /// </summary>
        private static readonly IDictionary<string, CoordinateOperationMethod> MapProjections =
            new Dictionary<string, CoordinateOperationMethod>()
            {
                { "UTM", CoordinateOperationMethod.TransverseMercatorZonedGridSystem },
                { "TM", CoordinateOperationMethod.TransverseMercator },
                { "TMS", CoordinateOperationMethod.TransverseMercatorSouthOrientated },
                { "LCC1SP", CoordinateOperationMethod.LambertConicConformal1SP },
                { "LCC2SP", CoordinateOperationMethod.LambertConicConformal2SP },
                { "LCC2W", CoordinateOperationMethod.LambertConicConformalWestOrientated },
                { "CS", CoordinateOperationMethod.CassiniSoldner },
                { "OM", CoordinateOperationMethod.HotineObliqueMercatorA },
                { "OS", CoordinateOperationMethod.ObliqueStereographic },
                { "MC", CoordinateOperationMethod.MercatorA },
                { "PS", CoordinateOperationMethod.PolarStereographicA },
                { "DS", CoordinateOperationMethod.ObliqueStereographic }
            };
        /// <summary>
        /// Datum code strings, matched exactly and case-sensitively by ParseDatumCode; anything
        /// else gives DatumCode.Unknown.
        /// </summary>
        private static readonly IDictionary<string, DatumCode> DatumCodes =
            new Dictionary<string, DatumCode>()
            {
                { "W84", DatumCode.Wgs84 },
                { "W72", DatumCode.Wgs72 },
                { "S85", DatumCode.Sgs85 },
                { "P90", DatumCode.PE90 }
            };
        /// <summary>
        /// Two-letter talker prefix, the two characters after '$' or '!', to talker; many AIS
        /// station prefixes collapse into Ais, and "BD"/"GB" and "PQ"/"QZ" each share one value.
        /// </summary>
        private static readonly IDictionary<string, TalkerId> TalkerIds =
            new Dictionary<string, TalkerId>()
            {
                { "AB", TalkerId.Ais },
                { "AD", TalkerId.Ais },
                { "AI", TalkerId.Ais },
                { "AN", TalkerId.Ais },
                { "AR", TalkerId.Ais },
                { "AS", TalkerId.Ais },
                { "AT", TalkerId.Ais },
                { "AX", TalkerId.Ais },
                { "BD", TalkerId.BeiDou },
                { "BS", TalkerId.Ais },
                { "DP", TalkerId.DynamicPositioning },
                { "GA", TalkerId.Galileo },
                { "GB", TalkerId.BeiDou },
                { "GI", TalkerId.NavIC },
                { "GL", TalkerId.Glonass },
                { "GN", TalkerId.Gnss },
                { "GP", TalkerId.Gps },
                { "HC", TalkerId.MagneticCompass },
                { "HE", TalkerId.GyroNorthSeeking },
                { "PQ", TalkerId.Qzss },
                { "SA", TalkerId.Ais },
                { "QZ", TalkerId.Qzss },
            };

        /// <summary>
        /// Waited on by ReadPortThread between polls; a signal makes the thread return at once
        /// instead of polling again. Closed by Stop.
        /// </summary>
        private readonly AutoResetEvent wait = new AutoResetEvent(false);
        /// <summary>
        /// Set by ReadPortThread each time it opens the connection and clears its input buffer.
        /// Closed by Stop.
        /// </summary>
        private readonly AutoResetEvent ready = new AutoResetEvent(false);
        /// <summary>
        /// Bit counts of the most recent one-second samples, at most ten; Bitrate averages them.
        /// </summary>
        private readonly Queue<int> averageWindow = new Queue<int>();
        /// <summary>
        /// Recorded NMEA stream used by the replay constructor; left null when a connection is
        /// used.
        /// </summary>
        private readonly Stream simulatorData;
        /// <summary>
        /// Called on the read thread with each parsed sentence, including NmeaUnknown for
        /// unrecognised ones.
        /// </summary>
        private readonly Action<INmeaSentence> sentenceReceived;
        /// <summary>
        /// Live connection for the device constructor; null in replay mode, which is why Stop
        /// closes it through the null-conditional operator.
        /// </summary>
        private readonly ConnectionWrapper connection;
        /// <summary>
        /// Set once Dispose(bool) has run, making further disposal a no-op.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Cleared by Stop to ask the read thread to leave its loop; volatile so the thread sees
        /// the change without a lock.
        /// </summary>
        private volatile bool readThreadRun = true;
        /// <summary>
        /// Current log file writer, or null when logging is off; swapped under LoggerLock.
        /// </summary>
        private volatile LogWriter logWriter;
        private volatile Thread readThread;

        /// <summary>
        /// Measures elapsed logging time for LoggingTime; EnableLogging replaces it so the count
        /// restarts.
        /// </summary>
        private HighResolutionTimer start = new HighResolutionTimer();
        /// <summary>
        /// Runs for one AverageWindowTimeSpan; Parse checks its Alarm on each line and replaces it
        /// after closing a sample.
        /// </summary>
        private HighResolutionTimer averageWindowSize = new HighResolutionTimer(AverageWindowTimeSpan);
        /// <summary>
        /// Bytes counted in the current one-second sample, including two per line for the CR LF
        /// that ReadLine strips; only the read thread touches it.
        /// </summary>
        private int averageCounter;

        /// <summary>
        /// Initializes a new instance of the NmeaParser class using specified <see cref="ConnectionWrapper"/>
        /// instance that represents the communication line with GPS sensor.
        /// </summary>
        /// <param name="connection">A <see cref="ConnectionWrapper"/> instance that represents the
        /// communication line with the connected GPS/GNSS device.</param>
        /// <param name="sentenceReceived">Specifies the message triggered when receiving a new NMEA
        /// sentence from the connected device.</param>
        public NmeaParser(ConnectionWrapper connection, Action<INmeaSentence> sentenceReceived)
        {
            this.connection = connection;
            // ReadLine on the connection splits on CR LF and drops it, which is why Parse adds two
            // bytes per line back into the bitrate count.
            this.connection.NewLine = "\r\n";
            this.sentenceReceived = sentenceReceived;

            // The read thread starts before the constructor returns, so the callback can fire on
            // that thread from then on; it is a foreground thread and keeps the process alive
            // until Stop ends it.
            this.readThread = new Thread(this.ReadPortThread);
            this.readThread.Name = this.GetType().Name + ".ReadPortThread";
            this.readThread.Priority = ThreadPriority.AboveNormal;
            this.readThread.Start();
        }

        /// <summary>
        /// Initializes a new instance of the NmeaParser class using specified <see cref="Stream"/>
        /// instance that represents the NMEA data from a NMEA file, used for simulation.
        /// </summary>
        /// <param name="simulatorData">A <see cref="Stream"/> instance that represents NMEA data from
        /// a NMEA file, used for simulation.</param>
        /// <param name="sentenceReceived">Specifies the message triggered when receiving a new NMEA
        /// sentence from the connected device.</param>
        public NmeaParser(Stream simulatorData, Action<INmeaSentence> sentenceReceived)
        {
            this.simulatorData = simulatorData;
            this.sentenceReceived = sentenceReceived;

            // Same thread setup as the device constructor, but the thread loops over the recorded
            // stream instead of polling a connection.
            this.readThread = new Thread(this.ReplayFileThread);
            this.readThread.Name = this.GetType().Name + ".ReplayFileThread";
            this.readThread.Priority = ThreadPriority.AboveNormal;
            this.readThread.Start();
        }

        /// <summary>
        /// Finalizes an instance of the NmeaParser class.
        /// </summary>
        ~NmeaParser()
        {
            // Finalizer path: passing false tells Dispose(bool) that it runs from the finalizer
            // rather than from Dispose().
            this.Dispose(false);
        }

        #region IGnssDataParser Implementation

        /// <summary>
        /// Gets the logging elapsed time.
        /// </summary>
        /// <value>The time since when is enabled logging.</value>
        public TimeSpan LoggingTime
        {
            get
            {
                lock (LoggerLock)
                {
                    // Zero when no log is open; otherwise the time elapsed on the timer
                    // EnableLogging started.
                    return this.logWriter != null ? this.start.ToTimeSpan : TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Gets the GPS/GNSS device bitrate.
        /// </summary>
        /// <value>The device bitrate.</value>
        public int Bitrate
        {
            get
            {
                lock (AverageLock)
                {
                    // No sample has been completed yet, for instance during the first second or
                    // while the device has sent nothing.
                    if (this.averageWindow.Count == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        var sum = 0;
                        foreach (var value in this.averageWindow)
                        {
                            sum += value;
                        }

                        // Integer mean of the stored samples in bits per second: samples 1728,
                        // 1600 and 1800 sum to 5128 and give 1709.
                        return sum / this.averageWindow.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating the name of the file in which we save the NMEA data.
        /// </summary>
        /// <value>Full path and name of the file in which we save the NMEA data.</value>
        public string FileName
        {
            get
            {
                // Empty string when logging is off; this read does not take LoggerLock.
                return this.logWriter != null ? this.logWriter.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Stops capturing GPS/GNSS device NMEA sentences to a file.
        /// </summary>
        public void DisableLogging()
        {
            lock (LoggerLock)
            {
                // Disposing and clearing under LoggerLock means Parse, which writes under the same
                // lock, never sees a disposed writer.
                if (this.logWriter != null)
                {
                    this.logWriter.Dispose();
                    this.logWriter = null;
                }
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting
        /// unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Begins capturing GPS/GNSS device NMEA sentences to a file.
        /// </summary>
        /// <param name="fileName">Full path and name of the file in which to save the log.</param>
        public void EnableLogging(string fileName)
        {
            lock (LoggerLock)
            {
                // Any previous log is closed first; Monitor locks are re-entrant, so calling
                // DisableLogging while holding LoggerLock is allowed.
                this.DisableLogging();
                // "track.nmea" becomes "track.txt", and a name with no extension gets ".txt".
                fileName = Path.ChangeExtension(fileName, "txt");
                this.logWriter = new LogWriter(fileName, false);
            }

            // Restarts the elapsed time reported by LoggingTime.
            this.start = new HighResolutionTimer();
        }

        #endregion

        /// <summary>
        /// Reads latitude at fields[index], its N/S letter at index+1, longitude at index+2 and its
        /// E/W letter at index+3, from ddmm.mmm and dddmm.mmm text into signed decimal degrees.
        /// Missing fields or a FormatException give the zero point in radians; an empty value or a
        /// hemisphere letter other than N/S or E/W gives NaN for that axis.
        /// </summary>
        internal static GeographicPoint ParseCoordinates(string[] fields, byte index)
        {
            double latitude, longitude;

            try
            {
                // All four fields must exist: with index 1 the array needs at least five elements.
                if (fields.Length < index + 4)
                {
                    return new GeographicPoint(0.0, 0.0, AngleUnit.Radian);
                }

                latitude = double.NaN;
                if (fields[index].Length > 0)
                {
                    // Two degree digits, then minutes: "4807.038" gives 07.038 / 60 = 0.1173, plus
                    // 48, so 48.1173 degrees.
                    latitude = double.Parse(
                            fields[index].Remove(0, 2), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture) / 60;
                    latitude += byte.Parse(fields[index].Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture);
                }

                // Hemisphere letter is compared case-insensitively; "S" negates the value, and an
                // empty or unknown letter discards it as NaN even when the number parsed.
                switch (fields[index + 1].ToUpper(CultureInfo.InvariantCulture))
                {
                    case "N":
                        break;
                    case "S":
                        latitude = -latitude;
                        break;
                    default:
                        latitude = double.NaN;
                        break;
                }

                longitude = double.NaN;
                if (fields[index + 2].Length > 0)
                {
                    // Three degree digits, then minutes: "01131.000" gives 31.000 / 60 = 0.5167,
                    // plus 11, so 11.5167 degrees; "W" below makes it -11.5167.
                    longitude = double.Parse(
                            fields[index + 2].Remove(0, 3), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture) / 60;
                    longitude += byte.Parse(fields[index + 2].Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture);
                }

                switch (fields[index + 3].ToUpper(CultureInfo.InvariantCulture))
                {
                    case "E":
                        break;
                    case "W":
                        longitude = -longitude;
                        break;
                    default:
                        longitude = double.NaN;
                        break;
                }

                // The result is in degrees, whereas both fallback points are in radians.
                return new GeographicPoint(latitude, longitude, AngleUnit.Degree);
            }
            catch (FormatException)
            {
                return new GeographicPoint(0.0, 0.0, AngleUnit.Radian);
            }
        }

        /// <summary>
        /// Each character of the field is the mode letter for one constellation by position, in the
        /// order GPS, GLONASS, Galileo, BeiDou; "AN" gives GPS Autonomous and GLONASS NoFix, and an
        /// empty field gives an empty dictionary.
        /// </summary>
        internal static Dictionary<GnssConstellation, ModeIndicator> ParseModeIndicators(string field)
        {
            var indicators = new Dictionary<GnssConstellation, ModeIndicator>();
            for (var i = 0; i < field.Length; i++)
            {
                var modeIndicator = ModeIndicator.Unknown;
                if (ModeIndicators.ContainsKey(field[i]))
                {
                    modeIndicator = ModeIndicators[field[i]];
                }

                // Positions past the fourth fall through to GnssConstellation.Unknown.
                var gnssConstellation = GnssConstellation.Unknown;
                switch (i)
                {
                    case 0:
                        gnssConstellation = GnssConstellation.Gps;
                        break;
                    case 1:
                        gnssConstellation = GnssConstellation.Glonass;
                        break;
                    case 2:
                        gnssConstellation = GnssConstellation.Galileo;
                        break;
                    case 3:
                        gnssConstellation = GnssConstellation.BeiDou;
                        break;
                }

                indicators.Add(gnssConstellation, modeIndicator);
            }

            return indicators;
        }

        /// <summary>
        /// Only the first character is read; "2" gives Differential, and an empty field or an
        /// unlisted character gives Unknown.
        /// </summary>
        internal static ModeIndicator ParseAlrinorModeIndicators(string field)
        {
            if (field.Length == 0)
            {
                return ModeIndicator.Unknown;
            }

            if (!AlrinorModeIndicators.ContainsKey(field[0]))
            {
                return ModeIndicator.Unknown;
            }

            return AlrinorModeIndicators[field[0]];
        }

        /// <summary>
        /// The field is the address, such as "$GPGGA"; characters 1 and 2 skip the leading '$' or
        /// '!' and give "GP", hence Gps. Fields shorter than three characters or unlisted prefixes
        /// give Unknown.
        /// </summary>
        internal static TalkerId ParseTalkerId(string field)
        {
            if (field.Length < 3)
            {
                return TalkerId.Unknown;
            }

            if (!TalkerIds.TryGetValue(field.Substring(1, 2), out var talkerId))
            {
                return TalkerId.Unknown;
            }

            return talkerId;
        }

        /// <summary>
        /// First character only, as with the other single-letter parsers; an empty field or an
        /// unlisted letter gives Unknown.
        /// </summary>
        internal static NavigationalStatus ParseNavigationalStatus(string field)
        {
            if (field.Length == 0)
            {
                return NavigationalStatus.Unknown;
            }

            if (!NavigationalStatuses.ContainsKey(field[0]))
            {
                return NavigationalStatus.Unknown;
            }

            return NavigationalStatuses[field[0]];
        }

        /// <summary>
        /// "A" gives Arrival and "V" NotEntered; only the first character is looked at.
        /// </summary>
        internal static ArrivalStatus ParseArrivalStatus(string field)
        {
            if (field.Length == 0)
            {
                return ArrivalStatus.Unknown;
            }

            if (!ArrivalStatuses.ContainsKey(field[0]))
            {
                return ArrivalStatus.Unknown;
            }

            return ArrivalStatuses[field[0]];
        }

        /// <summary>
        /// First character only; anything but 'L' or 'R' gives Unknown.
        /// </summary>
        internal static Direction ParseDirection(string field)
        {
            if (field.Length == 0)
            {
                return Direction.Unknown;
            }

            if (!Directions.ContainsKey(field[0]))
            {
                return Direction.Unknown;
            }

            return Directions[field[0]];
        }

        /// <summary>
        /// First character only; anything but 'A' or 'M' gives Unknown.
        /// </summary>
        internal static SwitchingMode ParseSwitchingMode(string field)
        {
            if (field.Length == 0)
            {
                return SwitchingMode.Unknown;
            }

            if (!SwitchingModes.ContainsKey(field[0]))
            {
                return SwitchingMode.Unknown;
            }

            return SwitchingModes[field[0]];
        }

        /// <summary>
        /// First character only; "3" gives Position3D, and an empty field gives Unknown.
        /// </summary>
        internal static PositionMode ParsePositionMode(string field)
        {
            if (field.Length == 0)
            {
                return PositionMode.Unknown;
            }

            if (!PositionModes.ContainsKey(field[0]))
            {
                return PositionMode.Unknown;
            }

            return PositionModes[field[0]];
        }

        /// <summary>
        /// Exact match on the whole field; an unlisted name returns the enum's default value rather
        /// than a dedicated unknown member.
        /// </summary>
        internal static CoordinateOperationMethod ParseMapProjection(string field)
        {
            if (!MapProjections.TryGetValue(field, out var coordinateOperationMethod))
            {
                return default(CoordinateOperationMethod);
            }

            return coordinateOperationMethod;
        }

        /// <summary>
        /// The field is a UTC time of day, "hhmmss.sss": "083015.250" gives 08:30:15.250 on the
        /// first day of the calendar. An empty or malformed field gives DateTime.MinValue.
        /// </summary>
        internal static DateTime ParseTime(string field)
        {
            // AssumeUniversal together with AdjustToUniversal marks the result as UTC without
            // shifting the clock time.
            if (!DateTime.TryParseExact(field, "HHmmss.FFF", CultureInfo.InvariantCulture,
                    DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                    out var time))
            {
                return DateTime.MinValue;
            }

            return time;
        }

        /// <summary>
        /// Exact, case-sensitive match on the whole field, so "w84" gives Unknown.
        /// </summary>
        internal static DatumCode ParseDatumCode(string field)
        {
            if (!DatumCodes.TryGetValue(field, out var datumCode))
            {
                return DatumCode.Unknown;
            }

            return datumCode;
        }

        /// <summary>
        /// Reverses the split done in Parse: joins every field but the last with commas and puts
        /// the last one after '*', so {"$GPHDT", "123.4", "T", "hh"} becomes "$GPHDT,123.4,T*hh".
        /// It needs at least two fields.
        /// </summary>
        internal static string GetSentence(string[] fields)
        {
            var sentence = string.Empty;
            for (var i = 0; i < fields.Length - 1; i++)
            {
                sentence += fields[i] + ",";
            }

            // Substring drops the comma appended after the second-to-last field before the '*' and
            // checksum are added.
            return sentence.Substring(0, sentence.Length - 1) + "*" + fields[fields.Length - 1];
        }

        /// <summary>
        /// Accepts a line only if it starts with '$' or '!', has '*' third from the end, and its
        /// two hex digits equal the XOR of the characters between the start character and '*'.
        /// </summary>
        internal static bool Check(string sentence)
        {
            if (sentence == null || sentence.Length < 4 || (sentence[0] != '$' && sentence[0] != '!') ||
                sentence[sentence.Length - 3] != '*')
            {
                return false;
            }

            try
            {
                // HexNumber accepts upper- or lower-case digits; a non-hex pair throws
                // FormatException, which rejects the line.
                var checksum = byte.Parse(
                        sentence.Substring(sentence.Length - 2, 2), NumberStyles.HexNumber,
                        CultureInfo.InvariantCulture);

                // "$GPHDT,123.4,T*hh" has length 17, so Substring(1, 13) covers "GPHDT,123.4,T",
                // excluding both the '$' and the "*hh".
                return XorChecksum.Check(Encoding.ASCII.GetBytes(sentence.Substring(1, sentence.Length - 4)), checksum);
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces each '^' followed by two hex digits with that single ASCII character, so
        /// "A^2CB" gives "A,B"; text without '^' is returned unchanged, and any escape that is cut
        /// short or not hex makes the whole result empty.
        /// </summary>
        internal static string DecodeText(string text)
        {
            if (text.IndexOf('^') < 0)
            {
                return text;
            }

            var sb = new StringBuilder(text.Length);
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '^')
                {
                    try
                    {
                        sb.Append(
                                Encoding.ASCII.GetString(
                                        new[]
                                                {
                                                    byte.Parse(text.Substring(i + 1, 2), NumberStyles.HexNumber,
                                                        CultureInfo.InvariantCulture)
                                                },
                                        0, 1));
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        return string.Empty;
                    }
                    catch (FormatException)
                    {
                        return string.Empty;
                    }
                    catch (OverflowException)
                    {
                        return string.Empty;
                    }

                    // Moves to the second hex digit so that the loop increment lands on the
                    // character after the escape.
                    i += 2;
                }
                else
                {
                    sb.Append(text[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Runs once: the disposed flag is set only after logging is closed and the read thread
        /// stopped, because Stop refuses to run on an already disposed instance.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            this.DisableLogging();
            this.Stop();

            if (!disposing)
            {
                this.logWriter = null;
            }

            this.disposed = true;
        }

        /// <summary>
        /// Runs on the read thread for every line: logs it, counts its bytes for the bitrate,
        /// rejects it on a bad checksum, then builds a sentence object from the address field and
        /// hands it to the callback.
        /// </summary>
        private void Parse(string line)
        {
            // Lines under six characters are neither logged nor counted.
            if (line.Length < 6)
            {
                return; // unknown sentence size
            }

            // Lines are logged before the checksum test, so the log also keeps lines that are
            // later rejected.
            lock (LoggerLock)
            {
                this.logWriter?.WriteLine(line);
            }

            // Closes the current sample once the one-second timer has fired; the line that
            // triggers this counts towards the next sample.
            if (this.averageWindowSize.Alarm)
            {
                lock (AverageLock)
                {
                    // Keeps at most ten samples, so Bitrate covers roughly the last ten seconds.
                    if (this.averageWindow.Count >= 10)
                    {
                        this.averageWindow.Dequeue();
                    }

                    // Empty seconds are not stored until the first non-empty one, so a device that
                    // has sent nothing yet leaves Bitrate at zero instead of averaging in leading
                    // zeros.
                    if (this.averageCounter > 0 || this.averageWindow.Count > 0)
                    {
                        // Bytes to bits: 216 bytes in one second give a sample of 1728.
                        this.averageWindow.Enqueue(this.averageCounter * 8);
                    }
                }

                this.averageCounter = 0;
                this.averageWindowSize = new HighResolutionTimer(AverageWindowTimeSpan);
            }

            // Adds back the CR LF that ReadLine removed: a 70-character line counts as 72 bytes.
            this.averageCounter += (line.Length + 2);

            if (!Check(line))
            {
                return; // invalid sentence
            }

            // Splitting on both ',' and '*' makes the checksum the last field, the layout
            // GetSentence relies on to rebuild the line.
            var fields = line.Split(',', '*');
            if (fields.Length < 2)
            {
                return;
            }

            INmeaSentence nmeaSentence = null;
            try
            {
                // Standard sentences have a six-character address whose last three letters name
                // the type, so "$GPGGA" and "$GNGGA" both reach NmeaGpsFixData.
                if (fields[0].Length == 6)
                {
                    switch (fields[0].Substring(3, 3))
                    {
                        case "BOD":
                            nmeaSentence = new NmeaBearingOriginToDestination(fields);
                            break;
                        case "BWC":
                            nmeaSentence = new NmeaBearingAndDistanceToWaypoint(fields);
                            break;
                        case "DTM":
                            nmeaSentence = new NmeaDatumReference(fields);
                            break;
                        case "GBS":
                            nmeaSentence = new NmeaGnssSatelliteFaultDetection(fields);
                            break;
                        case "GGA":
                            nmeaSentence = new NmeaGpsFixData(fields);
                            break;
                        case "GGQ":
                            nmeaSentence = new AlrinorRealTimePositionWithCQ(fields);
                            break;
                        case "GLL":
                            nmeaSentence = new NmeaGeographicPositionLatitudeLongitude(fields);
                            break;
                        case "GMP":
                            nmeaSentence = new NmeaGnssMapProjectionFixData(fields);
                            break;
                        case "GNS":
                            nmeaSentence = new NmeaGnssFixData(fields);
                            break;
                        case "GRS":
                            nmeaSentence = new NmeaGnssRangeResiduals(fields);
                            break;
                        case "GSA":
                            nmeaSentence = new NmeaGnssDopAndActiveSatellites(fields);
                            break;
                        case "GST":
                            nmeaSentence = new NmeaGnssPseudorangeErrorStatistics(fields);
                            break;
                        case "GSV":
                            nmeaSentence = new NmeaGnssSatellitesInView(fields);
                            break;
                        case "HDG":
                            nmeaSentence = new NmeaHeadingDeviationAndVariation(fields);
                            break;
                        case "HDM":
                            nmeaSentence = new NmeaHeadingMagnetic(fields);
                            break;
                        case "HDT":
                            nmeaSentence = new NmeaHeadingTrue(fields);
                            break;
                        case "HPR":
                            nmeaSentence = new ComNavParametersOfAttitudeAngles(fields);
                            break;
                        case "LLK":
                            nmeaSentence = new AlrinorLocalPositionAndGdop(fields);
                            break;
                        case "LLQ":
                            nmeaSentence = new AlrinorLocalPositionAndQuality(fields);
                            break;
                        case "PAT":
                            nmeaSentence = new AshtechPositionAttitude(fields);
                            break;
                        case "RMB":
                            nmeaSentence = new NmeaRecommendedMinimumNavigationInformation(fields);
                            break;
                        case "RMC":
                            nmeaSentence = new NmeaRecommendedMinimumSpecificGnssData(fields);
                            break;
                        case "ROT":
                            nmeaSentence = new NmeaRateOfTurn(fields);
                            break;
                        case "RTE":
                            nmeaSentence = new NmeaRoutes(fields);
                            break;
                        case "THS":
                            nmeaSentence = new NmeaTrueHeadingAndStatus(fields);
                            break;
                        case "TXT":
                            nmeaSentence = new NmeaTextTransmission(fields);
                            break;
                        case "UID":
                            nmeaSentence = new NmeaUserIdentificationCodes(fields);
                            break;
                        // AIS sentences start with '!', as in "!AIVDM", and still match because
                        // only the last three address characters are compared.
                        case "VDM":
                        case "VDO":
                            nmeaSentence = new NmeaAis(fields);
                            break;
                        case "VTG":
                            nmeaSentence = new NmeaCourseOverGroundAndGroundspeed(fields);
                            break;
                        case "XTE":
                            nmeaSentence = new NmeaCrossTrackErrorMeasured(fields);
                            break;
                        case "ZDA":
                            nmeaSentence = new NmeaTimeDate(fields);
                            break;
                    }
                }

                // Proprietary sentences are matched on the whole address, several of them also on
                // the sub-type in fields[1]; none of these six-character addresses ends in a type
                // matched above, so the two switches do not compete.
                switch (fields[0])
                {
                    case "$PASHR":
                        switch (fields[1])
                        {
                            case "ATT":
                            case "AT2":
                                nmeaSentence = new AshtechHeadingRollPitch(fields);
                                break;
                        }

                        break;
                    case "$PFUGDP":
                        nmeaSentence = new FugroDynamicPositioning(fields);
                        break;
                    case "$PLEIR":
                        if (fields[1] == "ORP")
                        {
                            nmeaSentence = new AlrinorOrientationAndQuality(fields);
                        }
                        break;
                    // "$PNCTGGA" is an eight-character address, so the switch above skips it and
                    // it is mapped here to the GGA sentence class.
                    case "$PNCTGGA":
                        nmeaSentence = new NmeaGpsFixData(fields);
                        break;
                    case "$PSAT":
                        switch (fields[1])
                        {
                            case "HPR":
                                nmeaSentence = new HemisphereHeadingPitchRoll(fields);
                                break;
                            case "INTLT":
                                nmeaSentence = new HemisphereTiltMeasurement(fields);
                                break;
                        }

                        break;
                    case "$PSSN":
                        if (fields[1] == "HRP")
                        {
                            nmeaSentence = new SeptentrioHeadingRollPitchInformation(fields);
                        }

                        break;
                    case "$PTNL":
                        switch (fields[1])
                        {
                            case "AVR":
                                nmeaSentence = new TrimbleTimeYawTiltRange(fields);
                                break;
                            case "PJK":
                                nmeaSentence = new TrimbleLocalCoordinatePositionOutput(fields);
                                break;
                        }

                        break;
                    case "$PTPSR":
                        if (fields[1] == "ATT")
                        {
                            nmeaSentence = new SelvatroAttitudeParameters(fields);
                        }

                        break;
                    case "$PUBX":
                        if (fields[1] == "00")
                        {
                            nmeaSentence = new UbloxLatitudeLongitudePositionData(fields);
                        }

                        break;
                    case "$PGRME":
                        nmeaSentence = new GarminEstimatedErrorInformation(fields);
                        break;
                    case "$PGRMM":
                        nmeaSentence = new GarminMapDatum(fields);
                        break;
                    case "$PGRMZ":
                        nmeaSentence = new GarminAltitude(fields);
                        break;
                }
            }
            catch (NmeaException)
            {
                return; // corrupt data
            }

            // A valid line with an unrecognised address still reaches the callback, wrapped as
            // NmeaUnknown.
            if (nmeaSentence == null)
            {
                nmeaSentence = new NmeaUnknown(fields);
            }

            this.sentenceReceived.Invoke(nmeaSentence);
        }

        /// <summary>
        /// Replays the recorded stream in an endless loop, parsing lines back to back with no pause
        /// until Stop clears readThreadRun; the stream must be seekable for the rewind.
        /// </summary>
        private void ReplayFileThread()
        {
            try
            {
                // Disposing the reader when the loop ends also closes simulatorData.
                using (var streamReader = new StreamReader(this.simulatorData))
                {
                    while (this.readThreadRun)
                    {
                        this.Parse(streamReader.ReadLine());
                        // EndOfStream is tested after each line, so the rewind happens before the
                        // next ReadLine could run past the end.
                        if (!streamReader.EndOfStream)
                        {
                            continue;
                        }

                        // Rewinds to loop the recording; the three reads that follow skip exactly
                        // three bytes at the start of the file.
                        streamReader.BaseStream.Seek(0, SeekOrigin.Begin);
                        streamReader.BaseStream.ReadByte(); // Remove file signature bytes
                        streamReader.BaseStream.ReadByte();
                        streamReader.BaseStream.ReadByte();
                        // Without this the StreamReader would keep returning text it buffered
                        // before the seek instead of restarting at the first line.
                        streamReader.DiscardBufferedData();
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Polls the connection: opens it when it is closed, drains every waiting line into Parse,
        /// then waits 50 ms on the wait event; recoverable errors cause a 500 ms pause before the
        /// next attempt, which also retries opening.
        /// </summary>
        private void ReadPortThread()
        {
            try
            {
                while (this.readThreadRun)
                {
                    try
                    {
                        if (!this.connection.IsOpen)
                        {
                            try
                            {
                                // An ArgumentOutOfRangeException from Open ends the thread for
                                // good; I/O, access and state errors from Open fall to the outer
                                // handlers and are retried.
                                this.connection.Open();
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                return;
                            }

                            // Old input is discarded after opening so parsing starts from fresh
                            // data, and then ready is signalled.
                            this.connection.DiscardInBuffer();
                            this.ready.Set();
                        }

                        while (this.connection.BytesToRead > 0)
                        {
                            // ReadLine waits for the CR LF of a partial line, so one call may
                            // block past the point where BytesToRead was checked.
                            this.Parse(this.connection.ReadLine());
                        }

                        // The 50 ms wait paces polling and doubles as the exit check: a signal on
                        // wait ends the thread, otherwise the loop tests readThreadRun again.
                        if (this.wait.WaitOne(50, false))
                        {
                            return;
                        }

                        continue;
                    }
                    catch (TimeoutException)
                    {
                        // A read timeout restarts the loop at once, without the 500 ms pause used
                        // for other errors.
                        continue;
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (NullReferenceException)
                    {
                    }

                    // Pause after an I/O, access, state or null-reference error; the loop then
                    // retries and reopens the connection if it has closed.
                    if (this.wait.WaitOne(500, false))
                    {
                        return;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Asks the read thread to finish, waits up to two seconds, aborts it if it is still
        /// running, then closes the connection and both events; it throws if the instance has
        /// already been disposed.
        /// </summary>
        private void Stop()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            if (this.readThread != null)
            {
                this.readThreadRun = false;
                // Join(2000) returns false if the thread is still running after two seconds; the
                // loops test readThreadRun between waits of at most 500 ms when polling, or after
                // each line when replaying.
                if (!this.readThread.Join(2000))
                {
                    this.readThread.Abort();
                    this.readThread.Join();
                }

                this.readThread = null;

                try
                {
                    // The thread has ended by now, so closing the connection cannot cut off a read
                    // in progress; an InvalidOperationException from Close is ignored.
                    this.connection?.Close();
                }
                catch (InvalidOperationException)
                {
                }
            }

            // The events are closed last, once the thread that waits on them has stopped.
            this.ready.Close();
            this.wait.Close();
        }
    }
}
