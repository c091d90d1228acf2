/*
 * Reads SBF binary blocks on a background thread, either from a live connection or by replaying a
 * stream, and passes each valid block to the blockReceived callback as a typed object. Both thread
 * loops feed raw bytes into Parse. Parse holds partial data in buffer, finds the "$@" header,
 * checks the length and CRC, and builds the block object. Parse also updates the byte-rate samples
 * behind AverageLock, which Bitrate reads. It optionally writes blocks to a log file behind
 * LoggerLock, which the logging members use from other threads. Stop signals the wait event, which
 * ends either loop, then closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace ZalriVia.GnssPositioning.GnssReceiver
{
	using Sbf;

	/// <summary>
	/// SBF format parser thread.
	/// </summary>
	internal sealed class SbfParser : IDisposable, IGnssDataParser
	{
		/// <summary>
		/// Header layout as Parse reads it: 2 sync bytes "$@", then 16-bit checksum at offset 2,
		/// block id at offset 4 and total block length at offset 6.
		/// </summary>
		private const byte SbfHeaderSize = 8;

		/// <summary>
		/// Both locks are static, so every parser instance shares them.
		/// </summary>
		private static readonly object AverageLock = new object();
		private static readonly object LoggerLock = new object();

		/// <summary>
		/// Bytes received but not yet consumed as a complete block; only Parse touches it, on the
		/// read thread.
		/// </summary>
		private readonly List<byte> buffer = new List<byte>();
		/// <summary>
		/// Only the replay thread reads this; the connection constructor leaves it true.
		/// </summary>
		private readonly bool loop = true;
		/// <summary>
		/// Holds up to 10 one-second samples of bits received, oldest first.
		/// </summary>
		private readonly Queue<int> averageWindow = new Queue<int>();
		/// <summary>
		/// Set by Stop to end either thread loop; the loops also use it as their poll timeout.
		/// </summary>
		private readonly AutoResetEvent wait = new AutoResetEvent(false);

		/// <summary>
		/// These ids are never logged, even though some also appear in the flex-rate list, because
		/// Parse checks this list first.
		/// </summary>
		private readonly List<SbfBlock> sbfBlocksNoLog = new List<SbfBlock>()
		{
			SbfBlock.PvtCartesian, SbfBlock.PosLocal, SbfBlock.PosProjected, SbfBlock.ReceiverTime
		};

		/// <summary>
		/// Blocks in this list are logged only when their timestamp falls on a whole second.
		/// </summary>
		private readonly List<SbfBlock> sbfBlocksFlexRate = new List<SbfBlock>() 
		{
			  SbfBlock.MeasEpoch
			, SbfBlock.MeasExtra
			, SbfBlock.IQCorr
			, SbfBlock.EndOfMeas
			, SbfBlock.PvtCartesian
			, SbfBlock.PvtGeodetic
			, SbfBlock.PosCovCartesian
			, SbfBlock.PosCovGeodetic
			, SbfBlock.VelCovCartesian
			, SbfBlock.VelCovGeodetic
			, SbfBlock.Dop
			, SbfBlock.PosCart
			, SbfBlock.PosLocal
			, SbfBlock.PosProjected
			, SbfBlock.PvtSatCartesian
			, SbfBlock.PvtResiduals
			, SbfBlock.RaimStatistics
			, SbfBlock.GeoCorrections
			, SbfBlock.BaseVectorCart
			, SbfBlock.BaseVectorGeod
			, SbfBlock.PvtSupport
			, SbfBlock.EndOfPvt
			, SbfBlock.AttEuler
			, SbfBlock.AttCovEuler
			, SbfBlock.AuxAntPositions
			, SbfBlock.EndOfAtt
			, SbfBlock.ReceiverTime
			, SbfBlock.ChannelStatus
			, SbfBlock.ReceiverStatus
			, SbfBlock.SatVisibility
			, SbfBlock.InputLink
			, SbfBlock.OutputLink
			, SbfBlock.RFStatus						
		};

		private static TimeSpan averageWindowTimeSpan = TimeSpan.FromSeconds(1);
		/// <summary>
		/// Raises Alarm once a second has passed; Parse then closes the current rate window and
		/// starts a new timer.
		/// </summary>
		private HighResolutionTimer averageWindowSize = new HighResolutionTimer(averageWindowTimeSpan);
		/// <summary>
		/// Bytes of complete blocks counted in the current one-second window.
		/// </summary>
		private int averageCounter;

		/// <summary>
		/// Restarted by EnableLogging so LoggingTime measures from the moment logging was turned
		/// on.
		/// </summary>
		private HighResolutionTimer start = new HighResolutionTimer();
		private readonly ConnectionWrapper connection;
		private readonly Stream simulatorData;
		private readonly Action<ZalriVia.GnssPositioning.Sbf.ISbfBlock> blockReceived;
		private readonly Action replayEnded;
		private bool disposed;

		private volatile LogWriter logWriter;
		private volatile Thread readThread;
		/// <summary>
		/// Becomes true after the first block that passes the CRC check; after that, the 8000-byte
		/// length limit in Parse no longer applies.
		/// </summary>
		private volatile bool sync;

		/// <summary>
		/// Constructor.
		/// </summary>
		public SbfParser(ConnectionWrapper connection, Action<Sbf.ISbfBlock> blockReceived)
		{
			this.connection = connection;
			this.blockReceived = blockReceived;

			this.sync = false;

			// Above-normal priority so the port keeps being drained while other work runs.
			this.readThread = new Thread(this.ReadPortThread)
			{
				Name = GetType().Name + ".ReadPortThread",
				Priority = ThreadPriority.AboveNormal
			};

			this.readThread.Start();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public SbfParser(Stream simulatorData, Action<Sbf.ISbfBlock> blockReceived)
			: this(simulatorData, blockReceived, null, true)
		{ }

		/// <summary>
		/// Constructor.
		/// </summary>
		public SbfParser(Stream simulatorData, Action<Sbf.ISbfBlock> blockReceived, Action replayEnded, bool loop)
		{
			this.simulatorData = simulatorData;
			this.blockReceived = blockReceived;
			this.replayEnded = replayEnded;
			this.loop = loop;

			// Same thread setup as the connection constructor, but runs the replay loop.
			this.readThread = new Thread(this.ReplayFileThread)
			{
				Name = GetType().Name + ".ReplayFileThread",
				Priority = ThreadPriority.AboveNormal
			};

			this.readThread.Start();
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~SbfParser()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Gets the measurement rate of the data link.
		/// </summary>
		public int Bitrate
		{
			// Averages the stored samples, which are bytes times 8, so the result is bits per
			// second with integer truncation; for example samples 8000 and 9601 give 17601 / 2 =
			// 8800.
			get
			{
				lock (AverageLock)
				{
					// Sampling window empty?
					if (this.averageWindow.Count == 0)
					{
						return 0; // Return 0 messages per second.
					}

					// Average the sampling windows...
					int average = 0;
					foreach (int averageSample in this.averageWindow)
					{
						average += averageSample;
					}

					// Divide total average by the number of sample windows in the sampling queue...
					return average / this.averageWindow.Count;
				}
			}
		}

		/// <summary>
		/// Gets the name of the log file.
		/// </summary>
		public string FileName
		{
			// The reference is volatile, so it is read here without taking LoggerLock.
			get
			{
				// No logfile selected?
				if (this.logWriter == null)
				{
					return string.Empty; // Return empty string.
				}

				// Return log file name...
				return (this.logWriter.FileName);
			}
		}

		/// <summary>
		/// Gets the length of time logging has been on.
		/// </summary>
		public TimeSpan LoggingTime
		{
			get
			{
				lock (LoggerLock)
				{
					if (this.logWriter != null)
					{
						return (this.start.ToTimeSpan);
					}
				}
				return TimeSpan.Zero;
			}
		}

		/// <summary>
		/// Turns logging off.
		/// </summary>
		public void DisableLogging()
		{
			// The field is set to null after disposal so Parse, which checks it under the same
			// lock, stops writing.
			lock (LoggerLock)
			{
				// Close file writer...
				if (this.logWriter != null)
				{
					this.logWriter.Dispose();
					this.logWriter = null;
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Sets the name of the logging text file and turns logging on.
		/// </summary>
		/// <param name="fileName"></param>
		public void EnableLogging(string fileName)
		{
			lock (LoggerLock)
			{
				// LoggerLock is re-entrant for the same thread, so this nested lock does not
				// block.
				this.DisableLogging();

				// Replace extension with information from file info...
				fileName = Path.ChangeExtension(fileName, "sbf");

				// Create log file for writing to...
				this.logWriter = new LogWriter(fileName, false);
			}
			// The timer is replaced outside the lock, so LoggingTime may briefly measure from the
			// previous start.
			this.start = new HighResolutionTimer();
		}

		/// <summary>
		/// Counts from 6 January 1980; all-ones time-of-week or week number means "no value" and
		/// returns that epoch unchanged. Example: week 2 with time of week 3600000 ms gives
		/// 1980-01-20 01:00:00.
		/// </summary>
		internal static DateTime TimeStamp(uint timeOfWeek, ushort weekNumber)
		{
			DateTime timeStamp = new DateTime(1980, 01, 06, 00, 00, 00);

			if (timeOfWeek != 0xFFFFFFFF && weekNumber != 0xFFFF)
			{
				timeStamp = timeStamp.AddDays(weekNumber * 7);
				timeStamp = timeStamp.AddMilliseconds(timeOfWeek);
			}
			return(timeStamp);
		}

		internal static string IPAddress(byte[] data, int index)
		{
			bool ipv6 = false;
			for (int i = 0; i < 12; i++)
			{
				if (data[index + i] != 0)
				{
					ipv6 = true;
					break;
				}
			}

			string ipAddress = string.Empty;
			if (!ipv6)
			{
				// IPv4 => Ignore leading 0 octet
				for (int i = 12; i < 16; i++)
				{
					if (ipAddress.Length > 0)
					{
						ipAddress += ".";
					}
					ipAddress += data[index + i].ToString(CultureInfo.InvariantCulture);
				}
			}
			else
			{
				// IPv6
				for (int i = 0; i < 16; i += 2)
				{
					if (ipAddress.Length > 0)
					{
						ipAddress += ":";
					}
					ipAddress += data[index + i].ToString("X2", CultureInfo.InvariantCulture) + data[index + i + 1].ToString("X2", CultureInfo.InvariantCulture);
				}
			}
			return (ipAddress);
		}

		/// <summary>
		/// Repeated calls return at once; the finalizer path also stops the thread and closes the
		/// log.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}

			this.DisableLogging();
			// Runs before disposed is set, so Stop's disposed check does not throw here.
			this.Stop();

			if (!disposing)
			{
				this.logWriter = null;
			}

			this.disposed = true;
		}

		/// <summary>
		/// Appends the new bytes and extracts as many complete blocks as the buffer holds. Any
		/// trailing partial block stays in buffer for the next call.
		/// </summary>
		private void Parse(byte[] data)
		{
			this.buffer.AddRange(data);
			this.buffer.TrimExcess();

			while (this.buffer.Count >= SbfHeaderSize)
			{
				// Sync with start of SBF block?
				if (this.buffer[0] != '$' || this.buffer[1] != '@')
				{
					// The search starts at index 1 so the misplaced byte at position 0 is skipped.
					int index = this.buffer.IndexOf((byte)'$', 1);

					if (index == -1)
					{
						this.buffer.Clear();
						return;
					}

					this.buffer.RemoveRange(0, index);

					// A '$' not followed by '@' is dropped together with the byte after it. For
					// example "$X$@" drops "$X" and loops to check "$@".
					if (this.buffer.Count > 1 && this.buffer[1] != '@')
					{
						this.buffer.RemoveRange(0, 2);
						continue;
					}

					// A sync mark was found but the header is not complete yet.
					if (this.buffer.Count < SbfHeaderSize)
					{
						return;
					}
				}

				// Get header...
				byte[] header = this.buffer.GetRange(0, SbfHeaderSize).ToArray();

				ushort checksum = BitConverter.ToUInt16(header, 2);
				// Only the low 13 bits form the block number; the upper bits are masked off.
				SbfBlock id = (SbfBlock)(BitConverter.ToUInt16(header, 4) & 0x1FFF);
				ushort length = BitConverter.ToUInt16(header, 6);

				// 4 byte aligned?
				if ((length % 4 != 0) || (length < SbfHeaderSize))
				{
					this.buffer.RemoveAt(0);
					continue;
				}

				// Before the first valid block, a huge length is treated as noise. The buffer and
				// the connection's pending input are both discarded.
				if (!this.sync && length > 8000)
				{ // Implausible block length before sync => discard data
					this.buffer.Clear();
					if (this.connection != null)
					{
						this.connection.DiscardInBuffer();
					}
					break;
				}

				if (length > this.buffer.Count)
				{ // Message incomplete => read more data
					break;
				}

				// The CRC covers everything after the checksum field, from the id to the end of
				// the block (length - 4 bytes); on failure the search resumes one byte later.
				if (!Crc16Ccitt.Check(this.buffer.GetRange(4, length - 4).ToArray(), checksum))
				{
					this.buffer.RemoveAt(0);
					continue;
				}

				this.sync = true;

				// Complete message received...
				byte[] sbfMessage = this.buffer.GetRange(0, length).ToArray();
				this.buffer.RemoveRange(0, length);

				// Parse SBF block...
				Sbf.ISbfBlock sbfBlock = null;
				// Ids without a dedicated class become SbfUnknown, so every complete block still
				// reaches the rate count and the callback.
				switch (id)
				{
					case SbfBlock.Dop:
						sbfBlock = new Sbf.SbfDop(sbfMessage);
						break;
					case SbfBlock.PvtCartesian:
						sbfBlock = new Sbf.SbfPvtCartesian(sbfMessage);
						break;
					case SbfBlock.PvtGeodetic:
						sbfBlock = new Sbf.SbfPvtGeodetic(sbfMessage);
						break;
					case SbfBlock.SatVisibility:
						sbfBlock = new Sbf.SbfSatVisibility(sbfMessage);
						break;
					case SbfBlock.ChannelStatus:
						sbfBlock = new Sbf.SbfChannelStatus(sbfMessage);
						break;
					case SbfBlock.ReceiverStatus:
						sbfBlock = new Sbf.SbfReceiverStatus(sbfMessage);
						break;
					case SbfBlock.BBSamples:
						sbfBlock = new Sbf.SbfBBSamples(sbfMessage);
						break;
					case SbfBlock.BluetoothStatus:
						sbfBlock = new Sbf.SbfBluetoothStatus(sbfMessage);
						break;
					case SbfBlock.PosLocal:
						sbfBlock = new Sbf.SbfPosLocal(sbfMessage);
						break;
					case SbfBlock.NtripClientStatus:
						sbfBlock = new Sbf.SbfNtripClientStatus(sbfMessage);
						break;
					case SbfBlock.WifiAPStatus:
						sbfBlock = new Sbf.SbfWifiAPStatus(sbfMessage);
						break;
					case SbfBlock.CellularStatus:
						sbfBlock = new Sbf.SbfCellularStatus(sbfMessage);
						break;
					case SbfBlock.DiskStatus:
						sbfBlock = new Sbf.SbfDiskStatus(sbfMessage);
						break;
					case SbfBlock.QualityInd:
						sbfBlock = new Sbf.SbfQualityInd(sbfMessage);
						break;
					case SbfBlock.BatteryStatus:
						sbfBlock = new Sbf.SbfBatteryStatus(sbfMessage);
						break;
					case SbfBlock.ReceiverTime:
						sbfBlock = new Sbf.SbfReceiverTime(sbfMessage);
						break;
					case SbfBlock.Comment:
						sbfBlock = new Sbf.SbfComment(sbfMessage);
						break;
					case SbfBlock.AttEuler:
						sbfBlock = new Sbf.SbfAttEuler(sbfMessage);
						break;
					case SbfBlock.AuxAntPositions:
						sbfBlock = new Sbf.SbfAuxAntPositions(sbfMessage);
						break;
					case SbfBlock.RFStatus:
						sbfBlock = new Sbf.SbfRFStatus(sbfMessage);
						break;
					case SbfBlock.PosProjected:
						sbfBlock = new Sbf.SbfPosProjected(sbfMessage);
						break;
					case SbfBlock.DynDnsStatus:
						sbfBlock = new Sbf.SbfDynDnsStatus(sbfMessage);
						break;
					case SbfBlock.DiffCorrIn:
						sbfBlock = new Sbf.SbfDiffCorrIn(sbfMessage);
						break;
					case SbfBlock.LBandTrackerStatus:
						sbfBlock = new Sbf.SbfLBandTrackerStatus(sbfMessage);
						break;
					case SbfBlock.Lbas1DecoderStatus:
						sbfBlock = new Sbf.SbfLbas1DecoderStatus(sbfMessage);
						break;
					default:
						sbfBlock = new Sbf.SbfUnknown(sbfMessage);
						break;
				}

				// Process rate average...
				if (this.averageWindowSize.Alarm)
				{
					// Closes the finished window: the oldest sample is dropped once 10 are held.
					// Windows with no data are skipped until the first nonzero one, so Bitrate
					// stays 0 until data has arrived.
					lock (AverageLock)
					{
						// Maintain averaging window...
						if (this.averageWindow.Count >= 10)
						{
							this.averageWindow.Dequeue();
						}

						// Add new sample...
						if (this.averageCounter > 0 || this.averageWindow.Count > 0)
						{
							this.averageWindow.Enqueue(this.averageCounter * 8);
						}
					}

					// Start next window...
					this.averageCounter = 0;
					// The current block's length is counted in the new window, because the counter
					// is reset before the increment below.
					this.averageWindowSize = new HighResolutionTimer(averageWindowTimeSpan);
				}

				// Process samples from stream...
				this.averageCounter += length;

				lock (LoggerLock)
				{
					// Logging enabled?
					if (this.logWriter != null)
					{
						// Blocks not in either list are always logged.
						if (!this.sbfBlocksNoLog.Contains(id))
						{
							if (!this.sbfBlocksFlexRate.Contains(id))
							{
								this.logWriter.Write(sbfMessage);
							}
							else if (sbfBlock.Timestamp.Millisecond == 0)
							{ // Only log flex-rate blocks at 1Hz
								this.logWriter.Write(sbfMessage);
							}
						}
					}
				}

				// Block id 0 is never forwarded; the callback runs synchronously on the read
				// thread, so a slow handler delays parsing.
				if (id != 0)
				{
					// Let host know a block has been received...
					this.blockReceived(sbfBlock);
				}
			}
		}

		/// <summary>
		/// The connection is opened if needed and stale input is discarded before reading. The loop
		/// drains all pending bytes, then waits 50 ms or exits when Stop signals. After any of the
		/// caught errors, it waits 500 ms and retries.
		/// </summary>
		private void ReadPortThread()
		{
			try
			{
				while (true)
				{
					try
					{
						// Port open?
						if (!this.connection.IsOpen)
						{
							this.connection.Open();
							connection.DiscardInBuffer();
						}

						while (this.connection.BytesToRead > 0)
						{
							// The array is sized from a snapshot of BytesToRead.
							byte[] buffer = new byte[this.connection.BytesToRead];
							this.connection.Read(out buffer, 0, buffer.Length);
							this.Parse(buffer);
						}

						// Wait for more data...
						if (this.wait.WaitOne(50, false))
						{
							break;
						}
						continue;
					}
					catch (IOException)
					{
						// Cable unplugged? or general device error?
					}
					catch (UnauthorizedAccessException)
					{
						// Port in use by another app or recently unplugged USB device re-enumerating?
					}
					catch (InvalidOperationException)
					{
						// Port closed unexpectedly?
					}
					catch (NullReferenceException)
					{
						// Port closed unexpectedly?
					}

					// Waiting to re-open port...
					if (this.wait.WaitOne(500, false))
					{
						break;
					}
				}
			}
			catch (ThreadAbortException)
			{
				// Normal program termination...
			}
		}

		/// <summary>
		/// Feeds the stream to Parse in chunks of up to 1024 bytes. At the end of the stream it
		/// either rewinds or calls replayEnded and exits. The using block disposes the stream when
		/// the loop ends.
		/// </summary>
		private void ReplayFileThread()
		{
			try
			{
				using (BinaryReader reader = new BinaryReader(this.simulatorData))
				{
					while (true == true)
					{
						byte[] rxBuffer = reader.ReadBytes(1024);
						this.Parse(rxBuffer);

						// End of file?
						if (reader.BaseStream.Position == reader.BaseStream.Length)
						{
							if (this.loop)
							{ // Loop forever/rewind
								reader.BaseStream.Position = 0;
							}
							else
							{
								if (this.replayEnded != null)
								{
									replayEnded();
								}
								return;
							}
						}

						// Stop requested?
						if (this.wait.WaitOne(0, false))
						{
							break;
						}
					}
				}
			}
			catch (ThreadAbortException)
			{
				// Normal program termination...
			}
		}

		/// <summary>
		/// Signals the loop to exit and waits up to 2 seconds before aborting the thread. The
		/// connection is closed after the thread has stopped, so the read loop cannot reopen it.
		/// </summary>
		private void Stop()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			if (this.readThread != null)
			{
				this.wait.Set();

				if (!this.readThread.Join(2000))
				{
					this.readThread.Abort();
					this.readThread.Join();
				}
				this.readThread = null;

				// Close port...
				if (this.connection != null)
				{
					try
					{
						this.connection.Close();
					}
					catch (InvalidOperationException)
					{
						// Port closed unexpectedly?
					}
				}
			}
			this.wait.Close();
		}
	}
}
