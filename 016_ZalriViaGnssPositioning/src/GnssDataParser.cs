/*
 * Turns a GNSS receiver stream into TPS, NMEA or SBF events; the stream comes from a TCP host, a
 * named serial port or a caller-supplied SerialPort. Initialize, or BeginInitialize followed by
 * EndInitialize, runs DoInitialize, which opens the connection and builds the format-specific
 * inner parser. That parser's callbacks raise TpsMessageReceived, NmeaSentenceReceived or
 * SbfBlockReceived. For a named port, DoInitialize first probes each driver-reported baud rate and
 * handshake with a throwaway parser until one decodes data, reporting each attempt through
 * AutobaudProgressChanged.
 */
namespace ZalriVia.GnssPositioning;

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Ntrip;
using ZalriVia.GnssPositioning.Sbf;

public class GnssDataParser : IDisposable
{
	private const string Ashtech = "Ashtech";

	private const string Comnavn = "ComNav";

	private const string Fugro = "Fugro";

	private const string Garmin = "Garmin";

	private const string Hemisphere = "Hemisphere";

	private const string Alrinor = "Alrinor";

	private const string Nmea = "NMEA";

	private const string Septentrio = "Septentrio";

	private const string Selvatro = "Selvatro";

	private const string Trimble = "Trimble";

	private const string Ublox = "U-blox";

	/// <summary>
	/// Display names for NMEA talker identifiers; NmeaTalkerIdPrint prints talkers missing from
	/// this table as Unknown.
	/// </summary>
	private static Dictionary<TalkerId, string> talkerIds = new Dictionary<TalkerId, string> { 
	{
		TalkerId.Ais,
		"AIS"
	},
	{
		TalkerId.BeiDou,
		"BeiDou"
	},
	{
		TalkerId.DynamicPositioning,
		"Dynamic Positioning"
	},
	{
		TalkerId.Galileo,
		"Galileo"
	},
	{
		TalkerId.Glonass,
		"GLONASS"
	},
	{
		TalkerId.Gnss,
		"GNSS"
	},
	{
		TalkerId.Gps,
		"GPS"
	},
	{
		TalkerId.GyroNorthSeeking,
		"North seeking gyro"
	},
	{
		TalkerId.MagneticCompass,
		"Magnetic compass"
	},
	{
		TalkerId.Qzss,
		"QZSS"
	} };

	/// <summary>
	/// Maps each known sentence to the manufacturer that defines it, with standard sentences listed
	/// under NMEA; only NmeaSentenceManufacturerIdPrint reads it.
	/// </summary>
	private static Dictionary<NmeaSentence, string> manufacturerIds = new Dictionary<NmeaSentence, string> { 
	{
		NmeaSentence.AshtechHeadingRollPitch,
		"Ashtech"
	},
	{
		NmeaSentence.AshtechPositionAttitude,
		"Ashtech"
	},
	{
		NmeaSentence.BearingAndDistanceToWaypoint,
		"NMEA"
	},
	{
		NmeaSentence.BearingOriginToDestination,
		"NMEA"
	},
	{
		NmeaSentence.ComNavParametersOfAttitudeAngles,
		"ComNav"
	},
	{
		NmeaSentence.CourseOverGroundAndGroundspeed,
		"NMEA"
	},
	{
		NmeaSentence.CrossTrackErrorMeasured,
		"NMEA"
	},
	{
		NmeaSentence.DatumReference,
		"NMEA"
	},
	{
		NmeaSentence.FugroDynamicPositioning,
		"Fugro"
	},
	{
		NmeaSentence.GarminAltitude,
		"Garmin"
	},
	{
		NmeaSentence.GarminEstimatedErrorInformation,
		"Garmin"
	},
	{
		NmeaSentence.GarminMapDatum,
		"Garmin"
	},
	{
		NmeaSentence.GeographicPositionLatitudeLongitude,
		"NMEA"
	},
	{
		NmeaSentence.GnssDopAndActiveSatellites,
		"NMEA"
	},
	{
		NmeaSentence.GnssFixData,
		"NMEA"
	},
	{
		NmeaSentence.GnssMapProjectionFixData,
		"NMEA"
	},
	{
		NmeaSentence.GnssPseudorangeErrorStatistics,
		"NMEA"
	},
	{
		NmeaSentence.GnssRangeResiduals,
		"NMEA"
	},
	{
		NmeaSentence.GnssSatellitesInView,
		"NMEA"
	},
	{
		NmeaSentence.GnssSatelliteFaultDetection,
		"NMEA"
	},
	{
		NmeaSentence.GpsFixData,
		"NMEA"
	},
	{
		NmeaSentence.HeadingDeviationAndVariation,
		"NMEA"
	},
	{
		NmeaSentence.HeadingMagnetic,
		"NMEA"
	},
	{
		NmeaSentence.HeadingTrue,
		"NMEA"
	},
	{
		NmeaSentence.HemisphereHeadingPitchRoll,
		"Hemisphere"
	},
	{
		NmeaSentence.HemisphereTiltMeasurement,
		"Hemisphere"
	},
	{
		NmeaSentence.AlrinorLocalPositionAndGdop,
		"Alrinor"
	},
	{
		NmeaSentence.AlrinorLocalPositionAndQuality,
		"Alrinor"
	},
	{
		NmeaSentence.AlrinorOrientationAndQuality,
		"Alrinor"
	},
	{
		NmeaSentence.AlrinorRealTimePositionWithCQ,
		"Alrinor"
	},
	{
		NmeaSentence.RateOfTurn,
		"NMEA"
	},
	{
		NmeaSentence.RecommendedMinimumNavigationInformation,
		"NMEA"
	},
	{
		NmeaSentence.RecommendedMinimumSpecificGnssData,
		"NMEA"
	},
	{
		NmeaSentence.Routes,
		"NMEA"
	},
	{
		NmeaSentence.SeptentrioHeadingRollPitchInformation,
		"Septentrio"
	},
	{
		NmeaSentence.TextTransmission,
		"NMEA"
	},
	{
		NmeaSentence.TimeDate,
		"NMEA"
	},
	{
		NmeaSentence.SelvatroAttitudeParameters,
		"Selvatro"
	},
	{
		NmeaSentence.TrimbleLocalCoordinatePositionOutput,
		"Trimble"
	},
	{
		NmeaSentence.TrimbleTimeYawTiltRange,
		"Trimble"
	},
	{
		NmeaSentence.UbloxLatitudeLongitudePositionData,
		"U-blox"
	},
	{
		NmeaSentence.UserIdentificationCodes,
		"NMEA"
	}
	};

	private bool disposed;

	/// <summary>
	/// The current inner parser. After autobaud it is replaced by the final parser wired to the
	/// public events, and Dispose releases whichever one is current.
	/// </summary>
	private IGnssDataParser? gnssDataParser;

	/// <summary>
	/// Empty unless the port-name constructor ran; DoInitialize takes the autobaud path when this
	/// is non-empty.
	/// </summary>
	private readonly string portName = string.Empty;

	/// <summary>
	/// Signalled by a probe parser's callback as soon as it decodes data at the baud rate being
	/// tried.
	/// </summary>
	private ManualResetEvent autoBaudWait = new ManualResetEvent(initialState: false);

	/// <summary>
	/// Set while an asynchronous initialization is pending, from BeginInitialize until
	/// EndInitialize resets it.
	/// </summary>
	private ManualResetEvent initializeEvent = new ManualResetEvent(initialState: false);

	/// <summary>
	/// Holds the host name given to the network constructor until DoInitialize replaces it with the
	/// connected remote IP address; a non-empty value selects the network path.
	/// </summary>
	public string ConnectedIPAddress { get; private set; } = string.Empty;


	/// <summary>
	/// Builds a new dictionary on every read, so callers may modify the result without affecting
	/// later reads.
	/// </summary>
	public static IDictionary<GnssDataFormat, string> Capabilities => new Dictionary<GnssDataFormat, string>
	{
		{
			GnssDataFormat.Tps,
			"TPS"
		},
		{
			GnssDataFormat.Nmea,
			"NMEA"
		},
		{
			GnssDataFormat.Sbf,
			"SBF"
		}
	};

	public GnssDataFormat Format { get; }

	public int Port { get; }

	public SerialPort? SerialPort { get; private set; }

	/// <summary>
	/// Polls the event with a zero timeout, so it never blocks.
	/// </summary>
	public bool IsInitializing => initializeEvent.WaitOne(0, exitContext: false);

	public event EventHandler<GnssDataParserAutobaudProgressChangedEventArgs>? AutobaudProgressChanged;

	public event EventHandler<TpsMessageReceivedEventArgs>? TpsMessageReceived;

	public event EventHandler<NmeaSentenceReceivedEventArgs>? NmeaSentenceReceived;

	public event EventHandler<SbfBlockReceivedEventArgs>? SbfBlockReceived;

	public GnssDataParser(GnssDataFormat format, string portName)
	{
		Format = format;
		this.portName = portName;
	}

	public GnssDataParser(GnssDataFormat format, SerialPort serialPort)
	{
		Format = format;
		SerialPort = serialPort;
	}

	/// <summary>
	/// Accepts ports 1 through 65534; 0, negative values and 65535 throw.
	/// </summary>
	public GnssDataParser(GnssDataFormat format, string hostName, int port)
	{
		if (port <= 0 || port >= 65535)
		{
			throw new ArgumentOutOfRangeException("port");
		}
		Format = format;
		ConnectedIPAddress = hostName;
		Port = port;
	}

	~GnssDataParser()
	{
		Dispose(disposing: false);
	}

	public static string NmeaTalkerIdPrint(INmeaSentence sentence)
	{
		if (sentence == null)
		{
			throw new ArgumentNullException("sentence");
		}
		// Talkers missing from the table yield Unknown instead of throwing.
		if (!talkerIds.ContainsKey(sentence.TalkerId))
		{
			return "Unknown";
		}
		return talkerIds[sentence.TalkerId];
	}

	public static string NmeaSentenceManufacturerIdPrint(NmeaSentence sentence)
	{
		if (!manufacturerIds.ContainsKey(sentence))
		{
			return "Unknown";
		}
		return manufacturerIds[sentence];
	}

	/// <summary>
	/// Marks initialization as pending, then hands DoInitialize to GnssRoverAsyncResult. A second
	/// call before EndInitialize throws InvalidOperationException.
	/// </summary>
	public IAsyncResult BeginInitialize(AsyncCallback? userCallback, object? state)
	{
		NotDisposedCheck();
		if (IsInitializing)
		{
			throw new InvalidOperationException(Resources.Strings.AlreadyInitializingExceptionMessage);
		}
		if (initializeEvent.WaitOne(0, exitContext: false))
		{
			throw new InvalidOperationException();
		}
		// Set before the async result is created, so IsInitializing already reports true when this
		// call returns.
		initializeEvent.Set();
		GnssRoverAsyncResult<bool>? result = null;
		try
		{
			return result = new GnssRoverAsyncResult<bool>(() => DoInitialize(), userCallback, state);
		}
		catch
		{
			result?.Dispose();
			throw;
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Needs the result from BeginInitialize while initialization is still pending. The pending
	/// flag is cleared before End is called, so it is reset even if End throws.
	/// </summary>
	public void EndInitialize(IAsyncResult asyncResult)
	{
		NotDisposedCheck();
		if (asyncResult == null)
		{
			throw new ArgumentNullException("asyncResult");
		}
		if (!(asyncResult is GnssRoverAsyncResult<bool> gnssRoverAsyncResult))
		{
			throw new ArgumentException(Resources.Strings.WrongAsync, "asyncResult");
		}
		if (!initializeEvent.WaitOne(0, exitContext: false))
		{
			throw new InvalidOperationException();
		}
		initializeEvent.Reset();
		gnssRoverAsyncResult.End();
	}

	/// <summary>
	/// Synchronous form; it never sets the pending flag, so IsInitializing stays false while it
	/// runs.
	/// </summary>
	public void Initialize()
	{
		DoInitialize();
	}

	/// <summary>
	/// Asks the serial driver which baud rates the port supports: it opens the device path, reads
	/// the port's communication properties and closes the handle again.
	/// </summary>
	private static ICollection<int> GetBaudRates(string portName)
	{
		NativeMethods.COMMPROP lpCommProp = default(NativeMethods.COMMPROP);
		IntPtr handle = NativeMethods.CreateFile("\\\\.\\" + portName, 0u, 0u, IntPtr.Zero, 3u, 1073741824u, IntPtr.Zero);
		if (handle == NativeMethods.INVALID_HANDLE_VALUE)
		{
			Interop.ThrowExceptionForLastWin32Error();
		}
		if (!NativeMethods.GetCommProperties(handle, ref lpCommProp))
		{
			// The error code is captured before CloseHandle, which could overwrite the last Win32
			// error.
			int lastWin32Error = Marshal.GetLastWin32Error();
			NativeMethods.CloseHandle(handle);
			Interop.ThrowExceptionForLastWin32Error(lastWin32Error);
		}
		if (!NativeMethods.CloseHandle(handle))
		{
			Interop.ThrowExceptionForLastWin32Error();
		}
		return lpCommProp.SettableBaudRates;
	}

	/// <summary>
	/// Runs once; later calls return at once. It disposes the inner parser and the serial port, and
	/// on the finalizer path it also clears the references.
	/// </summary>
	private void Dispose(bool disposing)
	{
		if (disposed)
		{
			return;
		}
		if (gnssDataParser != null)
		{
			gnssDataParser.Dispose();
		}
		if (SerialPort != null)
		{
			SerialPort.Dispose();
		}
		autoBaudWait.Close();
		initializeEvent.Close();
		if (!disposing)
		{
			gnssDataParser = null;
			autoBaudWait = null;
			initializeEvent = null;
			SerialPort = null;
		}
		disposed = true;
	}

	/// <summary>
	/// Returns true only to fit the GnssRoverAsyncResult&lt;bool&gt; delegate; every failure
	/// surfaces as an exception.
	/// </summary>
	private bool DoInitialize()
	{
		ConnectionWrapper connectionWrapper;
		switch (Format)
		{
		// Formats other than the three listed throw NotSupportedException before any connection is
		// opened.
		default:
			throw new NotSupportedException();
		case GnssDataFormat.Tps:
		case GnssDataFormat.Nmea:
		case GnssDataFormat.Sbf:
		{
			connectionWrapper = null;
			// The connection source is chosen in a fixed order: host name first, then port name,
			// then the supplied SerialPort.
			if (ConnectedIPAddress.Length > 0)
			{
				// A null or unconnected socket is reported as a SocketException.
				Socket socket = Ntrip.NtripClient.Connect(ConnectedIPAddress, Port, GnssReceiver.Septentrio.LocalNetworkTimeout);
				if (socket == null || !socket.Connected)
				{
					throw new SocketException();
				}
				ConnectedIPAddress = (socket.RemoteEndPoint as IPEndPoint).Address.ToString();
				connectionWrapper = new ConnectionWrapper(socket);
			}
			else if (portName.Length > 0)
			{
				// Releases any parser left from an earlier initialization before probing begins.
				gnssDataParser?.Dispose();
				bool autoBaudLock = false;
				autoBaudWait.Reset();
				// The worst case takes rates × 2 handshakes × 5 seconds; for example, 10 rates
				// take 100 seconds before the autobaud exception.
				ICollection<int> baudRates = GetBaudRates(portName);
				foreach (int baudRate in baudRates)
				{
					if (autoBaudLock)
					{
						break;
					}
					foreach (Handshake handshake in new Handshake[] { Handshake.None, Handshake.RequestToSend })
					{
						connectionWrapper = new ConnectionWrapper(new SerialPort(portName, baudRate)
						{
							Handshake = handshake
						});
						// Progress is raised on the thread pool so slow handlers cannot delay the
						// probe; handlers may therefore receive these events out of order.
						ThreadPool.QueueUserWorkItem(OnAutoBaudProgressChanged, new GnssDataParserAutobaudProgressChangedEventArgs(baudRate, handshake));
						// The probe parser's callback ignores the decoded item and only signals
						// autoBaudWait.
						switch (Format)
						{
						case GnssDataFormat.Tps:
							gnssDataParser = new TpsParser(connectionWrapper, delegate
							{
								autoBaudWait.Set();
							});
							break;
						case GnssDataFormat.Nmea:
							gnssDataParser = new NmeaParser(connectionWrapper, delegate
							{
								autoBaudWait.Set();
							});
							break;
						case GnssDataFormat.Sbf:
							gnssDataParser = new SbfParser(connectionWrapper, delegate
							{
								autoBaudWait.Set();
							});
							break;
						}
						// On a signal within 5000 ms the probe parser is disposed.
						// connectionWrapper, opened at this rate and handshake, is kept for the
						// final parser, and both loops exit.
						if (autoBaudWait.WaitOne(5000, exitContext: false))
						{
							autoBaudLock = true;
							gnssDataParser.Dispose();
							break;
						}
						gnssDataParser.Dispose();
					}
				}
				if (!autoBaudLock)
				{
					// The exception carries the full list of rates that were tried.
					throw new GnssDataParserAutobaudException(baudRates);
				}
			}
			else
			{
				// Uses the SerialPort passed to the constructor as it is, with no autobaud.
				connectionWrapper = new ConnectionWrapper(SerialPort);
			}
			break;
		}
		}
		// Builds the final parser on the chosen connection; its callbacks forward decoded items to
		// the public events.
		switch (Format)
		{
		case GnssDataFormat.Tps:
			gnssDataParser = new TpsParser(connectionWrapper, TpsParserCallback);
			break;
		case GnssDataFormat.Nmea:
			gnssDataParser = new NmeaParser(connectionWrapper, NmeaParserCallback);
			break;
		case GnssDataFormat.Sbf:
			gnssDataParser = new SbfParser(connectionWrapper, SbfParserCallback);
			break;
		}
		return true;
	}

	/// <summary>
	/// Raises TpsMessageReceived on whatever thread the parser calls back on; with no subscribers
	/// the message is dropped.
	/// </summary>
	private void TpsParserCallback(Tps.ITpsMessage message)
	{
		this.TpsMessageReceived?.Invoke(this, new TpsMessageReceivedEventArgs(message));
	}

	private void NmeaParserCallback(INmeaSentence sentence)
	{
		this.NmeaSentenceReceived?.Invoke(this, new NmeaSentenceReceivedEventArgs(sentence));
	}

	private void NotDisposedCheck()
	{
		if (disposed)
		{
			throw new ObjectDisposedException(GetType().FullName);
		}
	}

	private void OnAutoBaudProgressChanged(object? state)
	{
		// Copied to a local so an unsubscribe between the check and the call cannot leave a null
		// delegate.
		EventHandler<GnssDataParserAutobaudProgressChangedEventArgs>? autobaudProgressChanged = this.AutobaudProgressChanged;
		if (autobaudProgressChanged != null && state is GnssDataParserAutobaudProgressChangedEventArgs e)
		{
			autobaudProgressChanged(this, e);
		}
	}

	private void SbfParserCallback(ISbfBlock block)
	{
		this.SbfBlockReceived?.Invoke(this, new SbfBlockReceivedEventArgs(block));
	}
}
