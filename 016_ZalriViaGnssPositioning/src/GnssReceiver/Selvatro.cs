/*
 * Drives a GNSS receiver over a serial port by sending GRIL text commands ("%%print", "%%set",
 * "%%em", "%%dm", "%%init", "%%out") and parsing their replies. Every receiver call goes through
 * GrilCommand, which writes one command line and returns the reply line that starts with "RE",
 * reading more data for bracketed replies and for %%out output. Set-style commands treat a reply
 * of exactly the header length as success, while print-style commands read their value from the
 * ninth character on. Initialize must run first: it binds the port, checks the model, stores the
 * serial number and firmware, and maps the firmware string to the Firmware value that gates
 * several features; on a receiver still in its default state it also applies ConfigurePresets.
 * Firmware upgrades save settings, reset the receiver, stream two files through a byte-level
 * loader and a transfer protocol, then reinitialize and write the saved settings back.
 */
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Resources;
using ZalriVia.Geodesy;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace ZalriVia.GnssPositioning.GnssReceiver
{
	//-------------------------------------------------------------------------
	// :: The Selvatro GNSS parts, including tps and serial port communication
	//-------------------------------------------------------------------------
	internal sealed class Selvatro : IGnssReceiver, IDisposable
	{
		/// <summary>
		/// A set command succeeds only when its reply is exactly this long. Print replies carry
		/// their value after one more separator, so payloads are read with
		/// Substring(GrilReplyHeaderLength + 1), that is, from index 8.
		/// </summary>
		const byte GrilReplyHeaderLength = 7; // Header is 7 bytes, including start-of-line characters "\r\n"

		/// <summary>
		/// Each port becomes the letter used in GRIL device paths, e.g. Port2 gives "/dev/ser/b". A
		/// port with no entry here makes the indexer throw KeyNotFoundException.
		/// </summary>
		static readonly IDictionary<GnssReceiverPort, char> PortName = new Dictionary<GnssReceiverPort, char>
		{
			{ GnssReceiverPort.Port1, 'a' },
			{ GnssReceiverPort.Port2, 'b' },
			{ GnssReceiverPort.Port3, 'c' }
		};
		/// <summary>
		/// Shared by the serial read timeout set in Initialize, the reply-collection timer in
		/// GrilCommand and the synchronization phase of Loader.
		/// </summary>
		static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(5.0);

		//-----------------------------------------------------------------
		// :: Local variables
		//-----------------------------------------------------------------
		bool disposed;
		/// <summary>
		/// Set by Initialize or UninitializedFirmwareUpdate; while it is null, GrilCommand returns
		/// an empty string instead of talking to the receiver.
		/// </summary>
		SerialPort serialPort;
		/// <summary>
		/// Order matters: each entry's index becomes its SelvatroFirmware value at initialization.
		/// Insert new versions only where the enum gets a matching member. The version string must
		/// match exactly after Trim, suffix included.
		/// </summary>
		readonly IList<string> supportedFirmwareVersions = new[]
        {
            "4.0 Aug,03,2012",
            "4.0 Dec,21,2012 p1",
            "4.1 May,31,2013",
            "4.6 Mar,17,2015 b6",
            "4.7 Oct,23,2015",
            "4.7 Dec,27,2016 p3",
            "4.7 Nov,23,2017 p6"
        };
		/// <summary>
		/// Maps each supported sentence to the GRIL message name placed after "/msg/nmea/" or
		/// "nmea/". Its keys are also what Capabilities reports and what GetNmeaOutput searches
		/// for, and sentences not listed are skipped silently by the enable and disable calls.
		/// </summary>
		readonly IDictionary<NmeaSentence, string> supportedNmeaSentences = new Dictionary<NmeaSentence, string>
		{
			{ NmeaSentence.GpsFixData, "GGA" },
			{ NmeaSentence.HeadingTrue, "HDT" },
			{ NmeaSentence.TimeDate, "ZDA" },
			{ NmeaSentence.SelvatroAttitudeParameters, "P_ATT" }
		};
		/// <summary>
		/// Same role as supportedNmeaSentences, but for TPS messages under "/msg/jps/" and "jps/";
		/// the keys feed Capabilities and GetTpsOutput.
		/// </summary>
		readonly IDictionary<TpsMessage, string> supportedTpsMessages = new Dictionary<TpsMessage, string>
		{
			{ TpsMessage.GeodeticPosition, "PG" },
			{ TpsMessage.DilutionOfPrecision, "DP" },
			{ TpsMessage.AttitudeParameters, "ha" },
			{ TpsMessage.PositionStatistics, "PS" }
		};
		/// <summary>
		/// These strings go after ':' in %%em commands and are also looked up in reverse when
		/// GetTpsOutput and GetNmeaOutput parse a rate back into an OutputInterval.
		/// </summary>
		readonly Dictionary<OutputInterval, string> outputIntervals = new Dictionary<OutputInterval, string>
		{
			{ OutputInterval.Second1, 		"1.00" },
			{ OutputInterval.Milliseconds500,	"0.50" },
			{ OutputInterval.Milliseconds200,	"0.20" },
			{ OutputInterval.Milliseconds100,	"0.10" },
			{ OutputInterval.Milliseconds50, 	"0.05" }
		};
		/// <summary>
		/// Works as a whitelist for SetPortBaudRate, which sends the value string as written.
		/// </summary>
		readonly IDictionary<int, string> baudRates = new Dictionary<int, string>
		{
			{ 300,    "300" },
			{ 600,    "600" },
			{ 1200,   "1200" },
			{ 2400,   "2400" },
			{ 4800,   "4800" },
			{ 9600,   "9600" },
			{ 19200,  "19200" },
			{ 38400,  "38400" },
			{ 57600,	 "57600" },
			{ 115200, "115200" },
			{ 230400, "230400" },
			{ 460800, "460800" },
			{ 921600, "921600" }
		};

		/// <summary>
		/// Host-side rate applied in Initialize. SetPortBaudRate changes the receiver's port
		/// setting, not this value or the host port.
		/// </summary>
		readonly int baudRate = 115200;
		/// <summary>
		/// These three stay empty until Initialize reads them from the receiver, and Component
		/// reports whatever they hold at the time.
		/// </summary>
		string firmwareVersion = string.Empty;
		string model = string.Empty;
		string serialNumber = string.Empty;

		//-----------------------------------------------------------------
		// :: Constructor & destructor
		//-----------------------------------------------------------------
		public Selvatro()
		{

		}

		/// <summary>
		/// On the finalizer path, Dispose(false) closes the port if it is open and drops the
		/// reference.
		/// </summary>
		~Selvatro()
		{
			Dispose(false);
		}

		//-----------------------------------------------------------------
		// :: Local properties
		//-----------------------------------------------------------------
		internal SelvatroFirmware Firmware { get; private set; }

		//-----------------------------------------------------------------
		// :: Interface properties
		//-----------------------------------------------------------------
		public GnssReceiverCapabilities Capabilities
		{
			// A new capabilities object is built on every read. The two boolean arguments compare
			// Firmware against the fourth supported version, so before Initialize runs they use
			// Firmware's default value.
			get
			{
				// The Hz labels match the periods in outputIntervals, e.g. 0.20 s between outputs
				// is 5 Hz. Only GPS and GLONASS are listed, and the SBF arguments are empty.
				return new GnssReceiverCapabilities(
					new Dictionary<DifferentialCorrectionsFormat, string>
					{
						{ DifferentialCorrectionsFormat.Cmr, "CMR/CMR+/Alrinor" },
						{ DifferentialCorrectionsFormat.Rtcm2, "RTCM 2.x" },
						{ DifferentialCorrectionsFormat.Rtcm3, "RTCM 3.x" }
					},
					new List<NmeaSentence>(supportedNmeaSentences.Keys).ToArray(),
					new Dictionary<OutputInterval, string>
					{
						{ OutputInterval.Second1,		"1 Hz" },
						{ OutputInterval.Milliseconds500,	"2 Hz" },
						{ OutputInterval.Milliseconds200,	"5 Hz" },
						{ OutputInterval.Milliseconds100,	"10 Hz" },
						{ OutputInterval.Milliseconds50,	"20 Hz" }
					},
					new SbfBlock[0],
					new Dictionary<OutputInterval, string>(),
					new List<TpsMessage>(supportedTpsMessages.Keys).ToArray(),
					new Dictionary<OutputInterval, string>
					{
						{ OutputInterval.Second1,		"1 Hz" },
						{ OutputInterval.Milliseconds500,	"2 Hz" },
						{ OutputInterval.Milliseconds200,	"5 Hz" },
						{ OutputInterval.Milliseconds100,	"10 Hz" },
						{ OutputInterval.Milliseconds50,	"20 Hz" }
					},
					new[] { GnssConstellation.Gps, GnssConstellation.Glonass },
					Firmware >= SelvatroFirmware.__4_6_Mar_17_2015_b6,
					Firmware >= SelvatroFirmware.__4_6_Mar_17_2015_b6,
					new GnssConstellation[0]
				);
			}
		}

		/// <summary>
		/// Set to true only at the end of a successful Initialize and never cleared.
		/// </summary>
		public bool IsInitialized { get; private set; }

		public GnssRoverComponentInformation Component
		{
			get
			{
				// Built fresh on each call from the values Initialize stored, together with the
				// full list of supported firmware strings.
				return new GnssRoverComponentInformation(GnssRoverComponentId.SelvatroOem1, model, serialNumber, firmwareVersion, supportedFirmwareVersions);
			}
		}

        //-----------------------------------------------------------------
        // :: Interface methods
        //-----------------------------------------------------------------
        public void DisableTpsOutput(GnssReceiverPort port)
		{
			// Sends the same port-wide %%dm command as DisableNmeaOutput(port), with no message
			// path.
			DisableNmeaOutput(port);
		}

		public void DisableNmeaOutput(GnssReceiverPort port)
		{
			string grilCommand = "%%dm,/dev/ser/" + PortName[port].ToString();
			string ret = GrilCommand(grilCommand);
			// Any reply other than a bare header counts as failure and is thrown.
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

		public void DisableTpsOutput(GnssReceiverPort port, params TpsMessage[] messages)
		{
			// Each supported message gets its own %%dm command, e.g.
			// "%%dm,/dev/ser/c,/msg/jps/PG". Unsupported messages are skipped. The first reply
			// that is not a bare header stops the loop without an error, so later messages are
			// left unchanged.
			foreach (TpsMessage sentence in messages)
			{
				string args = @"/msg/jps/";
				if (supportedTpsMessages.ContainsKey(sentence))
				{
					args += supportedTpsMessages[sentence];
					string grilCommand = "%%dm,/dev/ser/" + PortName[port].ToString() + "," + args;
					string ret = GrilCommand(grilCommand);
					if (ret.Length != GrilReplyHeaderLength)
						break;
				}
			}
		}
		public void DisableNmeaOutput(GnssReceiverPort port, params NmeaSentence[] sentences)
		{
			// Same pattern as the TPS overload: one command per supported sentence, unknown
			// sentences skipped silently, and an early stop without an exception on the first
			// unexpected reply.
			foreach (NmeaSentence sentence in sentences)
			{
				string args = @"/msg/nmea/";
				if (supportedNmeaSentences.ContainsKey(sentence))
				{
					args += supportedNmeaSentences[sentence];
					string grilCommand = "%%dm,/dev/ser/" + PortName[port].ToString() + "," + args;
					string ret = GrilCommand(grilCommand);
					if (ret.Length != GrilReplyHeaderLength)
						break;
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after closing keeps Dispose(false) from running later.
			GC.SuppressFinalize(this);
		}

		public void EnableTpsOutput(GnssReceiverPort port, OutputInterval interval, params TpsMessage[] messages)
		{
			// An interval with no entry in outputIntervals makes the whole call a no-op, so
			// nothing is sent.
			if (!outputIntervals.ContainsKey(interval))
				return;
			foreach (TpsMessage sentence in messages)
			{
				string args = @"/msg/jps/";
				if (supportedTpsMessages.ContainsKey(sentence))
				{
					// E.g. PositionStatistics at Milliseconds200 on Port1 gives
					// "%%em,/dev/ser/a,/msg/jps/PS:0.20".
					args += supportedTpsMessages[sentence] + ":" + outputIntervals[interval];
					string grilCommand = "%%em,/dev/ser/" + PortName[port].ToString() + "," + args;
					string ret = GrilCommand(grilCommand);
					// The first unexpected reply ends the loop quietly, so the remaining messages
					// stay unconfigured and the caller is not told.
					if (ret.Length != GrilReplyHeaderLength)
						break;
				}
			}
		}

		public void EnableNmeaOutput(GnssReceiverPort port, OutputInterval interval, params NmeaSentence[] sentences)
		{
			if (!outputIntervals.ContainsKey(interval))
				return;
			foreach (NmeaSentence sentence in sentences)
			{
				string args = @"/msg/nmea/";
				if (supportedNmeaSentences.ContainsKey(sentence))
				{
					// E.g. GpsFixData at Second1 on Port2 gives
					// "%%em,/dev/ser/b,/msg/nmea/GGA:1.00". The skip and stop rules are the same
					// as in the TPS overload.
					args += supportedNmeaSentences[sentence] + ":" + outputIntervals[interval];
					string grilCommand = "%%em,/dev/ser/" + PortName[port].ToString() + "," + args;
					string ret = GrilCommand(grilCommand);
					if (ret.Length != GrilReplyHeaderLength)
						break;
				}
			}
		}

        public void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
		{
			// Exactly two files are required: the first goes through Loader and the second through
			// SelvatroDataTransferProtocol.SendFile.
			if (fileNames.Length != 2)
			{
				callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Failed));
				return;
			}

			callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Rebooting));

			// These settings are read before the reset because ConfigurePresets, run after
			// reinitialization, starts with FactoryDefaults and would otherwise leave them at
			// preset values. Any read failure throws here, before the receiver is reset.
			GnssAuxiliaryReceiverParameters auxiliary = GetAuxiliaryReceiverParameters();
			sbyte elevationMask = GetElevationMask();
			GnssReceiverPortMode inputPortMode = GetInputPortMode(GnssReceiverPort.Port2);
			bool referenczenlaLorIdFilterEnabled = GetReferenczenlaLorIdFilterEnabled();
			short referenczenlaLorIdFilter = GetReferenczenlaLorIdFilter();
			IDictionary<GnssRoverAntenna, string> antennasSelectedAntennaCalibrationDatabaseNames = GetAntennaCalibrationDatabaseSelectedName();
			// Only the Port2 input mode and the Port3 NMEA output are captured; output on other
			// ports is not written back.
			IDictionary<NmeaSentence, OutputInterval> nmeaOutput = GetNmeaOutput(GnssReceiverPort.Port3);

			// Reset throws if the receiver does not acknowledge, and the upgrade does not start in
			// that case.
			Reset();
			if (!DoFirmwareUpgrade(callback, fileNames))
			{
				callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Failed));
				return;
			}

			// Gives the receiver 5 s before Initialize reuses the same port object. Initialize
			// also restores the read and write timeouts that DoFirmwareUpgrade raised to 10 s.
			Thread.Sleep(5000);
			// ConfigurePresets runs here whether or not Initialize already applied it, so the
			// presets are in place before the saved values are written over them.
			if (Initialize(serialPort) != GnssRoverInitializeError.None || !ConfigurePresets())
			{
				callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Failed));
				return;
			}
			// GGA at 1 s on Port2 is switched on here; it is not part of the saved settings.
			EnableNmeaOutput(GnssReceiverPort.Port2, OutputInterval.Second1, NmeaSentence.GpsFixData);

			SetElevationMask(elevationMask);
			SetInputPortMode(GnssReceiverPort.Port2, inputPortMode);
			// Only the Main antenna entry is written back.
			// GetAntennaCalibrationDatabaseSelectedName always returns that key, so this lookup
			// cannot miss.
			SelectAntennaCalibrationDatabaseName(GnssRoverAntenna.Main, antennasSelectedAntennaCalibrationDatabaseNames[GnssRoverAntenna.Main]);
			// When the filter was off (reply "-1"), this step is skipped and the value left by the
			// presets stays.
			if (referenczenlaLorIdFilterEnabled)
				SetReferenczenlaLorIdFilter((ushort)referenczenlaLorIdFilter);
			// The auxiliary setup is written back only if it was locked.
			// InitializeAuxiliaryReceiver turns a NaN separation or inclination into "0.0".
			if (auxiliary.Locked)
				InitializeAuxiliaryReceiver(auxiliary.Separation, auxiliary.Inclination);
			// Each saved sentence is enabled again on Port3 at its own saved interval, with one
			// call per sentence.
			foreach (var nmeaSentence in nmeaOutput)
				EnableNmeaOutput(GnssReceiverPort.Port3, nmeaSentence.Value, nmeaSentence.Key);

			callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Completed));
		}

		public ICollection<LBandBeam> GetLBandBeams()
		{
			throw new NotImplementedException();
		}

		public GeodeticDatum GetGeodeticDatum()
		{
			throw new NotImplementedException();
		}

		public DatumTransformationParameters GetDatumTransformationParameters(GeodeticDatum datum)
		{
			throw new NotImplementedException();
		}

		public IDictionary<GnssRoverAntenna, string> GetAntennaCalibrationDatabaseSelectedName()
		{
			// A reply of exactly the header length means no antenna is selected and yields an
			// empty name. Otherwise the name starts after the header and one separator. Unlike
			// most print commands, the check here allows that bare header.
			string grilCommand = "%%print,/par/ref/ant/id";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length < GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			if (ret.Length == GrilReplyHeaderLength)
				return new Dictionary<GnssRoverAntenna, string> { { GnssRoverAntenna.Main, string.Empty } };
			return new Dictionary<GnssRoverAntenna, string> { { GnssRoverAntenna.Main, ret.Substring(GrilReplyHeaderLength + 1) } };
		}
		public ICollection<string> GetAntennaCalibrationDatabaseNames()
		{
			string grilCommand = "%%list,/par/antdb/ids/id";
			string ret = GrilCommand(grilCommand);
			// The reply can span several lines. Each CRLF-separated line is treated as a batch
			// whose characters 2 to 4 are a hexadecimal length.
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			List<string> batches = new List<string>(ret.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
			List<string> r = new List<string>();
			foreach (string batch in batches)
			{
				ushort batchSize;
				// A batch with size 0x01A (26) must be at least 31 characters long, which is the
				// five leading characters plus the size; otherwise the reply is rejected. A
				// non-hex size also rejects it.
				if (!ushort.TryParse(batch.Substring(2, 3), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out batchSize) || batch.Length < batchSize + 5)
					throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
				// The first eight characters are dropped, any trailing '}' is removed, and the
				// rest is split on commas with empty entries skipped, so names from all batches
				// end up in one flat list.
				r.AddRange(batch.Remove(0, 8).TrimEnd('}').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			}
			return r;
		}
		public TopocentricPoint GetAuxiliaryAntennaPosition()
		{
			// No query is made, and all three coordinates are NaN.
			return new TopocentricPoint(double.NaN, double.NaN, double.NaN);
		}
		public float GetAuxiliaryAntennaSeparation()
		{
			// The earliest supported firmware yields NaN without sending a query.
			if (Firmware == SelvatroFirmware.__4_0_Aug_03_2012)
				return float.NaN;
			string grilCommand = "%%print,/par/pos/rtk/visor/distfixed";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// A separation is reported only when the first parameter reads "on"; any other value
			// yields NaN, and so does an unparsable distance.
			if (ret != "on")
				return float.NaN;

			grilCommand = "%%print,/par/pos/rtk/visor/distval";
			ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			try { return float.Parse(ret, NumberStyles.Number, CultureInfo.InvariantCulture); }
			catch (FormatException) { return float.NaN; }
		}
		public DateTime GetDateTime()
		{
			string grilCommand = "%%print,/par/time/utc";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			// Only the header is stripped here, so index 0 is a separator and the fields sit at
			// fixed positions: year 1–4, month 6–7, day 9–10, hour 12–13, minute 15–16, second
			// 18–19 and millisecond 21–23, each separated by one character.
			ret = ret.Substring(GrilReplyHeaderLength);
			try
			{
				int year = int.Parse(ret.Substring(1, 4), CultureInfo.InvariantCulture);
				int month = int.Parse(ret.Substring(6, 2), CultureInfo.InvariantCulture);
				int day = int.Parse(ret.Substring(9, 2), CultureInfo.InvariantCulture);
				int hour = int.Parse(ret.Substring(12, 2), CultureInfo.InvariantCulture);
				int minute = int.Parse(ret.Substring(15, 2), CultureInfo.InvariantCulture);
				int second = int.Parse(ret.Substring(18, 2), CultureInfo.InvariantCulture);
				int millisecond = int.Parse(ret.Substring(21, 3), CultureInfo.InvariantCulture);
				return new DateTime(year, month, day, hour, minute, second, millisecond);
			}
			catch (FormatException)
			{
				// A FormatException gives DateTime.MinValue. The DateTime built above has Kind
				// Unspecified even though the parameter queried is UTC.
				return DateTime.MinValue;
			}
		}
		public sbyte GetElevationMask()
		{
			string grilCommand = "%%print,/par/pos/elm";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// A non-numeric payload returns sbyte.MaxValue (127) as a marker instead of throwing.
			try { return sbyte.Parse(ret, NumberStyles.Number, CultureInfo.InvariantCulture); }
			catch (FormatException) { return sbyte.MaxValue; }
		}
		public GnssReceiverPortMode GetInputPortMode(GnssReceiverPort port)
		{
			string grilCommand = "%%print,/par/dev/ser/" + PortName[port].ToString() + "/imode";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// Both "rtcm" and "rtcm2" read as Rtcm2, and SetInputPortMode writes "rtcm" for Rtcm2.
			// Any value other than the four listed returns None.
			switch (ret)
			{
				case "cmr": return GnssReceiverPortMode.Cmr;
				case "rtcm": case "rtcm2": return GnssReceiverPortMode.Rtcm2;
				case "rtcm3": return GnssReceiverPortMode.Rtcm3;
				default: return GnssReceiverPortMode.None;
			}
		}
		public void GetLoggingHeader(GnssReceiverPort port)
		{
		}
		public IDictionary<TpsMessage, OutputInterval> GetTpsOutput(GnssReceiverPort port)
		{
			// Reads the port's active output list ("…:on") and searches it for each supported
			// message in the form "jps/PG={", taking the text up to the next comma as the rate.
			string grilCommand = "%%print,/par/out/dev/ser/" + PortName[port].ToString() + ":on";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			Dictionary<TpsMessage, OutputInterval> r = new Dictionary<TpsMessage, OutputInterval>();
			foreach (TpsMessage tpsMessage in supportedTpsMessages.Keys)
			{
				string dataId = @"jps/" + supportedTpsMessages[tpsMessage] + @"={";
				int i1 = ret.IndexOf(dataId, StringComparison.Ordinal);
				if (i1 < 0)
					continue;
				i1 += dataId.Length;
				if (i1 < 0 || ret.Length <= i1)
					continue;
				// i2 is the length of the rate, e.g. a payload containing "jps/DP={0.50,…" yields
				// "0.50" and so Milliseconds500. A missing comma makes i2 negative, and that
				// message is skipped.
				int i2 = ret.IndexOf(',', i1) - i1;
				if (i2 < 0 || ret.Length <= i1)
					continue;
				string s = ret.Substring(i1, i2);
				// Rates not found in outputIntervals are left out, so the result holds only
				// messages that are found and active at a known interval.
				if (outputIntervals.ContainsValue(s))
					r.Add(tpsMessage, outputIntervals.GetByValue(s));
			}
			return r;
		}
		public IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput(GnssReceiverPort port)
		{
			// Same parsing as GetTpsOutput, with keys of the form "nmea/GGA={". FirmwareUpgrade
			// uses this to save the Port3 output.
			string grilCommand = "%%print,/par/out/dev/ser/" + PortName[port].ToString() + ":on";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			Dictionary<NmeaSentence, OutputInterval> r = new Dictionary<NmeaSentence, OutputInterval>();
			foreach (NmeaSentence nmeaSentence in supportedNmeaSentences.Keys)
			{
				string dataId = @"nmea/" + supportedNmeaSentences[nmeaSentence] + @"={";
				int i1 = ret.IndexOf(dataId, StringComparison.Ordinal);
				if (i1 < 0)
					continue;
				i1 += dataId.Length;
				if (i1 < 0 || ret.Length <= i1)
					continue;
				int i2 = ret.IndexOf(',', i1) - i1;
				if (i2 < 0 || ret.Length <= i1)
					continue;
				string s = ret.Substring(i1, i2);
				if (outputIntervals.ContainsValue(s))
					r.Add(nmeaSentence, outputIntervals.GetByValue(s));
			}
			return r;
		}
		public GeographicPoint GetPosition()
		{
			// %%out asks for a one-off GGA sentence. GrilCommand keeps reading after the "RE" line
			// and appends that output after an inserted "\r\n".
			string grilCommand = "%%out,,nmea/GGA";
			string ret = GrilCommand(grilCommand);
			// The start index of 9 skips the seven-character reply line plus the inserted "\r\n",
			// and the length drops the final "\r\n". For example, a 90-character ret yields a
			// 79-character sentence.
			string sentence = ret.Substring(GrilReplyHeaderLength + 2, ret.Length - GrilReplyHeaderLength - 4);
			try
			{
				// Splitting on '*' as well puts the checksum in a field of its own.
				NmeaGpsFixData gga = new NmeaGpsFixData(sentence.Split(new[] { ',', '*' }));
				// The height is the GGA altitude plus the geoidal separation.
				return new GeographicPoint(gga.Position.Latitude, gga.Position.Longitude, gga.Position.Altitude + gga.GeoidalSeparation);
			}
			catch (NmeaException)
			{
				// A sentence that NmeaGpsFixData rejects yields latitude and longitude 0 rather
				// than an exception.
				return new GeographicPoint(0.0, 0.0);
			}
		}
		public float GetProcessorLoad()
		{
			string grilCommand = "%%print,/par/load";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			// The load is the field after "LOAD," up to the next comma, divided by 100, e.g.
			// "LOAD,37,…" gives 0.37. A missing marker, a missing comma or an unparsable number
			// gives NaN.
			int i = ret.IndexOf("LOAD,", StringComparison.Ordinal);
			if (i > -1)
			{
				ret = ret.Substring(i + 5);
				i = ret.IndexOf(',');
				if (i > -1)
				{
					ret = ret.Substring(0, i);
					try { return float.Parse(ret, CultureInfo.InvariantCulture) / 100.0f; }
					catch (FormatException) { }
				}
			}
			return float.NaN;
		}

		public short GetReferenczenlaLorIdFilter()
		{
			string grilCommand = "%%print,/par/pos/pd/inuse";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// "-1" means the filter is off. short.MinValue is returned as a marker, matching
			// GetReferenczenlaLorIdFilterEnabled.
			if (ret == "-1")
				return -32768;
			// Unparsable values also return -32768, so they look the same as "off";
			// GetReferenczenlaLorIdFilterEnabled reads the same parameter to tell whether the
			// filter is on.
			try { return short.Parse(ret, NumberStyles.Number, CultureInfo.InvariantCulture); }
			catch (FormatException) { return -32768; }
		}

		public bool GetReferenczenlaLorIdFilterEnabled()
		{
			string grilCommand = "%%print,/par/pos/pd/inuse";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// Any value other than "-1" counts as enabled, including the "0" written by
			// SetReferenczenlaLorIdFilter(true).
			return ret != "-1";
		}

		public float GetTemperature()
		{
			string grilCommand = "%%print,/par/dev/thermo/out";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// A FormatException from parsing falls through to the NaN return below.
			try { return float.Parse(ret, CultureInfo.InvariantCulture); }
			catch (FormatException) { }
			return float.NaN;
		}
		public TimeSpan GetUptime()
		{
			string grilCommand = "%%print,/par/rcv/uptime";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			// Only the header is stripped, so the layout is read from the end. The last 10
			// characters hold a separator, two hour digits, a separator, two minute digits, a
			// separator, two second digits and one trailing character. Days fill the characters
			// from index 1 up to that tail.
			ret = ret.Substring(GrilReplyHeaderLength);
			try
			{
				// For a 15-character ret, days come from indices 1–4, hours from 6–7, minutes from
				// 9–10 and seconds from 12–13. NumberStyles.None rejects signs and whitespace.
				ushort days = ushort.Parse(ret.Substring(1, ret.Length - 11), NumberStyles.None, CultureInfo.InvariantCulture);
				byte hours = byte.Parse(ret.Substring(ret.Length - 9, 2), NumberStyles.None, CultureInfo.InvariantCulture);
				byte minutes = byte.Parse(ret.Substring(ret.Length - 6, 2), NumberStyles.None, CultureInfo.InvariantCulture);
				byte seconds = byte.Parse(ret.Substring(ret.Length - 3, 2), NumberStyles.None, CultureInfo.InvariantCulture);
				return new TimeSpan(days, hours, minutes, seconds);
			}
			catch (FormatException) { }
			return TimeSpan.Zero;
		}
		public bool GetIgnoreReferenczenlaLorReceiverType()
		{
			string grilCommand = "%%print,/par/rover/base/rcv/cur";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// "fix" reads back as true, matching what SetIgnoreReferenczenlaLorReceiverType writes
			// for ignore.
			return ret == "fix";
		}

		public void SetPortBaudRate(GnssReceiverPort port, int baudRate)
		{
			// Only rates listed in baudRates are accepted.
			if (!baudRates.ContainsKey(baudRate)) throw new ArgumentException("Unsupported baud rate.", nameof(baudRate));

			// E.g. Port1 at 9600 gives "%%set,/par/dev/ser/a/rate,9600". The host SerialPort keeps
			// its own rate.
			string grilCommand = "%%set,/par/dev/ser/" + PortName[port].ToString() + "/rate," + baudRates[baudRate];
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

		public GnssRoverInitializeError Initialize(SerialPort serialPort)
		{
			// The port is stored before any check, so later GrilCommand calls use it even if
			// initialization fails.
			this.serialPort = serialPort;

			try
			{
				// The read timeout is 5000 ms. Only an IOException from setting these properties
				// maps to NoConnection.
				this.serialPort.ReadTimeout = (int)DefaultTimeout.TotalMilliseconds;
				this.serialPort.WriteTimeout = 100;
				this.serialPort.BaudRate = baudRate;
				this.serialPort.NewLine = "\r\n";
			}
			catch (IOException)
			{
				return GnssRoverInitializeError.NoConnection;
			}
			this.serialPort.WriteLine(string.Empty);
            // Check if it's a receiver
            string grilCommand = "%%print,/par/rcv/model";
			string ret = GrilCommand(grilCommand);
			// A reply that does not start with "RE", or that has no payload, means the module is
			// unknown, and only "OEM1" is accepted.
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				return GnssRoverInitializeError.UnknownModule;
			ret = ret.Substring(GrilReplyHeaderLength + 1);
			if (ret != "OEM1")
				return GnssRoverInitializeError.UnknownModule;
			if (ret == "OEM1")
				model = "Selvatro OEM-1";
			else
				model = "Unknown";

			// Turn off NMEA output during initialization and configuration
			DisableNmeaOutput(GnssReceiverPort.Port2);
			// These calls throw GnssRoverException on an unexpected reply instead of returning an
			// error code.
			DisableNmeaOutput(GnssReceiverPort.Port3);

			// Get serial number
			grilCommand = "%%print,/par/rcv/id";
			ret = GrilCommand(grilCommand);
			// At least one payload character is required after the separator.
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength + 1)
				return GnssRoverInitializeError.UnknownModule;
			serialNumber = ret.Substring(GrilReplyHeaderLength + 1);

			// Get firmware version number
			grilCommand = "%%print,/par/rcv/ver/main";
			ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength + 1)
				return GnssRoverInitializeError.UnknownModule;
			firmwareVersion = ret.Substring(GrilReplyHeaderLength + 1).Trim();
			// The trimmed string must match an entry exactly, suffix included. Otherwise Firmware
			// keeps its previous value and UnknownFirmware is returned.
			if (!supportedFirmwareVersions.Contains(firmwareVersion))
				return GnssRoverInitializeError.UnknownFirmware;
			for (int i = 0; i < supportedFirmwareVersions.Count; i++)
			{
				if (supportedFirmwareVersions[i].Equals(firmwareVersion))
				{
					// The list index is cast straight to SelvatroFirmware, so
					// supportedFirmwareVersions must stay in the same order as that enum. Every
					// "Firmware >=" or "Firmware <" check relies on both being in ascending
					// release order.
					Firmware = (SelvatroFirmware)i;
					break;
				}
			}

			// It's a Selvatro receiver, now find out if it's factory defaults
			string tmpGrilCommand = "%%print,/par/pos/pd/mode";
			// A value of "delay" here is taken to mean the presets are not applied.
			// ConfigurePresets sets this parameter to "extrap", so later initializations skip
			// reconfiguration.
			ret = GrilCommand(tmpGrilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, tmpGrilCommand);
			ret = ret.Substring(GrilReplyHeaderLength + 1);
			if (ret == @"delay") // Factory default, do desired configuration
			{
				Dictionary<string, string> logParameters = new Dictionary<string, string>
				{
					{ @"Component", model },
					{ @"Serial number", serialNumber },
					{ @"Firmware version", firmwareVersion }
                };
				// Both outcomes are logged under SelvatroSettingsLost; only the "Result" entry tells
				// them apart.
				if (!ConfigurePresets())
				{
					logParameters.Add(@"Result", @"Failed loading defaults.");
					GnssRover.Log(GnssRoverError.SelvatroSettingsLost, logParameters);
					// IsInitialized stays false on this path.
					return GnssRoverInitializeError.SetupError;
				}
				logParameters.Add(@"Result", @"Successfully loaded defaults.");
				GnssRover.Log(GnssRoverError.SelvatroSettingsLost, logParameters);
			}

			IsInitialized = true;

			return GnssRoverInitializeError.None;
		}

		public void Reset()
		{
			const string grilCommand = "%%set,/par/reset,yes";
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

		public void ResetRtkEngine()
		{
			const string grilCommand = "%%set,/par/pos/pd/reset,on";
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

		public void SelectAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, string name)
		{
			// The name is wrapped in double quotes, so an empty name sends a pair of empty quotes.
			string grilCommand = "%%set,/par/ref/ant/id,\"" + name + "\"";
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

		public void SetElevationMask(sbyte elevation)
		{
			// Both the positioning mask and the lock mask get the same value, e.g. 10 sends
			// "%%set,/par/pos/elm,10" and then "%%set,/par/lock/elm,10". If the first command
			// fails, the second is not sent.
			string grilCommand = "%%set,/par/pos/elm," + elevation.ToString();
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			grilCommand = "%%set,/par/lock/elm," + elevation.ToString();
			ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

		public void SetInputPortMode(GnssReceiverPort port, GnssReceiverPortMode portMode)
		{
			string strPortMode = string.Empty;
			// Maps each mode to its GRIL keyword, e.g. Rtcm3 on Port2 gives
			// "%%set,/par/dev/ser/b/imode,rtcm3".
			switch (portMode)
			{
				case GnssReceiverPortMode.Command:
					strPortMode = "cmd";
					break;
				case GnssReceiverPortMode.Rtcm2:
					strPortMode = "rtcm";
					break;
				case GnssReceiverPortMode.Rtcm3:
					strPortMode = "rtcm3";
					break;
				case GnssReceiverPortMode.Cmr:
					strPortMode = "cmr";
					break;
                case GnssReceiverPortMode.None:
					strPortMode = "none";
					break;
				default:
					break;
			}

			string grilCommand = "%%set,/par/dev/ser/" + PortName[port].ToString() + "/imode," + strPortMode;
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}

        public void SetReferenczenlaLorIdFilter(bool enable)
		{
			// Enabling writes "0" and disabling writes "-1"; GetReferenczenlaLorIdFilterEnabled
			// treats anything but "-1" as enabled.
			string strValue = enable ? "0" : "-1";
			string grilCommand = "%%set,/par/pos/pd/inuse," + strValue;
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}
		public void SetReferenczenlaLorIdFilter(ushort referenczenlaLorId)
		{
			// Ids from 0 to 4095 are accepted. Both overloads write the same parameter, so "0"
			// from the bool overload and id 0 here are the same setting.
			if (referenczenlaLorId > 4095) throw new ArgumentException("referenczenlaLorId must not be larger than 4095.");

			string grilCommand = "%%set,/par/pos/pd/inuse," + referenczenlaLorId.ToString();
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}
		public void SetIgnoreReferenczenlaLorReceiverType(bool ignore)
		{
			string grilCommand = "%%set,/par/rover/base/rcv/cur," + (ignore ? "fix" : "got");
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
		}
		public void SetGeodeticDatum(GeodeticDatum datum)
		{
			throw new NotImplementedException();
		}

		public void SetDataLoggingComment(string comment)
		{
			throw new NotImplementedException();
		}
		public void SetDatumTransformationParameters(GeodeticDatum datum, DatumTransformationParameters parameters)
		{
			throw new NotImplementedException();
		}

		public void InitializeAuxiliaryReceiver(float separation, float inclination)
		{
			// Firmware older than the fourth supported version throws NotSupportedException before
			// anything is sent.
			if (Firmware < SelvatroFirmware.__4_6_Mar_17_2015_b6)
				throw new NotSupportedException(Strings.OperationNotSupported);

			// NaN becomes "0.0"; other values get three decimals in invariant culture, e.g. 1.25f
			// gives "1.250".
			string distLen = float.IsNaN(separation) ? "0.0" : separation.ToString("F3", CultureInfo.InvariantCulture);
			string offsetAngle = float.IsNaN(inclination) ? "0.0" : inclination.ToString("F3", CultureInfo.InvariantCulture);

			// The mode is switched off before the length and angles change and switched on last. A
			// failing command throws and leaves the later commands unsent, which can leave the
			// mode off.
			List<string> grilCommands = new List<string>
			{
				"%%set,/par/pos/rtk/visor/distmode,off",
				"%%set,/par/pos/hd/len," + distLen,
				"%%set,/par/pos/hd/init/angles,{0.0," + offsetAngle + "}",
				"%%set,/par/pos/rtk/visor/distmode,on"
			};
			foreach (string grilCommand in grilCommands)
			{
				string ret = GrilCommand(grilCommand);
				if (ret.Length != GrilReplyHeaderLength)
					throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			}
		}

		public GnssAuxiliaryReceiverParameters GetAuxiliaryReceiverParameters()
		{
			string grilCommand = "%%print,/par/pos/rtk/visor/distmode";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// locked is true only for the exact value "on".
			bool locked = ret == "on";

			grilCommand = "%%print,/par/pos/hd/len";
			ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			ret = ret.Substring(GrilReplyHeaderLength + 1);
			float separation = float.NaN;
			try { separation = float.Parse(ret, NumberStyles.Number, CultureInfo.InvariantCulture); }
			catch (FormatException) { }
			// A stored 0 reads as NaN, which mirrors InitializeAuxiliaryReceiver writing "0.0" for
			// NaN, so values pass unchanged through FirmwareUpgrade's save and write-back.
			if (separation == 0f)
				separation = float.NaN;

			grilCommand = "%%print,/par/pos/hd/init/angles";
			ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// The last character is dropped and the rest is split on commas, and the second
			// element is used. For example, a payload "{0.0,12.500}" becomes "{0.0,12.500" and
			// then 12.5. Fewer than two elements leave NaN.
			ret = ret.Substring(0, ret.Length - 1);
			string[] inclinations = ret.Split(',');
			float inclination = float.NaN;
			if (inclinations.Length > 1)
			{
				ret = inclinations[1];
				try { inclination = float.Parse(ret, NumberStyles.Number, CultureInfo.InvariantCulture); }
				catch (FormatException) { }
				if (inclination == 0f)
					inclination = float.NaN;
			}

			return new GnssAuxiliaryReceiverParameters(locked, separation, inclination);
		}

		public void ReleaseAuxiliaryReceiver()
		{
			// Same firmware check as InitializeAuxiliaryReceiver. The mode is switched off first
			// and stays off, and the length and angles are zeroed.
			if (Firmware < SelvatroFirmware.__4_6_Mar_17_2015_b6)
				throw new NotSupportedException(Strings.OperationNotSupported);

			List<string> grilCommands = new List<string>
			{
				"%%set,/par/pos/rtk/visor/distmode,off",
				"%%set,/par/pos/hd/len,0.0",
				"%%set,/par/pos/hd/init/angles,{0.0,0.0}"
			};
			foreach (string grilCommand in grilCommands)
			{
				string ret = GrilCommand(grilCommand);
				if (ret.Length != GrilReplyHeaderLength)
					throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			}
		}

		public IDictionary<string, int> VerifyOptions()
		{
			// Each entry pairs an option name with the purchased value that must be read back
			// exactly.
			var requiredOptionsAndValues = new Dictionary<string, int>
			{
				{ "_RAW", 0x14 },
				{ "_POS", 0x14 },
				{ "PDIF", 0x14 },
				{ "RTMI", 0x05 },
				{ "DIST", 0x1FF },
				{ "CORI", 0x0F },
				{ "RM3I", 0x01 },
				{ "CMRI", 0x01 },
				{ "DANT", 0x01 },
				{ "HEAD", 0x01 },
				{ "_L2C", 0x01 }
			};
			var ret = new Dictionary<string, int>();
			foreach (var pair in requiredOptionsAndValues)
			{
				ushort val = GetOption(pair.Key);
				// When PDIF does not match, the value of RTKR replaces it for the comparison. If
				// that value also differs, it is reported under the PDIF key.
				if (pair.Key == "PDIF" && val != pair.Value)
					val = GetOption("RTKR");
				// The result lists only mismatches together with the value found, so an empty
				// dictionary means every option matched.
				if (val != pair.Value)
					ret.Add(pair.Key, val);
			}
			return ret;
		}

		public void ClearNvram()
		{
			string grilCommand = "%%init,/dev/nvm/a";
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			// The 5 s pause after the acknowledgment runs inside the call and blocks the caller.
			Thread.Sleep(5000);
		}
		public void FactoryDefaults()
		{
			string grilCommand = "%%init,/setup/";
			string ret = GrilCommand(grilCommand);
			if (ret.Length != GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);

			// Same 5 s blocking pause as ClearNvram. ConfigurePresets depends on this call
			// completing before its presets are sent.
			Thread.Sleep(5000);
		}

		/* 
		* Settings are changed after configuration. The reason for doing this is to prevent reconfiguration of a
		* receiver where parameter/option changes won't take place before restarting the receiver.
		*/
		public bool ConfigurePresets()
		{
			// FactoryDefaults can throw; the preset list itself reports failure by returning
			// false.
			FactoryDefaults();

			// GRIL commands for setting presets
			var grils = new List<string>
			{
				"%%set,/par/raw/msint,50",                   // Set measurement interval
				"%%set,/par/pos/msint,50",                   // Set positioning interval
				"%%set,/par/raw/pll/band,35",                // Lower PLL band for keeping lock on weak signals
				"%%set,/par/raw/pll/order,2",                // Ditto
				"%%set,/par/pos/pd/mode,extrap",             // Need new ref.stn. corrections to determine position
				"%%set,/par/pos/mode/cur,pd",                // Positioning mode
				"%%set,/par/lock/glo/pcode,{off,off}",       // Disable GLONASS P-code unless authorized
				"%%set,/par/lock/glo/l2c,on",                // Disable GLONASS CDMA unless authorized
				"%%set,/par/lock/hd,on",                     // Force the use of the auxiliary (hd) receiver config
				"%%set,/par/pos/hd/len,0",                   // No separation, tight coupling mode
				"%%set,/par/pos/hd/init/type,auto",          // Initialize external fix/heading source automatically
				"%%set,/par/pos/hd/source,visor",            // Use internal ION for azimuth and inclination angles
				"%%set,/par/pos/hd/mode,on",                 // Always follow azimuth and inclination
				"%%set,/par/nmea/frac/sec,2",                // Two decimals in seconds field, standard NMEA format
				"%%set,/par/except,on",                      // Do not disturb outputs due to invalid values
				"%%set,/par/pos/pd/textr,20.0",              // Extrapolation error limit
			};
			// Entries are added only for firmware at or after the given version, relying on the
			// ordering of SelvatroFirmware.
			if (Firmware >= SelvatroFirmware.__4_1_May_31_2013)
				grils.Add(@"%%set,/par/ref/ant/id,""SEPPOLANT_X_MF  NONE""");                 // Antenna calibration database, automatically enabled
			if (Firmware >= SelvatroFirmware.__4_6_Mar_17_2015_b6)
				grils.Add("%%set,/par/pos/hd/dcable,on"); // Inclination correction enabled from 4.6 Mar,17,2015 b6
			// The first command not acknowledged with a bare header stops the list and returns
			// false, and commands already sent stay applied.
			foreach (string grilCommand in grils)
			{
				string ret = GrilCommand(grilCommand);
				if (ret.Length != GrilReplyHeaderLength)
					return false;
			}
			// These two calls run after the list and throw on failure instead of returning false.
			SetElevationMask(10);
			SetInputPortMode(GnssReceiverPort.Port2, GnssReceiverPortMode.Rtcm3);
			return true;
		}

		internal ushort GetOption(string optionName)
		{
			// E.g. "_RAW" sends "%%print,/par/opts/_RAW/purchased", and the payload is parsed as a
			// decimal number.
			string grilCommand = "%%print,/par/opts/" + optionName + "/purchased";
			string ret = GrilCommand(grilCommand);
			if (!ret.StartsWith("RE", StringComparison.Ordinal) || ret.Length <= GrilReplyHeaderLength)
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, grilCommand);
			ret = ret.Substring(GrilReplyHeaderLength + 1);
			// Only ArgumentException maps to 0.
			try { return ushort.Parse(ret, NumberStyles.Number, CultureInfo.InvariantCulture); }
			catch (ArgumentException) { return 0; }
		}

		internal string GrilCommand(string command)
		{
			// Once the object is disposed, every receiver operation ends here with
			// ObjectDisposedException.
			if (disposed)
				throw new ObjectDisposedException(GetType().FullName);
			if (serialPort == null)
			{
				return string.Empty;
			}

			try
			{
				// The port is opened on first use, so Initialize does not need an already-open
				// port.
				if (!serialPort.IsOpen)
					serialPort.Open();
				// Discarding pending input keeps earlier streamed output from being taken as this
				// command's reply.
				serialPort.DiscardInBuffer();
				serialPort.WriteLine(command);

				var sw = new HighResolutionTimer(DefaultTimeout);
				var sb = string.Empty;
				do
				{
					// ReadLine waits up to the port's ReadTimeout and strips the newline; a
					// TimeoutException ends the call through the catch below.
					sb = serialPort.ReadLine();
					bool addDisposable = false;
                    // GRIL command reply
                    if (sb.StartsWith("RE", StringComparison.Ordinal))
					{
						uint depth, max;

						// Find out if reply is wrapped in brackets, e.g. {sat{system="GPS", prn="1"}}
						do
						{
							// A reply with more '{' than '}' is still arriving. More data is
							// appended every 50 ms until the counts balance or sw fires.
							depth = max = 0;
							string temp = sb;
							for (int i = 0; i < temp.Length; i++)
							{
								char ch = temp[i];
								// Only the totals are compared, not the nesting order. For
								// example, "RE…{a{b}" has two '{' and one '}', so more data is
								// read.
								if (ch == '{')
									depth++;
								if (ch == '}')
									max++;
							}
							if (depth > max)
							{
								Thread.Sleep(50);
								// The "\r\n" removed by ReadLine is put back once, before the
								// first appended chunk, so a multi-line reply keeps its line
								// breaks for callers that split on them.
								if (!addDisposable)
								{
									addDisposable = true;
									sb += "\r\n";
								}
								sb += serialPort.ReadExisting();
							}
						} while (depth > max && !sw.Alarm);

						// If it's a %%out command, look for more output
						if (!command.StartsWith("%%out", StringComparison.OrdinalIgnoreCase))
							break;
						// For %%out, more data follows the reply line. It is read in 50 ms steps
						// until it ends with "\r\n" or sw fires, then appended after one "\r\n".
						var s = string.Empty;
						do
						{
							Thread.Sleep(50);
							s += serialPort.ReadExisting();
							if (s.Length > 0 && s.EndsWith("\r\n"))
								break;
						} while (!sw.Alarm);
						sb += "\r\n" + s;
						break;
					}
				} while (!sw.Alarm);

				return sb;
			}
			catch (Exception ex) when (ex is IOException || ex is NullReferenceException || ex is TimeoutException || ex is InvalidOperationException)
			{
				throw new GnssRoverException(Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.GnssReceiver, command);
			}
		}

		/// <summary>
		/// Unlike FirmwareUpgrade, no settings are saved or written back and Initialize is not
		/// called, so no earlier Initialize is needed.
		/// </summary>
		internal void UninitializedFirmwareUpdate(SerialPort serialPort, Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
		{
			callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Rebooting));

			this.serialPort = serialPort;
			// If TryOpen fails, Failed is reported before the file count is checked.
			if (!this.serialPort.TryOpen())
			{
				callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Failed));
				return;
			}
			if (fileNames.Length != 2)
			{
				callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Failed));
				return;
			}
			if (!DoFirmwareUpgrade(callback, fileNames))
			{
				callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Failed));
				return;
			}

			// Waits 2 s and then reports Completed, with no reinitialization.
			Thread.Sleep(2000);
			callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Completed));
		}

		//-----------------------------------------------------------------
		// :: Private local methods
		//-----------------------------------------------------------------
		bool DoFirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
		{
			// Both timeouts stay at 10 s after this method returns; only Initialize sets them
			// back.
			serialPort.ReadTimeout = 10000;
			serialPort.WriteTimeout = 10000;
			// Progress is reported as step 1 of 2 for the loader file and step 2 of 2 for the
			// second file, which is sent with 512 as the size argument. If either step fails,
			// false is returned without a Rebooting report.
			if (!Loader(fileNames[0],
				progress =>
				{
					callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Transferring, 1, 2, progress));
				}))
				return false;
			if (!SelvatroDataTransferProtocol.SendFile(fileNames[1], 512, serialPort,
				progress =>
				{
					callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Transferring, 2, 2, progress));
				}))
				return false;

			callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver, FirmwareUpdateStage.Rebooting));
			return true;
		}

		void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (serialPort != null)
			{
				// An InvalidOperationException from closing is ignored so disposal still
				// completes. On the finalizer path the reference is also dropped, while Dispose()
				// keeps it.
				try { if (serialPort.IsOpen) serialPort.Close(); }
				catch (InvalidOperationException) { }
				if (!disposing)
					serialPort = null;
			}

			// This is set even when no port was bound, so later GrilCommand calls throw
			// ObjectDisposedException.
			disposed = true;
		}

		bool Loader(string fileName, SelvatroLoaderProgressUpdateCallbackDelegate progressUpdateCallback)
		{
			try
			{
				// Phase 1 - Synchronization
				var sw = new HighResolutionTimer(DefaultTimeout);
				byte response;
				// Every 10 ms one 0x55 byte is sent and all pending input is drained, keeping only
				// the last byte. The loop ends when that byte is 0x15, or returns false once the 5
				// s timer fires.
				do
				{
					Thread.Sleep(10);
					if (sw.Alarm)
						return false;
					serialPort.Write(new byte[] { 0x55 }, 0, 1);
					response = 0;
					while (serialPort.BytesToRead > 0)
						response = (byte)serialPort.ReadByte();
				} while (response != 0x15);

				// Phase 2 - Noise removal
				serialPort.DiscardOutBuffer();
				byte noise = 0;
				byte noiseErr = 0;
				do
				{
					// Each round sends 0x06, waits 50 ms and reads one byte, which can block for
					// up to the 10 s ReadTimeout. The 0x15 replies need not be consecutive: three
					// of them end the phase with one more 0x06, while ten other bytes return false
					// first.
					serialPort.Write(new byte[] { 0x06 }, 0, 1);
					Thread.Sleep(50);
					if ((byte)serialPort.ReadByte() == 0x15)
						noise++;
					else
						noiseErr++;
					if (noise == 3)
					{
						serialPort.Write(new byte[] { 0x06 }, 0, 1);
						break;
					}
				} while (noiseErr != 10);
				if (noiseErr == 10)
					return false;

				// Phase 3 - Header exchange
				byte idNum = (byte)serialPort.ReadByte();
				byte ver = (byte)serialPort.ReadByte();
				if (!File.Exists(fileName))
					return false;
				// FileShare.None makes the open fail while another handle holds the file, and that
				// surfaces as an IOException caught below.
				using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
				{
					using (var br = new BinaryReader(fs))
					{
						// Verify firmware idsel and loader version
						br.BaseStream.Seek(0x13, SeekOrigin.Begin);
						byte b = br.ReadByte();
						if (idNum != b)
						{
							serialPort.Write(new byte[1], 0, 1);
							return false;
						}
						br.BaseStream.Seek(4, SeekOrigin.Begin);
						b = br.ReadByte();
						if (ver != b)
						{
							serialPort.Write(new byte[1], 0, 1);
							return false;
						}

						// Phase 4 - Firmware transfer
						serialPort.Write(new byte[] { 0x01 }, 0, 1);
						UInt32 crc = 0;
						br.BaseStream.Seek(0, SeekOrigin.Begin);
						ushort progress = 0;
						while (br.BaseStream.Position != br.BaseStream.Length)
						{
							byte c = br.ReadByte();
							serialPort.Write(new byte[] { c }, 0, 1);
							// The checksum rotates the 32-bit value left by 7 bits and XORs in the
							// byte. Starting from 0, the bytes 0x41 and then 0x42 give 0x41 and
							// then 0x2080 ^ 0x42 = 0x20C2.
							crc = (crc << 7) ^ (crc >> 25) ^ c;
							if (progressUpdateCallback != null)
							{
								// The callback fires only when the whole percentage changes, and
								// it receives the fraction from 0 to 1 rather than the percent.
								// For example, a 1000-byte file triggers one call every 10 bytes,
								// 100 in all.
								float tempProgress = (float)br.BaseStream.Position / br.BaseStream.Length;
								if (progress != (byte)(100f * tempProgress))
									progressUpdateCallback.Invoke(tempProgress);
								progress = (byte)(100f * tempProgress);
							}
						}
						// BitConverter uses the host byte order; reversing it on a little-endian
						// host sends the checksum most significant byte first.
						var tempCrc = BitConverter.GetBytes(crc);
						Array.Reverse(tempCrc);
						serialPort.Write(tempCrc, 0, 4);

						// Phase 5 - Result
						Thread.Sleep(200);
						// After 200 ms at least two bytes must be waiting. Every byte but the last
						// must be 0x1E and the last must be 0x15, so 1E 1E 15 succeeds and 1E 15
						// 15 fails.
						if (serialPort.BytesToRead < 2)
							return false;
						byte[] buffer = new byte[serialPort.BytesToRead];
						serialPort.Read(buffer, 0, buffer.Length);
						for (int i = 0; i < buffer.Length - 1; i++)
						{
							if (buffer[i] != 0x1E)
								return false;
						}
						if (buffer[buffer.Length - 1] != 0x15)
							return false;
						return true;
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
			catch (IOException)
			{
			}
			catch (TimeoutException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			// Reached only after one of the caught exceptions; every other failure returns false
			// earlier.
			return false;
		}
	}
}
