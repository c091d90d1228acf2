/*
 * Keeps a streaming connection to a GNSS correction source (an NTRIP caster, a proxy or a plain
 * TCP stream) and passes the received correction bytes to a callback. Run resolves and connects
 * the socket on the caller's thread, then starts a worker thread that logs on, reads data about
 * once a second, can send the rover's NMEA position upstream, and reconnects with a growing delay.
 * Stop and Dispose set the shared ManualResetEvent and join that worker. Both threads share state
 * through volatile fields such as status, socket and the settings, and progress is reported only
 * through the constructor's callbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ZalriVia.GnssPositioning.Nmea;

namespace ZalriVia.GnssPositioning.Ntrip
{
	internal sealed class NtripClient : IDisposable
	{
		#region Constructors

		/// <summary>
		/// The code calls statusChangedCallback and nmeaSentenceSentCallback without a null check,
		/// so neither may be null. The corrections and position callbacks are checked before use
		/// and may be null.
		/// </summary>
		public NtripClient(Action<GnssRoverDifferentialCorrectionsSource, byte[]> differentialCorrectionsReceivedCallback,
			Func<INmeaSentence> getPositionCallback, Action<INmeaSentence> nmeaSentenceSentCallback,
			Action<NtripClientStatus, int> statusChangedCallback)
		{
			this.differentialCorrectionsReceivedCallback = differentialCorrectionsReceivedCallback;
			this.getPositionCallback = getPositionCallback;
			this.nmeaSentenceSentCallback = nmeaSentenceSentCallback;
			this.statusChangedCallback = statusChangedCallback;
		}

		/// <summary>
		/// The finalizer path still runs Stop, which may join a live worker thread.
		/// </summary>
		~NtripClient()
		{
			Dispose(false);
		}

		#endregion

		#region Fields

		// Event delegates
		private readonly Action<GnssRoverDifferentialCorrectionsSource, byte[]> differentialCorrectionsReceivedCallback;
		private readonly Func<INmeaSentence> getPositionCallback;
		private readonly Action<INmeaSentence> nmeaSentenceSentCallback;
		private readonly Action<NtripClientStatus, int> statusChangedCallback;
		
		// Disposed
		private bool disposed;
		
		// Uptime
		private HighResolutionTimer connectTime;
		
		// Reconnection
		private volatile int reconnectTick; // every second
		/// <summary>
		/// Doubling stops once reconnectDelay reaches this value. Starting at 1, the delays are 1,
		/// 2, 4, 8, 16, 32 and then 64 seconds, where they stay.
		/// </summary>
		private readonly int reconnectMaxDelay = 60; // 1 minute max.

		private volatile System.Net.Sockets.Socket socket;
		private volatile NtripClientStatus status;
		private volatile NtripClientProtocol protocol;
		private volatile Thread workerThread;
		private volatile bool hasBeenLoggedOn;
		/// <summary>
		/// This is the address the first connect resolved to. Reconnects dial it directly, so DNS
		/// is not queried again.
		/// </summary>
		private volatile string connectedIpAddress = String.Empty;

		// Settings
		private volatile string hostName = String.Empty;
		private volatile string mountpoint = String.Empty;
		/// <summary>
		/// Holds Base64 of "user:password" for HTTP Basic auth and is used only when a mountpoint
		/// is set. userName and password are used only on the mountpoint-less proxy path.
		/// </summary>
		private volatile string passkey = String.Empty;
		private volatile string userName = String.Empty;
		private volatile string password = String.Empty;
		private volatile int port = DefaultPort;
		private volatile int reconnectDelay = 1; // seconds
		private volatile bool sendCoordinates = true;
		/// <summary>
		/// Seconds between position uploads. The byte type limits it to 0 to 255.
		/// </summary>
		private volatile byte sendCoordinatesInterval = 10;

		// Synchronization
		private volatile ManualResetEvent wait = new ManualResetEvent(false);

		#endregion

		#region Properties

		public bool IsConnected { get { return status == NtripClientStatus.LoggedOn; } }

		/// <summary>
		/// Any status not listed here counts as running, including LoggedOn.
		/// </summary>
		public bool IsRunning
		{
			get
			{
				switch(status)
				{
					case NtripClientStatus.Stopped:
					case NtripClientStatus.NoCaster:
					case NtripClientStatus.Reconnecting:
					case NtripClientStatus.DelayedReconnect:
						return false;
					default:
						return true;
				}
			}
		}

		/// <summary>
		/// Returns zero unless logged on with a timer. The timer is created at logon and cleared by
		/// Disconnect.
		/// </summary>
		public TimeSpan Uptime
		{
			get
			{
				if (status != NtripClientStatus.LoggedOn)
					return TimeSpan.Zero;
				if (connectTime == null)
					return TimeSpan.Zero;
				return connectTime.ToTimeSpan;
			}
		}
		
		/// <summary>
		/// For example, delay 8 and tick 3 give 5 seconds. Outside DelayedReconnect both fields
		/// keep their last values, so the result means something only in that state.
		/// </summary>
		public TimeSpan ReconnectCountdown { get { return TimeSpan.FromSeconds(this.reconnectDelay - this.reconnectTick); } }

		public bool SendCoordinates
		{
			get { return this.sendCoordinates; }
			set
			{
				this.sendCoordinates = value;
				// Turning sending on while the interval is 0 restores 10 seconds, because an
				// interval of 0 would otherwise leave nothing to pace uploads.
				if (value && this.sendCoordinatesInterval == 0)
				{
					this.sendCoordinatesInterval = 10;
				}
			}
		}

		public TimeSpan SendCoordinatesInterval
		{
			get { return TimeSpan.FromSeconds(this.sendCoordinatesInterval); }
			set
			{
				// A negative value or one above 255 seconds disables sending. Otherwise fractions
				// are truncated: 10.7 s stores 10, and anything under one second stores 0 and
				// disables sending.
				if (value.TotalSeconds > byte.MaxValue || value.TotalSeconds < 0)
				{
					this.sendCoordinatesInterval = 0;
					this.sendCoordinates = false;
				}
				else
				{
					this.sendCoordinatesInterval = (byte)value.TotalSeconds;
					this.sendCoordinates = value.TotalSeconds > 0;
				}
			}
		}
		
		public NtripClientStatus Status { get { return this.status; } }
		
		public NtripClientProtocol Protocol { get { return this.protocol; } }

		internal static TimeSpan InternetTimeout { get { return internetTimeout; } }

		#endregion

		#region Constants

		public const ushort DefaultPort = 2101;
		
		#endregion

		#region CONNECTION METHODS

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void Run(NtripClientParameters parameters)
		{
			hostName = parameters.HostName;
			port = parameters.Port;
			mountpoint = parameters.Mountpoint;
			if(mountpoint == null)
				mountpoint = String.Empty;
			if(mountpoint.Length > 0)
			{
				// With a mountpoint, credentials become one Basic auth token. For example, user
				// "a" and password "b" give "a:b", which encodes to "YTpi".
				passkey = Convert.ToBase64String(Encoding.ASCII.GetBytes(parameters.UserName + ":" + parameters.Password));
				userName = String.Empty;
				password = String.Empty;
			}
			else
			{
				passkey = String.Empty;
				userName = parameters.UserName;
				password = parameters.Password;
			}
			// Host and port are checked after the credentials are stored. Stopped is reported
			// before the ArgumentException is thrown, and ports 0 and 65535 are both rejected.
			if(hostName == null || hostName.Length == 0 || port == 0 || port == ushort.MaxValue)
			{
				status = NtripClientStatus.Stopped;
				statusChangedCallback(status, 0);
				if(hostName == null || hostName.Length == 0)
					throw new ArgumentException("HostName");
				if(port == 0 || port == ushort.MaxValue)
					throw new ArgumentException("Port");
			}
			status = NtripClientStatus.Connecting;
			statusChangedCallback(status, 0);
			// This call blocks the caller for up to internetTimeout for DNS and again for each
			// address tried. On failure the status becomes Stopped without a callback.
			socket = Connect(hostName, port, internetTimeout);
			if(socket == null)
			{
				status = NtripClientStatus.Stopped;
				return;
			}
			status = NtripClientStatus.Connected;
			connectedIpAddress = ((IPEndPoint)socket.RemoteEndPoint).Address.ToString();
			// Clears any earlier Stop signal so the new worker does not exit on its first wait.
			wait.Reset();
			workerThread = new Thread(WorkerThread);
			workerThread.Name = GetType().Name + ".WorkerThread";
			workerThread.Priority = ThreadPriority.Normal;
			workerThread.Start();
		}

		/// <summary>
		/// Throws once disposed. AuthenticationError, Connected, NoCaster and UnknownMountpoint are
		/// moved straight to Stopped, and the method returns early when no live worker remains.
		/// Otherwise it signals the worker and blocks until it ends, which can take up to a loop
		/// pause of about one second plus any socket call in progress.
		/// </summary>
		public void Stop()
		{
			if(disposed)
				throw new ObjectDisposedException(GetType().FullName);
			if(status == NtripClientStatus.AuthenticationError || status == NtripClientStatus.Connected ||
				status == NtripClientStatus.NoCaster || status == NtripClientStatus.UnknownMountpoint)
				status = NtripClientStatus.Stopped;
			if(status == NtripClientStatus.Stopped && (workerThread == null || !workerThread.IsAlive))
				return;
			if(workerThread != null)
			{
				wait.Set();
				workerThread.Join();
			}
			status = NtripClientStatus.Stopped;
			hasBeenLoggedOn = false;
		}
		
		/// <summary>
		/// A DNS name is resolved within the timeout, while IPv4 and IPv6 literals are parsed
		/// directly; any other host type yields null. Each address is tried in order with its own
		/// timeout, and the first socket that connects is returned. The method returns null if none
		/// connects.
		/// </summary>
		internal static System.Net.Sockets.Socket Connect(string hostName, int port, TimeSpan timeout)
		{
			IPAddress[] addresses = null;
			switch(Uri.CheckHostName(hostName))
			{
				case UriHostNameType.Dns:
					try
					{
						IAsyncResult hostEntry = Dns.BeginGetHostEntry(hostName, null, null);
						// A false result from WaitOne means DNS did not answer in time.
						if(hostEntry.AsyncWaitHandle.WaitOne((int)timeout.TotalMilliseconds, false) == false)
							return null;
						addresses = Dns.EndGetHostEntry(hostEntry).AddressList;
					}
					catch(SocketException)
					{
						return null;
					}
					break;
				case UriHostNameType.IPv4:
				case UriHostNameType.IPv6:
					addresses = new [] { IPAddress.Parse(hostName) };
					break;
				default:
					return null;
			}
			foreach(IPAddress address in addresses)
			{
				IPEndPoint endpoint = new IPEndPoint(address, port);
				System.Net.Sockets.Socket socket = null;
				try
				{
					socket = new System.Net.Sockets.Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					// A timed-out attempt closes its socket and moves on to the next address.
					if(socket.BeginConnect(endpoint, null, null).AsyncWaitHandle.WaitOne((int)timeout.TotalMilliseconds, false) == false)
					{
						socket.Close();
						continue;
					}
				}
				catch(SocketException)
				{
					if(socket != null)
						socket.Close();
					continue;
				}
				// A finished wait can still be a failed connect, so the Connected flag decides.
				if(socket.Connected)
					return socket;
			}
			return null;
		}

		#endregion
		
		#region CLASS METHODS

		private static string AgentString()
		{
			// Get product version for Mozilla compatibility. Accepted format: [Product/Version]
			AssemblyName asmName = Assembly.GetExecutingAssembly().GetName();
			// Only the major and minor version numbers are used, so assembly version 2.3.x.x gives
			// "ZalriVia NTRIP Client/2.3".
			string res = asmName.Version.Major.ToString(CultureInfo.InvariantCulture) + "." +
				asmName.Version.Minor.ToString(CultureInfo.InvariantCulture);
			string suffix = string.Empty;
			return "ZalriVia NTRIP Client" + suffix + "/" + res;
		}

		/// <summary>
		/// Returns the index of the '\r' in the first CRLF pair at or after startIndex, or -1. At
		/// least two bytes must remain from startIndex. For the bytes "1A\r\n" from 0 the result is
		/// 2. A lone '\r' is skipped and the search continues after it.
		/// </summary>
		private static int IndexOfNewLine(List<byte> buffer, int startIndex)
		{
			if(startIndex > buffer.Count - 2)
				return -1;
			int index = startIndex;
			while(true)
			{
				index = buffer.IndexOf((byte)'\r', index);
				if(index == -1)
					return -1;
				// The first '\n' at or after the '\r' must sit right after it for the two to form
				// a pair.
				if(buffer.IndexOf((byte)'\n', index) == index + 1)
					return index;
				index++;
			}
		}
		
		#endregion
		
		#region INSTANCE METHODS

		/// <summary>
		/// Acts only on a connected socket. Shutdown and close errors are ignored, the socket
		/// reference is kept so its Connected flag reads false afterwards, and the uptime timer is
		/// cleared.
		/// </summary>
		private void Disconnect()
		{
			if(socket != null && socket.Connected)
			{
				try
				{
					socket.Shutdown(SocketShutdown.Both);
					socket.Close();
				}
				catch(SocketException) { }
				catch(ObjectDisposedException) { }
				connectTime = null;
			}
		}
		
		private void Dispose(bool disposing)
		{
			if(disposed)
				return;
			// Stop joins the worker first, so the worker never waits on the event after it is
			// closed.
			Stop();
			if(wait != null)
				wait.Close();
			if(disposing == false)
			{
				socket = null;
				wait = null;
			}
			disposed = true;
		}

		internal static readonly string UserAgent = AgentString();		
		/// <summary>
		/// This 10-second limit applies to the DNS lookup and to each connect attempt.
		/// </summary>
		private static TimeSpan internetTimeout = TimeSpan.FromSeconds(10);
		
		/// <summary>
		/// Runs a state machine once per pass, about one second apart. Connected sends the login
		/// and leads to LoggingOn, the response leads to LoggedOn, and LoggedOn reads data and
		/// uploads the position. A closed or failed link goes through DelayedReconnect and
		/// Reconnecting back to Connected. The buffer holds bytes not yet passed to the callback,
		/// and position keeps the last non-null fix.
		/// </summary>
		private void WorkerThread()
		{
			List<byte> buffer = new List<byte>();
			bool hasChunkedTransfer = false;
			ushort sendTicker = 0;
			bool hasSentCoordAtLeastOnce = false;

			INmeaSentence position = null;
			// Counts passes without received data while logged on. It only counts once a position
			// has been sent, or once sending is known to be off.
			byte noDataSecondsCounter = 0;
			while(true)
			{
				try
				{
					if(socket != null && socket.Connected)
					{
						if(status == NtripClientStatus.Connected)
						{
							buffer.Clear();
							if(mountpoint.Length == 0)
							{
								// No mountpoint specified: we're talking to a NTRIP master caster. 
								if(userName.Length > 0)
								{
									// login credentials specified, so we're talking to a proxy. (section 4.2)
									protocol = NtripClientProtocol.Gpuid;
									// The proxy path sends an NMEA user identification sentence
									// and treats the link as logged on without waiting for any
									// reply.
									string generalNmeaSentence = new NmeaUserIdentificationCodes(TalkerId.Gps, userName, password).Sentence + "\r\n";
									socket.Send(Encoding.ASCII.GetBytes(generalNmeaSentence));
								}
								else
								{
									// Direct TCP data connection (section 4.1: https://igs.bkg.bund.de/root_ftp/NTRIP/documentation/NtripDocumentation.pdf)
									protocol = NtripClientProtocol.DirectTcp;
								}

								// We're connected: 
								hasSentCoordAtLeastOnce = true; // Don' send coordinates
								// Clearing sendCoordinates lasts beyond this session, until the
								// property is set again.
								sendCoordinates = false;
								connectTime = new HighResolutionTimer();
								status = NtripClientStatus.LoggedOn;
							}
							else
							{
								// we're speaking to a regular NTRIP caster. Perform HTTP login.
								string get = "GET /" + mountpoint + " HTTP/1.1\r\n" +
									"Host:" + hostName + "\r\n" +
									"Ntrip-Version: Ntrip/2.0\r\n" +
									"User-Agent: NTRIP " + UserAgent + "\r\n" +
									(passkey.Length > 0 ? "Authorization: Basic " + passkey + "\r\n" : String.Empty) +
									"Connection: close\r\n\r\n";
								socket.Send(Encoding.ASCII.GetBytes(get));
								hasChunkedTransfer = false;
								status = NtripClientStatus.LoggingOn;
							}
							statusChangedCallback(status, 0);
						}
						if(status == NtripClientStatus.LoggingOn)
						{
							// A Stop signal during logon is noticed within 200 ms and ends the
							// worker.
							if(wait.WaitOne(200, false))
							{
								// We're supposed to stop.
								Disconnect();
								status = NtripClientStatus.Stopped;
								return;
							}
							if(socket.Available > 0)
							{
								byte[] bytes = new byte[socket.Available];
								socket.Receive(bytes);
								// Read http headers
								string text = Encoding.ASCII.GetString(bytes, 0, bytes.Length);
								// All available bytes are read at once, and the reply is
								// classified only by its opening text.
								if(text.StartsWith("HTTP/1.0 401 Unauthorized", StringComparison.Ordinal) ||
									text.StartsWith("HTTP/1.1 401 Unauthorized", StringComparison.Ordinal))
								{
									// A 401 reply after an earlier successful logon is treated as
									// temporary, with a retry after 16 seconds. On a first logon
									// it is final and the worker ends.
									if(hasBeenLoggedOn)
									{
										Disconnect();
										reconnectDelay = 16;
										status = NtripClientStatus.DelayedReconnect;
										statusChangedCallback(status, reconnectDelay);
									}
									else
									{
										Disconnect();
										status = NtripClientStatus.AuthenticationError;
										statusChangedCallback(status, 0);
										return;
									}
									// continue skips the one-second pause, so the reconnect block
									// runs on the very next pass.
									continue;
								}
								if(text.StartsWith("SOURCETABLE 200 OK", StringComparison.Ordinal))
								{
									// The http endpoint is a NTRIP caster and we specified a non-existing mountpoint.
									if(hasBeenLoggedOn)
									{
										Disconnect();
										reconnectDelay = 16;
										status = NtripClientStatus.DelayedReconnect;
									}
									else
									{
										Disconnect();
										status = NtripClientStatus.UnknownMountpoint;
										return;
									}
									continue;
								}
								// An "ICY" status line marks NTRIP 1, while "HTTP/1.1 200 OK"
								// marks NTRIP 2.
								if(text.StartsWith("ICY 200 OK\r\n", StringComparison.Ordinal) ||
									text.StartsWith("HTTP/1.1 200 OK\r\n", StringComparison.Ordinal))
								{
									// We've received rtcm/gnss correction data:
									status = NtripClientStatus.LoggedOn;
									hasBeenLoggedOn = true;
									if(text.StartsWith("ICY", StringComparison.Ordinal))
										protocol = NtripClientProtocol.Ntrip1;
									else
										protocol = NtripClientProtocol.Ntrip2; // it says HTTP/1.1
									hasChunkedTransfer = text.IndexOf("Transfer-Encoding: chunked", StringComparison.OrdinalIgnoreCase) > -1;
									if(!sendCoordinates)
										hasSentCoordAtLeastOnce = true; // don't send coordinates
									// Bytes after the blank line that ends the header are already
									// correction data, so they stay in the buffer. For example, if
									// the blank line starts at index 96, headerLength is 100 and
									// the following bytes are kept for the next delivery.
									int headerLength = text.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4;
									if(headerLength > -1 && headerLength <= bytes.Length)
									{
										buffer = new List<byte>(bytes);
										buffer.RemoveRange(0, headerLength);
									}
									sendTicker = 0;
									connectTime = new HighResolutionTimer();
									statusChangedCallback(status, 0);
								} else
								{
									status = NtripClientStatus.NoCaster;
									statusChangedCallback(status, 0);
									Disconnect();
									return;
								}
							}
						}
						if(status == NtripClientStatus.LoggedOn)
						{
							if(socket.Available > 0)
							{
								noDataSecondsCounter = 0;
								// Read incoming rtcm/gnss data:
								byte[] bytes = new byte[socket.Available];
								socket.Receive(bytes);
								buffer.AddRange(bytes);
								buffer.TrimExcess();
								// In chunked mode, complete chunks are passed on and a partial one
								// stays buffered. Otherwise everything received is passed on at
								// once.
								if(hasChunkedTransfer)
								{
									DecodeChunkedTransfer(buffer);
								}
								else
								{
									if(differentialCorrectionsReceivedCallback != null)
										differentialCorrectionsReceivedCallback(GnssRoverDifferentialCorrectionsSource.Internet, buffer.ToArray());
									buffer.Clear();
								}
							}
							else //if we're a ntrip master client ourselves, we'll demand something every sendCoordinatesInterval (default 10)
							{
								//if sendcoords is off && socket.Available == 0, that means internet outage or NTRIP caster going down:
								if(hasSentCoordAtLeastOnce)
									noDataSecondsCounter ++;
								// The counter rises about once a second, so roughly 31 silent
								// seconds trigger a delayed reconnect.
								if(noDataSecondsCounter > 30)
								{
									noDataSecondsCounter = 0;
									status = NtripClientStatus.DelayedReconnect;
								}
							}
							// The fix is refreshed on every pass but sent only when sendTicker is
							// 0. With an interval of 10 it is sent on passes 0, 10, 20 and so on.
							if(sendCoordinates && getPositionCallback != null)
							{
								INmeaSentence fix = getPositionCallback();
								if(fix != null)
									position = fix;
								if(sendTicker == 0 && position != null)
								{
									try
									{
										string s = position.Sentence + "\r\n";
										socket.Send(Encoding.ASCII.GetBytes(s));
										hasSentCoordAtLeastOnce = true;
										nmeaSentenceSentCallback(position);
									}
									catch(SocketException)
									{
										status = NtripClientStatus.DelayedReconnect;
									}
								}
								sendTicker++;
								if(sendTicker >= sendCoordinatesInterval)
									sendTicker = 0;
							}
						}
					}
					// Reconnect and other event handling:
					if(socket != null && socket.Connected == false && status != NtripClientStatus.Stopped)
					{
						// A socket closed by the peer or by Disconnect leads to a reconnect unless
						// the client has stopped.
						status = NtripClientStatus.DelayedReconnect;
					}
					if(status == NtripClientStatus.DelayedReconnect)
					{
						statusChangedCallback(status, reconnectDelay - reconnectTick);
						// With a delay of 4, ticks 0, 1 and 2 only count up, and the reconnect
						// happens when the tick reaches 3.
						if(reconnectTick + 1 >= reconnectDelay)
						{
							status = NtripClientStatus.Reconnecting;
							statusChangedCallback(status, 0);
							// Reconnects dial the recorded IP address with the original port.
							socket = Connect(connectedIpAddress, port, internetTimeout);
							if(socket == null)
							{
								reconnectTick = 0;
								status = NtripClientStatus.DelayedReconnect;
								if(reconnectDelay < reconnectMaxDelay)
									reconnectDelay *= 2;
							}
							else
							{
								// On success the delay is reset. The Connected status makes the
								// next pass send the login again, and the outage counter waits for
								// a new upload.
								reconnectTick = 0;
								reconnectDelay = 1;
								hasSentCoordAtLeastOnce = false;
								status = NtripClientStatus.Connected;
							}
							statusChangedCallback(status, 0);
						} else
							reconnectTick++;
					}
					
				}
				catch(SocketException) { }
				// This wait paces the loop at about one second and lets Stop end it.
				if(wait.WaitOne(1000, false) || status == NtripClientStatus.Stopped)
					break;
			}
			Disconnect();
			status = NtripClientStatus.Stopped;
		}

		/// <summary>
		/// Parses HTTP chunked bodies, where each chunk is a hex size line with CRLF, then the
		/// data, then CRLF. Complete chunks are delivered in order and removed, and an incomplete
		/// one stays for the next call. For "5\r\nABCDE\r\n", the size line ends at 1, the size is
		/// 5 and the CRLF is found at 8. Subtracting 3 gives 5, so "ABCDE" is delivered.
		/// </summary>
		private void DecodeChunkedTransfer(List<byte> buffer)
		{
			while(true)
			{
				try
				{
					if(buffer.Count == 0)
						break;
					int chunkHeaderEndIndex = IndexOfNewLine(buffer, 0);
					if(chunkHeaderEndIndex < 0)
						break;
					// A leading bare CRLF, such as the one between chunks, is dropped.
					if(chunkHeaderEndIndex == 0)
					{
						buffer.RemoveRange(0, 2);
						continue;
					}
					string chunkSizeHeader = Encoding.ASCII.GetString(buffer.GetRange(0, chunkHeaderEndIndex).ToArray(), 0, chunkHeaderEndIndex);
					// Chunk extensions after ';' are ignored.
					if(chunkSizeHeader.IndexOf(';') > -1)
						chunkSizeHeader = chunkSizeHeader.Substring(0, chunkSizeHeader.IndexOf(';'));
					int chunkSize = 0;
					try
					{
						chunkSize = int.Parse(chunkSizeHeader, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
					}
					catch(FormatException)
					{
						// A size line that cannot be parsed is dropped and parsing resumes after
						// it.
						buffer.RemoveRange(0, chunkHeaderEndIndex + 2);
						continue;
					}
					catch(OverflowException)
					{
						buffer.RemoveRange(0, chunkHeaderEndIndex + 2);
						continue;
					}
					// A zero-size chunk ends the body. The connection is closed, and the Stopped
					// status makes the worker exit.
					if(chunkSize == 0)
					{
						Disconnect();
						status = NtripClientStatus.Stopped;
						break;
					}
					// The CRLF must follow the data at exactly the expected place. If it is not
					// found yet, the chunk waits for more bytes.
					int nextIndex = IndexOfNewLine(buffer, chunkHeaderEndIndex + 2 + chunkSize);
					if(nextIndex == -1)
						break;
					nextIndex -= chunkHeaderEndIndex + 2;
					// A CRLF found later than expected means the data was not followed by CRLF, so
					// the buffer is dropped.
					if(chunkSize != nextIndex)
					{
						// Sanity error. Clear the buffer and hope for the best
						buffer.Clear();
						break;
					}
					buffer.RemoveRange(0, chunkHeaderEndIndex + 2);
					if(differentialCorrectionsReceivedCallback != null)
						differentialCorrectionsReceivedCallback(GnssRoverDifferentialCorrectionsSource.Internet, buffer.GetRange(0, nextIndex).ToArray());
					buffer.RemoveRange(0, nextIndex + 2);
				}
				catch(ArgumentOutOfRangeException) { buffer.Clear(); }
				catch(ArgumentException) { buffer.Clear(); }
			}
		}

		#endregion
	}
}
