using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Cmr;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Ntrip;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Rtcm3;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Xml;

using Rtcm3MessageReceivedEventArgs = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs;
namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// An NTRIP servers client.
	/// </summary>
	public class NtripClient : INtripClient, IRtcm3MessageParser, IDisposable
	{
		private const string XmlCountry = "country";
		private const string XmlKind = "kind";
		private const string XmlName = "name";
		private const string XmlNtripCaster = "NtripCaster";
		private const string XmlNtripCasters = "NtripCasters";
		private const string XmlSource = "Source";
		private const string XmlUri = "uri";

		/// <summary>
		/// Guards the serial port and the fixed coordinates together. GetPositionCallback reads
		/// both in one pass, and DifferentialCorrectionsMessageReadyCallback writes to the same
		/// port, so reads and writes on the port never overlap.
		/// </summary>
		private readonly object differentialCorrectionsPortLock = new object();
		/// <summary>
		/// Guards the inner client and the stored parameters. Every public member that reaches the
		/// inner client takes this lock.
		/// </summary>
		private readonly object ntripClientLock = new object();
		private DifferentialCorrectionsParser? differentialCorrectionsParser;
		private GeographicPoint? coordinates;
		private ZalriVia.GnssPositioning.Ntrip.NtripClient? ntripClient;
		/// <summary>
		/// Set while an asynchronous run started by BeginRun is outstanding, and reset by EndRun.
		/// Each instance therefore allows only one pending BeginRun at a time.
		/// </summary>
		private ManualResetEvent? runEvent = new ManualResetEvent(false);
		private NtripClientParameters parameters;
		private SerialPort? differentialCorrectionsPort;
		/// <summary>
		/// Static, so only one asynchronous source-table request may be pending across all
		/// instances. The slot is held from BeginGetSourcetable until EndGetSourcetable.
		/// </summary>
		private static ManualResetEvent getSourcetableEvent = new ManualResetEvent(false);
		/// <summary>
		/// Starts true so that the first Connected status after construction raises Rtcm3Restart.
		/// It is volatile because it is written from thread-pool status handlers.
		/// </summary>
		private volatile bool stopped = true;
		private bool disposed;

		/// <summary>
		/// Initializes a new instance of the <see cref="NtripClient"/> class.
		/// </summary>
		public NtripClient()
		{
			try
			{
				// Parsing starts enabled, so RTCM 3 and CMR messages raise their events without
				// the caller switching parsing on.
				this.differentialCorrectionsParser = new DifferentialCorrectionsParser(this.DifferentialCorrectionsMessageReadyCallback, this.DifferentialCorrectionsErrorReceivedCallback, this.Rtcm3MessageReceivedCallback, this.CmrMessageReceivedCallback) { EnableMessageParsing = true };
			}
			catch
			{
				if (this.differentialCorrectionsParser != null)
				{
					this.differentialCorrectionsParser.Dispose();
				}

				throw;
			}

			// Created after the parser, because its data callback passes every received chunk to
			// the parser.
			this.ntripClient = new ZalriVia.GnssPositioning.Ntrip.NtripClient(this.DifferentialCorrectionsReceivedCallback, this.GetPositionCallback, this.NmeaSentenceSentCallback, this.StatusChangedCallback);
		}

		/// <summary>
		/// Occurs when a CMR message is received.
		/// </summary>
		public event EventHandler<CmrMessageReceivedEventArgs>? CmrMessageReceived;

		/// <summary>
		/// Occurs when a parsing error is received from the differential corrections parser.
		/// </summary>
		public event EventHandler<EventArgs>? DifferentialCorrectionsErrorReceived;

		/// <summary>
		/// Occurs when differential corrections are received.
		/// </summary>
		public event EventHandler<DifferentialCorrectionsReceivedEventArgs>? DifferentialCorrectionsReceived;

		/// <summary>
		/// Occurs when an NMEA sentence is sent to the caster.
		/// </summary>
		public event EventHandler<NtripClientNmeaSentenceSentEventArgs>? NmeaSentenceSent;

		/// <summary>
		/// Occurs when the client's status changes.
		/// </summary>
		public event EventHandler<NtripClientStatusChangedEventArgs>? StatusChanged;

		/// <summary>
		/// Occurs when an RTCM3 message is received.
		/// </summary>
		public event EventHandler<Rtcm3MessageReceivedEventArgs>? Rtcm3MessageReceived;

		/// <summary>
		/// Occurs when the client gets connected to the caster after having been stopped.
		/// </summary>
		public event EventHandler<EventArgs>? Rtcm3Restart;

		/// <summary>
		/// Gets a collection of status strings, keyed with their corresponding status.
		/// </summary>
		public static IDictionary<NtripClientStatus, string> StatusStrings
		{
			get
			{
				// A new dictionary is built on each read, so a caller that changes its copy
				// affects no one else.
				return new Dictionary<NtripClientStatus, string>

					   {
						   { NtripClientStatus.AuthenticationError, Resources.Strings.AuthenticationError },
						   { NtripClientStatus.Connected, Resources.Strings.Connected },
						   { NtripClientStatus.Connecting, Resources.Strings.Connecting },
						   { NtripClientStatus.DelayedReconnect, Resources.Strings.DelayedReconnect },
						   { NtripClientStatus.LoggedOn, Resources.Strings.LoggedOn },
						   { NtripClientStatus.LoggingOn, Resources.Strings.LoggingOn },
						   { NtripClientStatus.NoCaster, Resources.Strings.NoCaster },
						   { NtripClientStatus.Reconnecting, Resources.Strings.Reconnecting },
						   { NtripClientStatus.Stopped, Resources.Strings.Stopped },
						   { NtripClientStatus.UnknownMountpoint, Resources.Strings.UnknownMountpoint }
					   };
			}
		}

		/// <summary>
		/// Gets a collection of protocol names, keyed with their corresponding protocol.
		/// </summary>
		public static IDictionary<NtripClientProtocol, string> ProtocolNames
		{
			get
			{
				// Built fresh on each read, as with StatusStrings.
				return new Dictionary<NtripClientProtocol, string>

					   {
						   { NtripClientProtocol.Unknown, "Unknown" },
						   { NtripClientProtocol.Ntrip1, "NTRIP 1.0" },
						   { NtripClientProtocol.Ntrip2, "NTRIP 2.0" },
						   { NtripClientProtocol.Gpuid, "NMEA GPUID" },
						   { NtripClientProtocol.DirectTcp, "Direct TCP/IP" }
					   };
			}
		}

		/// <summary>
		/// Gets or sets the coordinates of the receiver.
		/// </summary>
		/// <value>
		/// The coordinates, or <see langword="null"/> to use the most recent one from the
		/// differential correction receiver.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public GeographicPoint? Coordinates
		{
			get
			{
				lock (this.differentialCorrectionsPortLock)
				{
					return this.coordinates;
				}
			}

			set
			{
				lock (this.differentialCorrectionsPortLock)
				{
					this.coordinates = value;
				}
			}
		}

		/// <summary>
		/// Gets the name of the file where differential correction messages are currently being
		/// logged.
		/// </summary>
		/// <value>
		/// The name of the file, or <see langword="null"/> if logging is disabled.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public string? DifferentialCorrectionsLoggingFileName
		{
			get
			{
				// Path.GetFileName drops the directory part and yields null when the parser has no
				// file name. That matches the documented null for disabled logging.
				return Path.GetFileName(this.differentialCorrectionsParser!.FileName);
			}
		}

		/// <summary>
		/// Gets the timing base for differential correction message logging.
		/// </summary>
		/// <value>
		/// A <see cref="TimeSpan"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public TimeSpan DifferentialCorrectionsLoggingTime
		{
			get
			{
				return this.differentialCorrectionsParser!.LoggingTime;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether RTCM 3 and CMR messages will be parsed or not.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if messages will be parsed, otherwise, <see langword="false"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public bool DifferentialCorrectionsMessageParsing
		{
			get
			{
				return this.differentialCorrectionsParser!.EnableMessageParsing;
			}

			set
			{
				this.differentialCorrectionsParser!.EnableMessageParsing = value;
			}
		}

		/// <summary>
		/// Gets or sets the serial port where the NMEA input will be read from.
		/// </summary>
		/// <value>
		/// The serial port where the NMEA input will be read from, or <see langword="null"/> to
		/// not use a serial port.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public SerialPort? DifferentialCorrectionsPort
		{
			get
			{
				lock (this.differentialCorrectionsPortLock)
				{
					return this.differentialCorrectionsPort;
				}
			}

			set
			{
				lock (this.differentialCorrectionsPortLock)
				{
					this.differentialCorrectionsPort = value;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the client is currently connected to the caster or not.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the client is connected to the caster, otherwise,
		/// <see langword="false"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public bool IsConnected
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.IsConnected;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the client is still running or not.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the client is still running, otherwise,
		/// <see langword="false"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		/// <seealso cref="Stop()"/>
		public bool IsRunning
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.IsRunning;
				}
			}
		}

		/// <summary>
		/// Gets or sets the parameters to use when connecting to the caster.
		/// </summary>
		/// <value>
		/// An <see cref="NtripClientParameters"/> instance.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public NtripClientParameters Parameters
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.parameters;
				}
			}

			set
			{
				lock (this.ntripClientLock)
				{
					this.parameters = value;
				}
			}
		}

		/// <summary>
		/// Gets the protocol that is currently being used for data transmission.
		/// </summary>
		/// <value>
		/// One of the <see cref="NtripClientProtocol"/> values.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public NtripClientProtocol Protocol
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.Protocol;
				}
			}
		}

		/// <summary>
		/// Gets the remaining time until the next reconnection attempt.
		/// </summary>
		/// <value>
		/// A <see cref="TimeSpan"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public TimeSpan ReconnectCountdown
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.ReconnectCountdown;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to send the coordinates or not.
		/// </summary>
		/// <value>
		/// <see langword="true"/> to send the coordinates, otherwise, <see langword="false"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public bool SendCoordinates
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.SendCoordinates;
				}
			}

			set
			{
				lock (this.ntripClientLock)
				{
					this.ntripClient!.SendCoordinates = value;
				}
			}
		}

		/// <summary>
		/// Gets the client's current status.
		/// </summary>
		/// <value>
		/// One of the <see cref="NtripClientStatus"/> values.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		/// <remarks>
		/// When an <see cref="StatusChanged"/> event is emitted, the client's status will exactly
		/// match the status in the event.</remarks>
		public NtripClientStatus Status
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.Status;
				}
			}
		}

		/// <summary>
		/// Gets the length of time since the client has been connected to the caster.
		/// </summary>
		/// <value>
		/// A <see cref="TimeSpan"/>.
		/// </value>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public TimeSpan Uptime
		{
			get
			{
				lock (this.ntripClientLock)
				{
					return this.ntripClient!.Uptime;
				}
			}
		}

		/// <summary>
		/// Gets a collection of information about known NTRIP casters.
		/// </summary>
		/// <returns>
		/// A <see cref="NtripCasterInformationCollection"/>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// The file "NtripCasters.xml" is not formatted correctly.
		/// </exception>
		public static NtripCasterInformationCollection GetNtripCasters()
		{
			// The relative name resolves against the process's current directory.
			return NtripClient.GetNtripCasters("NtripCasters.xml");
		}

		/// <summary>
		/// Gets a collection of information about known NTRIP casters.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file that contains information about the NTRIP casters.
		/// </param>
		/// <returns>
		/// A <see cref="NtripCasterInformationCollection"/>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <paramref name="fileName"/> is not formatted correctly.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="fileName"/> is <see langword="null"/>.
		/// </exception>
		public static NtripCasterInformationCollection GetNtripCasters(string fileName)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			// A missing file is not an error; the result is an empty collection.
			if (!File.Exists(fileName))
			{
				return new NtripCasterInformationCollection(new List<NtripCasterInformation>());
			}

			// FileShare.None makes other attempts to open the file fail while it is being read.
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
			using (TextReader reader = new StreamReader(stream))
			{
				return NtripClient.GetNtripCasters(reader);
			}
		}

		/// <summary>
		/// Gets a collection of information about known NTRIP casters.
		/// </summary>
		/// <param name="reader">
		/// A <see cref="TextReader"/> containing information about the NTRIP casters.
		/// </param>
		/// <returns>
		/// A <see cref="NtripCasterInformationCollection"/>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <paramref name="reader"/> is not formatted correctly.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="reader"/> is <see langword="null"/>.
		/// </exception>
		public static NtripCasterInformationCollection GetNtripCasters(TextReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(nameof(reader));
			}

			IList<NtripCasterInformation> ntripCasterList = new List<NtripCasterInformation>();
			XmlDocument document = new XmlDocument();
			document.Load(reader);
			// This literal path must agree with XmlNtripCasters and XmlNtripCaster. A document
			// with a different root yields no casters rather than an error.
			XmlNodeList? ntripCasterListNode = document.SelectNodes("/NtripCasters/NtripCaster");

			if (ntripCasterListNode == null)
			{
				throw new ArgumentException(Resources.Strings.UnknownFileFormat, nameof(reader));
			}

			foreach (XmlNode ntripCasterNode in ntripCasterListNode)
			{
				// A caster whose name or country is blank or absent is skipped. The country is
				// upper-cased with the invariant culture, so "se" and "SE" are stored alike.
				string name = (ntripCasterNode.Attributes[NtripClient.XmlName]?.Value ?? string.Empty).Trim();
				string country = (ntripCasterNode.Attributes[NtripClient.XmlCountry]?.Value ?? string.Empty).Trim().ToUpperInvariant();

				if ((name.Length == 0) || (country.Length == 0))
				{
					continue;
				}

				IList<NtripCasterSource> ntripCasterSourceList = new List<NtripCasterSource>();

				// Only Source elements that are direct children of this caster are read.
				foreach (XmlNode ntripCasterSourceNode in ntripCasterNode.SelectNodes(NtripClient.XmlSource)!)
				{
					string uri = (ntripCasterSourceNode.Attributes[NtripClient.XmlUri]?.Value ?? string.Empty).Trim();

					// A source without a uri is skipped. A non-blank uri that is not a valid
					// absolute URI instead throws from the Uri constructor and ends the whole
					// read.
					if (uri.Length == 0)
					{
						continue;
					}

					Uri ntripCasterSourceUri = new Uri(uri);

					string typeText = (ntripCasterSourceNode.Attributes[NtripClient.XmlKind]?.Value ?? string.Empty).Trim().ToUpperInvariant();
					DifferentialCorrectionKind type = DifferentialCorrectionKind.Unknown;

					// Matching uses the upper-cased value, so "gg" counts as GG. Any other kind,
					// including none, stays Unknown.
					switch (typeText)
					{
						case "GG":
							type = DifferentialCorrectionKind.GpsGlonass;
							break;

						case "MSM":
							type = DifferentialCorrectionKind.Msm;
							break;
					}

					ntripCasterSourceList.Add(new NtripCasterSource(ntripCasterSourceUri, type));
				}

				// A caster is kept even when every one of its sources was skipped, leaving it with
				// an empty source list.
				ntripCasterList.Add(new NtripCasterInformation(name, country, ntripCasterSourceList));
			}

			return new NtripCasterInformationCollection(ntripCasterList);
		}

		/// <summary>
		/// Gets a collection of information about remote NTRIP clients.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <returns>
		/// A <see cref="NtripSourcetable"/>.
		/// </returns>
		/// <exception cref="NtripSourcetableException">
		/// An error occurred while retrieving the source-table.
		/// </exception>
		/// <remarks>
		/// If an error had occurred while retrieving the source-table,
		/// <see cref="NtripSourcetable.Empty"/> is returned and an
		/// <see cref="GnssRoverLogEventArgs.EventCode"/> of
		/// <see cref="GnssRoverError.NtripSourcetableError"/> is sent to the log.
		/// </remarks>
		public static NtripSourcetable GetSourcetable(string hostName)
		{
			return NtripSourcetable.GetSourcetable(hostName);
		}

		/// <summary>
		/// Gets a collection of information about remote NTRIP clients.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="port">
		/// The port number on the remote caster to which you intend to connect.
		/// </param>
		/// <returns>
		/// A <see cref="NtripSourcetable"/>.
		/// </returns>
		/// <exception cref="NtripSourcetableException">
		/// An error occurred while retrieving the source-table.
		/// </exception>
		/// <remarks>
		/// If an error had occurred while retrieving the source-table,
		/// <see cref="NtripSourcetable.Empty"/> is returned and an
		/// <see cref="GnssRoverLogEventArgs.EventCode"/> of
		/// <see cref="GnssRoverError.NtripSourcetableError"/> is sent to the log.
		/// </remarks>
		public static NtripSourcetable GetSourcetable(string hostName, int port)
		{
			return NtripSourcetable.GetSourcetable(hostName, port);
		}

		/// <summary>
		/// Gets a collection of information about remote NTRIP clients.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="userName">
		/// The name of the user requesting source-table data.
		/// </param>
		/// <param name="password">
		/// The password of the user requesting source-table data.
		/// </param>
		/// <returns>
		/// A <see cref="NtripSourcetable"/>.
		/// </returns>
		/// <exception cref="NtripSourcetableException">
		/// An error occurred while retrieving the source-table.
		/// </exception>
		/// <remarks>
		/// If an error had occurred while retrieving the source-table,
		/// <see cref="NtripSourcetable.Empty"/> is returned and an
		/// <see cref="GnssRoverLogEventArgs.EventCode"/> of
		/// <see cref="GnssRoverError.NtripSourcetableError"/> is sent to the log.
		/// </remarks>
		public static NtripSourcetable GetSourcetable(string hostName, string userName, string password)
		{
			return NtripSourcetable.GetSourcetable(hostName, userName, password);
		}

		/// <summary>
		/// Gets a collection of information about remote NTRIP clients.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="port">
		/// The port number on the remote caster to which you intend to connect.
		/// </param>
		/// <param name="userName">
		/// The name of the user requesting source-table data.
		/// </param>
		/// <param name="password">
		/// The password of the user requesting source-table data.
		/// </param>
		/// <returns>
		/// A <see cref="NtripSourcetable"/>.
		/// </returns>
		/// <exception cref="NtripSourcetableException">
		/// An error occurred while retrieving the source-table.
		/// </exception>
		/// <remarks>
		/// If an error had occurred while retrieving the source-table,
		/// <see cref="NtripSourcetable.Empty"/> is returned and an
		/// <see cref="GnssRoverLogEventArgs.EventCode"/> of
		/// <see cref="GnssRoverError.NtripSourcetableError"/> is sent to the log.
		/// </remarks>
		public static NtripSourcetable GetSourcetable(string hostName, int port, string userName, string password)
		{
			return NtripSourcetable.GetSourcetable(hostName, port, userName, password);
		}

		/// <summary>
		/// Begins an asynchronous request for remote NTRIP clients source-table data.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="userCallback">
		/// An optional asynchronous callback, to be called when the request is completed.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous request from
		/// other requests.
		/// </param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous request.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// An asynchronous request for source-table data is already outstanding.
		/// </exception>
		public static IAsyncResult BeginGetSourcetable(string hostName, AsyncCallback userCallback, object state)
		{
			// Requests made through this overload use port 2101 and an empty user name and
			// password.
			return NtripClient.BeginGetSourcetable(hostName, 2101, string.Empty, string.Empty, userCallback, state);
		}

		/// <summary>
		/// Begins an asynchronous request for remote NTRIP clients source-table data.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="port">
		/// The port number on the remote caster to which you intend to connect.
		/// </param>
		/// <param name="userCallback">
		/// An optional asynchronous callback, to be called when the request is completed.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous request from
		/// other requests.
		/// </param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous request.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// An asynchronous request for source-table data is already outstanding.
		/// </exception>
		public static IAsyncResult BeginGetSourcetable(string hostName, int port, AsyncCallback userCallback, object state)
		{
			return NtripClient.BeginGetSourcetable(hostName, port, string.Empty, string.Empty, userCallback, state);
		}

		/// <summary>
		/// Begins an asynchronous request for remote NTRIP clients source-table data.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="userName">
		/// The name of the user requesting source-table data.
		/// </param>
		/// <param name="password">
		/// The password of the user requesting source-table data.
		/// </param>
		/// <param name="userCallback">
		/// An optional asynchronous callback, to be called when the request is completed.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous request from
		/// other requests.
		/// </param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous request.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// An asynchronous request for source-table data is already outstanding.
		/// </exception>
		public static IAsyncResult BeginGetSourcetable(string hostName, string userName, string password, AsyncCallback userCallback, object state)
		{
			return NtripClient.BeginGetSourcetable(hostName, 2101, userName, password, userCallback, state);
		}

		/// <summary>
		/// Begins an asynchronous request for remote NTRIP clients source-table data.
		/// </summary>
		/// <param name="hostName">
		/// The host name or IP address of the remote NTRIP caster.
		/// </param>
		/// <param name="port">
		/// The port number on the remote caster to which you intend to connect.
		/// </param>
		/// <param name="userName">
		/// The name of the user requesting source-table data.
		/// </param>
		/// <param name="password">
		/// The password of the user requesting source-table data.
		/// </param>
		/// <param name="userCallback">
		/// An optional asynchronous callback, to be called when the request is completed.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous request from
		/// other requests.
		/// </param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous request.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// An asynchronous request for source-table data is already outstanding.
		/// </exception>
		public static IAsyncResult BeginGetSourcetable(string hostName, int port, string userName, string password, AsyncCallback userCallback, object state)
		{
			// Checking and then setting the static event reserves the single request slot. It
			// stays reserved until EndGetSourcetable resets it.
			if (getSourcetableEvent.WaitOne(0, false))
			{
				throw new InvalidOperationException();
			}

			getSourcetableEvent.Set();

			GnssRoverAsyncResult<NtripSourcetable>? result = null;

			try
			{
				// The work runs through DoGetSourcetable. A caster error therefore reaches
				// EndGetSourcetable as an empty table plus a log entry, not as an exception.
				result = new GnssRoverAsyncResult<NtripSourcetable>((() => NtripClient.DoGetSourcetable(new NtripSourcetableParameters(hostName, port, userName, password))), userCallback, state);
			}
			catch
			{
				result?.Dispose();
				throw;
			}

			return result;
		}

		/// <summary>
		/// Ends an asynchronous request for NTRIP casters source-table data.
		/// </summary>
		/// <param name="asyncResult">
		/// The pending asynchronous request.
		/// </param>
		/// <returns>
		/// A <see cref="NtripSourcetable"/>.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <paramref name="asyncResult"/> was not obtained by a call to
		/// <see cref="BeginGetSourcetable(string, AsyncCallback, object)"/>.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="asyncResult"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// No asynchronous request for source-table data was pending.
		/// </exception>
		public static NtripSourcetable EndGetSourcetable(IAsyncResult asyncResult)
		{
			if (asyncResult == null)
			{
				throw new ArgumentNullException(nameof(asyncResult));
			}

			GnssRoverAsyncResult<NtripSourcetable>? result = asyncResult as GnssRoverAsyncResult<NtripSourcetable>;

			if (result == null)
			{
				throw new ArgumentException(Resources.Strings.WrongAsync, nameof(asyncResult));
			}

			// Throws when no request is pending, even if the result object itself is of the right
			// type.
			if (!NtripClient.getSourcetableEvent.WaitOne(0, false))
			{
				throw new InvalidOperationException();
			}

			// Resetting frees the slot for the next BeginGetSourcetable.
			NtripClient.getSourcetableEvent.Reset();

			return result.End();
		}

		/// <summary>
		/// Begins an asynchronous operation that will create a connection to the caster, send
		/// NMEA input and receive differential correction data.
		/// </summary>
		/// <param name="userCallback">
		/// An optional asynchronous callback, to be called when the operation is completed.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous request from
		/// other requests.
		/// </param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// The client is already running.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public IAsyncResult BeginRun(AsyncCallback userCallback, object state)
		{
			// Uses whatever Parameters currently holds. Before any assignment, that is the default
			// structure, whose strings are null.
			return this.BeginRun(this.parameters, userCallback, state);
		}

		/// <summary>
		/// Begins an asynchronous operation that will create a connection to the caster using the
		/// specified parameters, send NMEA input and receive differential correction data.
		/// </summary>
		/// <param name="parameters">
		/// The parameters to use when connecting to the caster.
		/// </param>
		/// <param name="userCallback">
		/// An optional asynchronous callback, to be called when the operation is completed.
		/// </param>
		/// <param name="state">
		/// A user-provided object that distinguishes this particular asynchronous request from
		/// other requests.
		/// </param>
		/// <returns>
		/// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// The client is already running.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public IAsyncResult BeginRun(NtripClientParameters parameters, AsyncCallback userCallback, object state)
		{
			this.NotDisposedCheck();

			// Only one BeginRun may be pending per instance until EndRun is called.
			if (this.runEvent!.WaitOne(0, false))
			{
				throw new InvalidOperationException();
			}

			this.runEvent.Set();

			GnssRoverAsyncResult<bool>? result = null;

			try
			{
				// DoRun also stores the parameters, so Parameters reports those of the latest run.
				result = new GnssRoverAsyncResult<bool>((() => this.DoRun(parameters)), userCallback, state);
			}
			catch
			{
				result?.Dispose();
				throw;
			}

			return result;
		}

		/// <summary>
		/// Disables differential correction message logging.
		/// </summary>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public void DisableDifferentialCorrectionsLogger()
		{
			this.NotDisposedCheck();

			this.differentialCorrectionsParser!.DisableLogging();
		}

		/// <summary>
		/// Releases all resources used by this <see cref="NtripClient"/>.
		/// </summary>
		/// <remarks>
		/// You should call this method whenever you are done with the <see cref="NtripClient"/>.
		/// </remarks>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Enables differential correction message logging.
		/// </summary>
		/// <exception cref="NotSupportedException">
		/// No valid messages has been received yet.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public void EnableDifferentialCorrectionsLogger()
		{
			this.NotDisposedCheck();

			string fileName = string.Empty;

			// The name prefix follows the format the parser has detected. Any other format,
			// including DmRtk200Ranging or no format yet, gets the generic prefix; no format check
			// is made in this method.
			switch (this.differentialCorrectionsParser!.Format)
			{
				case DifferentialCorrectionsFormat.Rtcm3:
					fileName = "Rtcm3";
					break;

				case DifferentialCorrectionsFormat.Cmr:
					fileName = "Cmr";
					break;

				default:
					fileName = "DifferentialCorrections";
					break;
			}

			// Appends the UTC tick count (100-nanosecond units), giving a name such as "Rtcm3-"
			// followed by an 18-digit number.
			fileName += "-" + DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture);
			this.differentialCorrectionsParser.EnableLogging(fileName);
		}

		/// <summary>
		/// Enables differential correction message logging to the specified file.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="fileName"/> contains one or more invalid characters as defined by
		/// <see cref="Path.GetInvalidPathChars()"/>.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="fileName"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="NotSupportedException">
		/// No valid messages has been received yet.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public void EnableDifferentialCorrectionsLogger(string fileName)
		{
			this.NotDisposedCheck();

			if (fileName == null)
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			// Only characters invalid anywhere in a path are rejected, so the name may still
			// include directories.
			if (fileName.IndexOfAny(Path.GetInvalidPathChars()) > -1)
			{
				throw new ArgumentException("Invalid path characters.", nameof(fileName));
			}

			DifferentialCorrectionsFormat format = this.differentialCorrectionsParser!.Format;

			// Logging to a named file requires a recognised format: RTCM 3, CMR or
			// DmRtk200Ranging.
			if ((format != DifferentialCorrectionsFormat.Rtcm3) && (format != DifferentialCorrectionsFormat.Cmr) && (format != DifferentialCorrectionsFormat.DmRtk200Ranging))
			{
				throw new NotSupportedException(Resources.Strings.LogUnknownFormat);
			}

			this.differentialCorrectionsParser.EnableLogging(fileName);
		}

		/// <summary>
		/// Ends an asynchronous operation that has created a connection to the caster, sent NMEA
		/// input and received differential correction data.
		/// </summary>
		/// <param name="asyncResult">
		/// The pending asynchronous request.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="asyncResult"/> was not obtained by a call to
		/// <see cref="BeginRun(AsyncCallback, object)"/> or an overload.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="asyncResult"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// The client was not running an asynchronous operation.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		/// <seealso cref="Stop()"/>
		public void EndRun(IAsyncResult asyncResult)
		{
			this.NotDisposedCheck();

			if (asyncResult == null)
			{
				throw new ArgumentNullException(nameof(asyncResult));
			}

			GnssRoverAsyncResult<bool>? result = asyncResult as GnssRoverAsyncResult<bool>;

			if (result == null)
			{
				throw new ArgumentException(Resources.Strings.WrongAsync, nameof(asyncResult));
			}

			// Same one-pending-run rule as BeginRun. The reset lets a new BeginRun start.
			if (!this.runEvent!.WaitOne(0, false))
			{
				throw new InvalidOperationException();
			}

			this.runEvent.Reset();

			result.End();
		}

		/// <summary>
		/// Creates a connection to the caster, sends NMEA input and receives differential
		/// correction data.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// The client is already running.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		/// <seealso cref="Stop()"/>
		public void Run()
		{
			// Synchronous runs neither check nor set runEvent.
			this.DoRun(this.parameters);
		}

		/// <summary>
		/// Creates a connection to the caster using the specified parameters, sends NMEA input
		/// and receives differential correction data.
		/// </summary>
		/// <param name="parameters">
		/// The parameters to use when connecting to the caster.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="parameters"/> contain contradicting information.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// The client is already running.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		/// <seealso cref="Stop()"/>
		public void Run(NtripClientParameters parameters)
		{
			this.DoRun(parameters);
		}

		/// <summary>
		/// Instructs the client to stop its current operation and close any open connections.
		/// </summary>
		/// <exception cref="ObjectDisposedException">
		/// The client has been disposed of.
		/// </exception>
		public void Stop()
		{
			this.NotDisposedCheck();

			lock (this.ntripClientLock)
			{
				// Stopping goes through the inner client under the same lock as every other access
				// to it.
				this.ntripClient!.Stop();
			}
		}

		private static NtripSourcetable DoGetSourcetable(NtripSourcetableParameters parameters)
		{
			try
			{
				// Only NtripSourcetableException is turned into an empty table; other exceptions
				// pass through.
				return NtripSourcetable.GetSourcetable(parameters.HostName, parameters.Port, parameters.UserName, parameters.Password);
			}
			catch (NtripSourcetableException exception)
			{
				// The exception message goes to the log under the key "Error".
				Dictionary<string, string?> values = new Dictionary<string, string?> { { "Error", exception.Message } };
				GnssRover.Log(GnssRoverError.NtripSourcetableError, values);

				return new NtripSourcetable(string.Empty);
			}
		}

		private void DifferentialCorrectionsErrorReceivedCallback()
		{
			// Nothing is queued when no one is subscribed, so a handler added afterwards does not
			// see this error. Handlers of every event run on thread-pool threads, so their order
			// is not guaranteed.
			if (this.DifferentialCorrectionsErrorReceived == null)
			{
				return;
			}

			ThreadPool.QueueUserWorkItem(this.OnDifferentialCorrectionsErrorReceived);
		}

		/// <summary>
		/// Receives each complete message from the parser and forwards its bytes unchanged to the
		/// correction port.
		/// </summary>
		private void DifferentialCorrectionsMessageReadyCallback(byte[] message)
		{
			lock (this.differentialCorrectionsPortLock)
			{
				// With no port set, messages are dropped.
				if (this.differentialCorrectionsPort == null)
				{
					return;
				}

				// A port failure drops this message but leaves the stream running; the next
				// message tries again.
				try
				{
					// The port is opened on first use, either here or in GetPositionCallback.
					if (!this.differentialCorrectionsPort.IsOpen)
					{
						this.differentialCorrectionsPort.Open();
					}

					this.differentialCorrectionsPort.Write(message, 0, message.Length);
				}
				catch (IOException)
				{
				}
				catch (NullReferenceException)
				{
				}
				catch (InvalidOperationException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
				catch (TimeoutException)
				{
				}
			}
		}

		private void CmrMessageReceivedCallback(ICmrMessage message, byte messageNumber)
		{
			if (this.CmrMessageReceived == null)
			{
				return;
			}

			ThreadPool.QueueUserWorkItem(this.OnCmrMessageReceived, new CmrMessageReceivedEventArgs(message, messageNumber));
		}

		/// <summary>
		/// Receives the raw bytes that came from the caster.
		/// </summary>
		private void DifferentialCorrectionsReceivedCallback(GnssRoverDifferentialCorrectionsSource source, byte[] data)
		{
			// The data is fed to the parser before the subscriber check, so forwarding to the port
			// does not depend on event subscribers.
			this.differentialCorrectionsParser!.Add(data);

			if (this.DifferentialCorrectionsReceived == null)
			{
				return;
			}

			// The event reports only the byte count, not the data.
			ThreadPool.QueueUserWorkItem(this.OnDifferentialCorrectionsReceived, new DifferentialCorrectionsReceivedEventArgs(source, data.Length));
		}

		private void Dispose(bool disposing)
		{
			// Repeat calls do nothing.
			if (this.disposed)
			{
				return;
			}

			// The inner client is disposed first, so it is shut down before the parser that its
			// data callback feeds.
			lock (this.ntripClientLock)
			{
				this.ntripClient!.Dispose();
			}

			this.differentialCorrectionsParser!.Dispose();
			// After this, BeginRun and EndRun are refused by NotDisposedCheck rather than reaching
			// the closed event.
			this.runEvent!.Close();

			if (!disposing)
			{
				this.differentialCorrectionsParser = null;
				this.ntripClient = null;
				this.runEvent = null;
			}

			this.disposed = true;
		}

		private bool DoRun(NtripClientParameters parameters)
		{
			this.NotDisposedCheck();

			lock (this.ntripClientLock)
			{
				// Stored before the run starts, so Parameters already shows these values while the
				// run is in progress.
				this.parameters = parameters;
				this.ntripClient!.Run(parameters);
			}

			// The value is fixed; it exists only to fit GnssRoverAsyncResult<bool>.
			return true;
		}

		private void NmeaSentenceSentCallback(INmeaSentence sentence)
		{
			if (this.NmeaSentenceSent == null)
			{
				return;
			}

			ThreadPool.QueueUserWorkItem(this.OnNmeaSentenceSent, new NtripClientNmeaSentenceSentEventArgs(sentence));
		}

		/// <summary>
		/// Supplies the position sent to the caster. It returns the fixed coordinates when set,
		/// otherwise the newest usable GGA fix found in what the port has buffered, and null when
		/// neither yields one.
		/// </summary>
		private INmeaSentence? GetPositionCallback()
		{
			lock (this.differentialCorrectionsPortLock)
			{
				if (this.coordinates != null)
				{
					// Fixed coordinates always take precedence over the port and are reported as
					// an autonomous fix.
					return new NmeaGpsFixData(this.coordinates, ModeIndicator.Autonomous);
				}

				string[]? lines = null;

				try
				{
					if (this.differentialCorrectionsPort == null)
					{
						return null;
					}

					if (!this.differentialCorrectionsPort.IsOpen)
					{
						this.differentialCorrectionsPort.Open();
					}

					// ReadExisting consumes the buffer, so sentences older than the chosen one are
					// lost. Splitting on '\n' leaves the text after the last newline as the final
					// element, which may be an incomplete sentence.
					lines = this.differentialCorrectionsPort.ReadExisting().Split('\n');
				}
				catch (IOException)
				{
					return null;
				}
				catch (NullReferenceException)
				{
					return null;
				}
				catch (InvalidOperationException)
				{
					return null;
				}
				catch (UnauthorizedAccessException)
				{
					return null;
				}

				// Fewer than two pieces means no complete line was buffered.
				if (lines.Length < 2)
				{
					return null;
				}

				// Walks from newest to oldest and skips the final, possibly partial element. For
				// "A\r\nB\r\nC" the pieces are "A\r", "B\r" and "C"; B is tried first and C is
				// never tried.
				for (int i = lines.Length - 2; i >= 0; i--)
				{
					string line = lines[i];

					if (line.Length < 1)
					{
						continue;
					}

					// Drops the last character, expected to be the '\r' before the newline.
					line = line.Substring(0, line.Length - 1);

					if (NmeaParser.Check(line))
					{
						string[] parts = line.Split(',', '*');

						// Only GGA sentences with the GP or GN talker are used.
						if (parts.Length > 1 && (parts[0] == "$GPGGA" || parts[0] == "$GNGGA"))
						{
							// A malformed GGA is skipped and the search moves on to older lines.
							try
							{
								NmeaGpsFixData fixData = new NmeaGpsFixData(parts);

								// A fix of Invalid or Unknown quality is passed over in favour of
								// an older one.
								if ((fixData.FixQuality != ModeIndicator.Invalid) && (fixData.FixQuality != ModeIndicator.Unknown))
								{
									return fixData;
								}
							}
							catch (NmeaException)
							{
							}
						}
					}
				}

				return null;
			}
		}

		private void StatusChangedCallback(NtripClientStatus status, int countdown)
		{
			// Queued even without subscribers, because OnStatusChanged also tracks stopped and
			// raises Rtcm3Restart.
			ThreadPool.QueueUserWorkItem(this.OnStatusChanged, new NtripClientStatusChangedEventArgs(status, countdown));
		}

		private void OnDifferentialCorrectionsErrorReceived(object? state)
		{
			this.DifferentialCorrectionsErrorReceived?.Invoke(this, null);
		}

		private void OnCmrMessageReceived(object? state)
		{
			CmrMessageReceivedEventArgs? eventArgs = state as CmrMessageReceivedEventArgs;
			this.CmrMessageReceived?.Invoke(this, eventArgs);
		}

		private void OnNmeaSentenceSent(object? state)
		{
			// Copying the delegate first keeps a concurrent unsubscribe from nulling it between
			// the check and the call.
			EventHandler<NtripClientNmeaSentenceSentEventArgs>? handler1 = this.NmeaSentenceSent;
			NtripClientNmeaSentenceSentEventArgs? handler2 = state as NtripClientNmeaSentenceSentEventArgs;

			if ((handler1 != null) && (handler2 != null))
			{
				handler1(this, handler2);
			}
		}

		private void OnStatusChanged(object? state)
		{
			EventHandler<NtripClientStatusChangedEventArgs>? handler1 = this.StatusChanged;
			NtripClientStatusChangedEventArgs? handler2 = state as NtripClientStatusChangedEventArgs;

			if ((handler1 != null) && (handler2 != null))
			{
				handler1(this, handler2);
			}

			// Rtcm3Restart fires once per transition: on the first Connected status after
			// construction or after a Stopped status.
			if (this.stopped && (handler2!.Status == NtripClientStatus.Connected))
			{
				this.stopped = false;
				this.Rtcm3Restart?.Invoke(this, new EventArgs());
			}

			// Only Stopped re-arms the restart event. Other statuses, such as Reconnecting, do
			// not.
			if (handler2!.Status == NtripClientStatus.Stopped)
			{
				this.stopped = true;
			}
		}

		private void OnDifferentialCorrectionsReceived(object? state)
		{
			// The cast holds because state always comes from
			// DifferentialCorrectionsReceivedCallback.
			this.DifferentialCorrectionsReceived?.Invoke(this, (DifferentialCorrectionsReceivedEventArgs?)state);
		}

		private void OnRtcm3MessageReceived(object? state)
		{
			Rtcm3MessageReceivedEventArgs? eventArgs = state as Rtcm3MessageReceivedEventArgs;
			this.Rtcm3MessageReceived?.Invoke(this, eventArgs);
		}

		private void Rtcm3MessageReceivedCallback(IRtcm3Message message, ushort messageNumber)
		{
			if (this.Rtcm3MessageReceived == null)
			{
				return;
			}

			ThreadPool.QueueUserWorkItem(this.OnRtcm3MessageReceived, new Rtcm3MessageReceivedEventArgs(message, messageNumber));
		}

		private void NotDisposedCheck()
		{
			if (this.disposed)
			{
				// Reports the full type name once Dispose has run.
				throw new ObjectDisposedException(this.GetType().FullName!);
			}
		}
	}
}
