/*
 * Sends a firmware image read from a file to one sensor unit, one four-byte word per slot, in
 * windows of up to 256 slots; for one sensor type each data word is followed by a slot carrying
 * its CRC. UpdateFirmwareAsync loads the file, precomputes each word's payload and CRC, and
 * announces the length and a 16-bit byte sum. It then polls the status every 500 ms to report
 * progress until the status is no longer InProgress. The sensor drives the transfer: each
 * FirmwarePacketRequest sets the status and the next slot index, and the reply is the window from
 * that slot. A 20 s timer restarts the announcement or resends the window, and both handlers hold
 * one semaphore while changing shared state.
 */
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.Utils;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Linq;
using System.Timers;
using System.Collections.Generic;
using UnityFx.Async.Extensions;
using UnityFx.Async.Promises;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// This class implements the protocol of consecutive data blocks.
    /// </summary>
    public class FirmwareTransmission : IFirmwareTransmission, IDisposable
    {
        /// <summary>
        /// Source of incoming sensor messages and target of every command this class sends.
        /// </summary>
        private readonly ISensorSystem sensorSystem;
        /// <summary>
        /// Watchdog timer; as a System.Timers.Timer with default AutoReset it fires every 20 s
        /// while enabled, not just once.
        /// </summary>
        private readonly Timer transmissionTimer;

        /// <summary>
        /// One logger shared by all instances.
        /// </summary>
        private static readonly ILog Log = LogFactory.CreateLogger(typeof(FirmwareTransmission).FullName, null);

        /// <summary>
        /// Last status the sensor reported in a FirmwarePacketRequest; null until the first one
        /// arrives or after a retry resets it.
        /// </summary>
        private UpdateStatus? status;
        private byte[] firmware;
        /// <summary>
        /// Four-byte payload of each firmware word, keyed by word index (byte offset / 4).
        /// </summary>
        private Dictionary<uint, PayloadExtractionResult> extractedPayload = new Dictionary<uint, PayloadExtractionResult>();
        /// <summary>
        /// 16-bit sum of all firmware bytes, sent in the announcement together with the length.
        /// </summary>
        private ushort bytesToTransfer;
        /// <summary>
        /// Limit on watchdog-driven restarts; retryCount only grows in the Idle branch of the timer
        /// handler.
        /// </summary>
        private const int MaxRetries = 5;
        private int retryCount = 0;
        /// <summary>
        /// Makes timer ticks run one at a time, so a tick that is still awaiting StartTransferAsync
        /// makes later ticks wait.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim transmissionSemaphoreSlim = new System.Threading.SemaphoreSlim(1, 1);
        /// <summary>
        /// Held by the message handler for its whole run and by timer ticks before they change
        /// status or send, so the two never interleave.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim sensorMessageReceivedSemaphoreSlim = new System.Threading.SemaphoreSlim(1, 1);
        /// <summary>
        /// Slots per firmware word: 1 sends data only, 2 sends a data slot followed by a CRC slot.
        /// </summary>
        private uint dwordsPerBlock;
        /// <summary>
        /// Slot index the sensor asked for next; dividing by dwordsPerBlock gives the word index.
        /// </summary>
        private uint currentBlockSendingIndex;
        /// <summary>
        /// Set once the sensor has reported InProgress; stops the watchdog from restarting the
        /// announcement and ends the polling in IsTransferRunning.
        /// </summary>
        private bool transferStarted;
        /// <summary>
        /// currentDataWord and currentChecksumWord only feed the per-slot log line.
        /// </summary>
        private uint currentDataWord;
        private uint currentChecksumWord;
        private uint lastNotifiedProgress;
        /// <summary>
        /// CRC of each firmware word, indexed by word index in parallel with extractedPayload.
        /// </summary>
        private ChecksumExtractionResult[] checksums = new ChecksumExtractionResult[0];
        private bool disposed;
        /// <summary>
        /// Backing delegate for NewProgressReported, raised asynchronously from doUpdateAsync.
        /// </summary>
        private EventHandler<FirmwareUpdateProgressEventArgs> newProgressHandler;
        private readonly SensorUnit sensorUnit;
        private readonly string filePath;

        #region Public Methods

        /// <summary>
        /// The event is triggered when the update progress is updated.
        /// </summary>
        public event EventHandler<FirmwareUpdateProgressEventArgs> NewProgressReported
        {
            add => newProgressHandler += value;
            remove => newProgressHandler -= value;
        }

        /// <summary>
        /// Gets the current sensor unit.
        /// </summary>
        /// <value>The current sensor unit.</value>
        public SensorUnit SensorUnit => sensorUnit;

        /// <summary>
        /// Gets the path where the firmware file is stored.
        /// </summary>
        /// <value>The file path.</value>
        public string FilePath => filePath;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareTransmission"/> class.
        /// </summary>
        /// <param name="sensorSystem">The sensor system instance in which this should work</param>
        /// <param name="sensorUnit">The sensor unit to which the entire transmission must address.</param>
        /// <param name="filePath">Specifies the file in which the firmware is stored.</param>
        public FirmwareTransmission(ISensorSystem sensorSystem, SensorUnit sensorUnit, string filePath)
        {
            this.sensorUnit = sensorUnit;
            this.filePath = filePath;

            this.sensorSystem = sensorSystem;
            // 20 s is the longest silence from the sensor that is allowed before the watchdog
            // acts.
            this.transmissionTimer = new Timer(20000)
            {
                Enabled = false
            };
            this.transmissionTimer.Elapsed += this.OnTransmissionTimerElapsedAsync;
            // Subscribed for the object's lifetime, so requests are handled even before
            // UpdateFirmwareAsync runs, though both handlers ignore them until firmware is loaded.
            this.sensorSystem.SensorMessageReceived += this.OnSensorMessageReceivedAsync;
        }

        /// <summary>
        /// Updates the firmware.
        /// </summary>
        /// <param name="progress">The interface through which the current progress of the update is reported.</param>
        /// <returns>The resulting update status; UpdateStatus.ErrOther if the update failed.</returns>
        public async System.Threading.Tasks.Task<UpdateStatus> UpdateFirmwareAsync(IProgress<int> progress)
        {
            // Stopped before the image is replaced so a tick left over from an earlier run does
            // not act on it.
            this.transmissionTimer.Stop();

            // FileShare.ReadWrite lets the file be opened even while another process holds it open
            // for writing.
            using (var stream = System.IO.File.Open(this.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                this.firmware = new byte[stream.Length];
                await stream.ReadAsync(this.firmware, 0, (int)stream.Length).ConfigureAwait(false);
            }

            // Stays ErrOther if any step in the try block throws; failures opening the file happen
            // before it and reach the caller.
            var result = UpdateStatus.ErrOther;

            try
            {
                // Validate firmware
                if (this.firmware.Length > (1024 * 1024 * 16))
                {
                    throw new FileLoadException("File size is too big");
                }

                if (this.firmware.Length == 0)
                {
                    throw new FileLoadException("File is malformed, size null");
                }

                // data communication from 4 to 4 bytes
                this.dwordsPerBlock = 1;

                // data communication from 8 to 8 bytes
                if (this.SensorUnit.SensorIdentifier == SensorIdentifier.ZalriViaCS21)
                {
                    this.dwordsPerBlock = 2;
                }

                await this.CalculateChecksums().ConfigureAwait(false);
                // Restarted here and again after StartTransferAsync, so the watchdog counts from
                // the latest step.
                this.SetTransmissionTimer();

                this.bytesToTransfer = this.GetChecksum();
                // Stopped so no tick starts a second announcement while StartTransferAsync is
                // still polling for up to 85 s.
                this.transmissionTimer.Stop();
                await this.StartTransferAsync().ConfigureAwait(false);
                this.SetTransmissionTimer();

                // Returns only after the sensor reports a status other than InProgress, or at once
                // if no request has set InProgress by now.
                result = await this.doUpdateAsync(progress).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.LogError("Update Firmware failed: " + ex.Message);
            }

            return result;
        }
        #endregion


        #region private methods
        /// <summary>
        /// Polls rather than being notified: every 500 ms it derives progress from the slot index
        /// the sensor last requested and reports it when it has changed. Example: 400 bytes give
        /// 100 words; slot 4 with two slots per word is word 2, so progress is round(100 * 3 / 100)
        /// = 3. Progress is only recomputed on data slots, and the method returns the final status,
        /// or the enum's default when the status is null.
        /// </summary>
        private async System.Threading.Tasks.Task<UpdateStatus> doUpdateAsync(IProgress<int> progress)
        {
            var numberOfDWordPackages = (uint)this.firmware.Length / 4;

            uint currentProgress = 0;

            while (this.status == UpdateStatus.InProgress)
            {
                if (this.currentBlockSendingIndex % this.dwordsPerBlock == 0)
                {
                    currentProgress = (uint)Math.Round((double)(100 * (this.currentBlockSendingIndex / this.dwordsPerBlock + 1)) / numberOfDWordPackages);
                }

                if (currentProgress != this.lastNotifiedProgress)
                {
                    progress?.Report((int)currentProgress);
                    this.lastNotifiedProgress = currentProgress;

                    // The event is raised only when the percentage changes, so subscribers see
                    // each value once per run.
                    await this.newProgressHandler.RaiseEventAsync(this, new FirmwareUpdateProgressEventArgs((int)currentProgress)).ConfigureAwait(false);
                }

                // Wait another 500ms, so that the sensor unit can work
                await System.Threading.Tasks.Task.Delay(500).ConfigureAwait(false);
            }

            return this.status.GetValueOrDefault();
        }

        /// <summary>
        /// Byte sum wrapping at 16 bits, e.g. bytes 0xFF and 0x02 give 0x0101.
        /// </summary>
        private ushort GetChecksum()
        {
            return this.firmware.Aggregate((ushort)0, (sum, b) => (ushort)(sum + b));
        }

        /// <summary>
        /// Copies up to four bytes starting at index into a zeroed four-byte buffer, so a short
        /// tail word is padded with zeros. The word is read in little-endian order: bytes 01 02 03
        /// 04 give 0x04030201.
        /// </summary>
        private PayloadExtractionResult GetPayload(uint index, uint length)
        {
            var data = new byte[4];

            Array.Copy(this.firmware, index, data, 0, length);

            // On big-endian hosts the buffer is reversed so BitConverter still yields the
            // little-endian value; Data then holds the reversed bytes.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }

            var dataAsWord = BitConverter.ToUInt32(data, 0);

            return new PayloadExtractionResult
            {
                Data = data,
                DataAsWord = dataAsWord
            };
        }

        /// <summary>
        /// CRC of a single word with the given start value and polynomial. The bytes are reversed
        /// on little-endian hosts so the payload is big-endian: 0x11223344 is sent as 11 22 33 44.
        /// </summary>
        private ChecksumExtractionResult GetChecksum(uint dataAsWord, uint xbit, uint polynomial)
        {
            var checksum = Checksum.CRC.CalculateSTM32Crc32(new uint[] { dataAsWord }, xbit, polynomial);

            var checksumPayload = BitConverter.GetBytes(checksum);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(checksumPayload);
            }

            return new ChecksumExtractionResult
            {
                ChecksumAsWord = checksum,
                ChecksumPayload = checksumPayload
            };
        }

        /// <summary>
        /// Splits the image into four-byte words and stores, under the same word index, each word's
        /// payload and its CRC. Example: 10 bytes give three words, the last built from bytes 8 and
        /// 9 plus two zero bytes.
        /// </summary>
        private async System.Threading.Tasks.Task CalculateChecksums()
        {
            uint dataLength;
            uint packageRepeating = 0;
            PayloadExtractionResult extractionResult;
            uint crcStartingWord = uint.MaxValue;

            // The standard CRC-32 polynomial.
            const uint CrcPolynomial = 0x04C11DB7;

            if (this.firmware == null || !ArrayUtils.ds(this.firmware))
            {
                return;
            }

            var length = (uint)this.firmware.Length;

            // One entry per started word; 10 bytes give ceil(2.5) = 3.
            this.checksums = new ChecksumExtractionResult[(int)Math.Ceiling(length / 4d)];

            for (uint i = 0; i < length; i += 4)
            {
                dataLength = 4;
                if (length - i < 4)
                {
                    dataLength = length - i;
                }

                extractionResult = this.GetPayload(i, dataLength);

                this.extractedPayload.Add(packageRepeating, extractionResult);

                ChecksumExtractionResult checksumResult;
                // Both branches pass the same start value, so each word's CRC depends on that word
                // alone and not on the words before it.
                if (packageRepeating == 0)
                {
                    checksumResult = this.GetChecksum(extractionResult.DataAsWord, crcStartingWord, CrcPolynomial);
                }
                else
                {
                    checksumResult = this.GetChecksum(extractionResult.DataAsWord, crcStartingWord, CrcPolynomial);
                }

                this.checksums[packageRepeating] = checksumResult;
                packageRepeating++;
            }
        }

        /// <summary>
        /// Announces the transfer and then waits up to 85 s for the sensor to start it. A timeout
        /// is only logged, so UpdateFirmwareAsync goes on even when the sensor has not started.
        /// </summary>
        private async System.Threading.Tasks.Task StartTransferAsync()
        {
            Log.LogInformation(StringResolver.GetString(1606793509));

            await this.SendFragmentSizeAndChecksumAsync(this.firmware.Length, this.bytesToTransfer).ConfigureAwait(false);

            try
            {
                await TaskAwaiter.WaitUntilAsync(this.IsTransferRunning, TimeSpan.FromMilliseconds(85000), 1000).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                Log.LogWarning(StringResolver.GetString(1606793470));
            }
        }

        /// <summary>
        /// Poll callback for StartTransferAsync. Whenever the transfer has not yet started, it
        /// sends the announcement again without awaiting it, so the sensor receives it once per
        /// poll until it answers or the wait times out.
        /// </summary>
        private bool IsTransferRunning()
        {
            if (this.disposed)
            {
                return false;
            }

            if (this.transferStarted || this.status == UpdateStatus.InProgress)
            {
                return true;
            }

            this.SendFragmentSizeAndChecksumAsync(this.firmware.Length, this.bytesToTransfer).ToAsync().Then(() => { });

            return false;
        }

        /// <summary>
        /// Chooses what a slot carries. When dwordIndex is a multiple of dwordsPerBlock (every slot
        /// when it is 1) the slot carries the data of word byteIndex / 4; otherwise it carries that
        /// word's CRC. Example with two slots per word and byteIndex 8: slot 4 sends word 2's data,
        /// slot 5 sends word 2's CRC.
        /// </summary>
        private byte[] GetPacketData(uint dwordIndex, uint byteIndex)
        {
            byte[] data = new byte[0];
            uint index = byteIndex / 4;

            if (dwordIndex % this.dwordsPerBlock == 0)
            {
                data = this.extractedPayload[index].Data;
                this.currentDataWord = this.extractedPayload[index].DataAsWord;
                // MaxValue in the log marks a data slot rather than a CRC slot.
                this.currentChecksumWord = uint.MaxValue;
            }
            else
            {
                this.currentChecksumWord = this.checksums[(int)index].ChecksumAsWord;
                data = this.checksums[(int)index].ChecksumPayload;
            }

            return data;
        }

        /// <summary>
        /// Payload: the three lowest bytes of the length, high byte first, then the sum's low byte
        /// and high byte. Example: length 0x012345 and sum 0xABCD give 01 23 45 CD AB.
        /// </summary>
        private async System.Threading.Tasks.Task SendFragmentSizeAndChecksumAsync(int notificationId, ushort notificationCrc)
        {
            byte[] sendPayload = new byte[] { (byte)(notificationId >> 16), (byte)(notificationId >> 8), (byte)notificationId, (byte)notificationCrc, (byte)(notificationCrc >> 8) };

            await this.sensorSystem.CommandAsync(this.SensorUnit, SensorMessageType.FirmwareNotification, sendPayload).ConfigureAwait(false);
        }

        private async System.Threading.Tasks.Task SendFirmwareBlockAsync(uint index, IReadOnlyList<byte> payload)
        {
            // Slot number in the window as one byte, then the first four payload bytes; payload
            // must hold at least four.
            var sendPayload = new byte[] { (byte)index, payload[0], payload[1], payload[2], payload[3] };

            await this.sensorSystem.CommandAsync(this.SensorUnit, SensorMessageType.FirmwarePacket, sendPayload).ConfigureAwait(false);
        }

        #endregion

        #region Transmission Timer
        private void SetTransmissionTimer()
        {
            // Resets the 20s timer used for communication monitoring
            this.transmissionTimer.Stop();
            this.transmissionTimer.Start();
        }

        /// <summary>
        /// Watchdog handler, entered only after 20 s without a reset. With Idle it restarts the
        /// announcement until the retry limit and then sets ErrTimeout. With InProgress it resends
        /// the current window, and gives up only when the sensor system's auto-undetect mode is on
        /// and the limit is reached. Any other status, including null, stops the timer.
        /// </summary>
        private async void OnTransmissionTimerElapsedAsync(object sender, ElapsedEventArgs e)
        {
            await this.transmissionSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                Log.LogInformation("Timer elapsed while updating firmware, retrying...");

                if (this.firmware != null)
                {
                    // True once five restarts have been made in the Idle branch.
                    var retry = this.retryCount >= MaxRetries;
                    switch (this.status)
                    {
                        case UpdateStatus.Idle:
                            if (retry)
                            {
                                this.status = UpdateStatus.ErrTimeout;
                                this.transmissionTimer.Stop();

                                break;
                            }

                            await this.sensorMessageReceivedSemaphoreSlim.WaitAsync().ConfigureAwait(false);
                            try
                            {
                                if (this.transferStarted)
                                {
                                    // A request has already started the transfer, so no new
                                    // announcement is made; the break leaves the switch and the
                                    // finally still releases the semaphore.
                                    break;
                                }

                                // Status becomes null, so if a later tick arrives before the
                                // sensor replies, the default branch stops the timer.
                                this.status = default;
                            }
                            finally
                            {
                                this.sensorMessageReceivedSemaphoreSlim.Release();
                            }

                            await this.StartTransferAsync().ConfigureAwait(false);
                            retryCount++;

                            break;

                        case UpdateStatus.InProgress:
                            if (this.sensorSystem.EnableAutoUndetectMode && retry)
                            {
                                this.status = UpdateStatus.ErrTimeout;
                                this.transmissionTimer.Stop();

                                break;
                            }

                            await this.sensorMessageReceivedSemaphoreSlim.WaitAsync().ConfigureAwait(false);
                            try
                            {
                                // Checked again under the semaphore, since a sensor message may
                                // have changed the status while this tick waited.
                                if (this.status == UpdateStatus.InProgress)
                                {
                                    await this.sendFirmwarePacketAsync().ConfigureAwait(false);
                                }
                            }
                            finally
                            {
                                this.sensorMessageReceivedSemaphoreSlim.Release();
                            }

                            break;

                        default:
                            this.transmissionTimer.Stop();
                            break;
                    }
                }
            }
            finally
            {
                this.transmissionSemaphoreSlim.Release();
            }
        }

        #endregion

        #region Async Message Handling

        /// <summary>
        /// Handles every message from the sensor system but acts only on a FirmwarePacketRequest
        /// from this unit's position. The request's status and slot index replace the local ones;
        /// when the status is InProgress the transfer is marked as started and the window from that
        /// slot is sent at once.
        /// </summary>
        private async void OnSensorMessageReceivedAsync(object sender, SensorMessageReceivedEventArgs e)
        {
            // This serializes the message handler. Timer ticks also take it before they change
            // the status or send.
            await this.sensorMessageReceivedSemaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                Log.LogInformation("New sensor message received, processing it...");

                if (this.firmware != null)
                {
                    if (e.Message.Position == this.SensorUnit.SensorSystemPosition && e.Message.Id == SensorMessageType.FirmwarePacketRequest)
                    {
                        var rMessage = e.Message as FirmwarePacketRequestMessage;

                        if (rMessage != null)
                        {
                            this.SetTransmissionTimer();

                            // The watchdog stays stopped while a window is being sent.
                            // sendFirmwarePacketAsync restarts it after each window it sends.
                            this.transmissionTimer.Stop();
                            this.status = rMessage.GetResponse();
                            // The sensor's index is authoritative, so sending resumes exactly
                            // where it asked, also after lost packets.
                            this.currentBlockSendingIndex = rMessage.GetBlockSendingIndex();

                            if (this.status == UpdateStatus.InProgress)
                            {
                                this.transferStarted = true;
                                await this.sendFirmwarePacketAsync().ConfigureAwait(false);
                            }
                        }
                    }
                }
            }
            finally
            {
                this.sensorMessageReceivedSemaphoreSlim.Release();
            }
        }

        #endregion

        #region Send firmware packet

        /// <summary>
        /// Sends the firmware packet.
        /// </summary>
        private async System.Threading.Tasks.Task sendFirmwarePacketAsync()
        {
            // Error when the requested slot lies at or past the end of the image. Example: 400
            // bytes with two slots per word; slot 200 maps to byte 400, so the status becomes
            // ErrOther and the watchdog is not restarted.
            if (this.currentBlockSendingIndex * 4 / this.dwordsPerBlock >= this.firmware.Length)
            {
                this.status = UpdateStatus.ErrOther;
                return;
            }

            // Position of the requested slot within its 256-slot window.
            var numberOfDWordsNotSent = this.currentBlockSendingIndex & 255;

            // With two slots per word an odd slot is a CRC slot, so sending starts one slot
            // earlier at the data slot of that word.
            if (this.dwordsPerBlock == 2 &&
                (numberOfDWordsNotSent % this.dwordsPerBlock) != 0)
            {
                numberOfDWordsNotSent -= 1;
            }

            // calculate Firmware Address
            uint blockIndex = 0;

            // Sends every remaining slot of the window up to 255, stopping early at the end of the
            // image.
            for (var i = numberOfDWordsNotSent; i < 256; ++i)
            {
                if (i % this.dwordsPerBlock == 0)
                {
                    // For a window-aligned request this maps slot i to the byte offset of its
                    // word. With one slot per word and slot 256: slot 0 is byte 1024. With two
                    // slots per word and slot 256: slot 0 is word 128 (byte 512) and slot 1 is its
                    // CRC.
                    blockIndex = (this.currentBlockSendingIndex / this.dwordsPerBlock + numberOfDWordsNotSent) * 4;

                    // The window is cut short here, so the last window of an image holds fewer
                    // than 256 slots.
                    if (blockIndex >= this.firmware.Length)
                    {
                        break;
                    }

                    // Counts data slots, advancing blockIndex by one word at each following data
                    // slot.
                    numberOfDWordsNotSent += 1;
                }

                // sends Checksum or Content
                var payload = this.GetPacketData(i, blockIndex);

                Log.LogInformation(string.Format("DWord[{0}][{1}]: 0x{2:X8}, 0x{3:X8}: [{4:X4}, {5:X4}, {6:X4}, {7:X4}]", i, blockIndex, this.currentDataWord, this.currentChecksumWord, payload[0], payload[1], payload[2], payload[3]));

                // Only the low byte of the slot index is sent; the sensor knows which window it
                // requested.
                await this.SendFirmwareBlockAsync(i & 255u, payload).ConfigureAwait(false);
            }

            // The watchdog is restarted only after a full window has been sent; if no new request
            // comes within 20 s, the timer resends the window.
            this.SetTransmissionTimer();
        }
        #endregion
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Exceptions while unsubscribing are swallowed so the timer is still disposed.
                try
                {
                    this.transmissionTimer.Elapsed -= this.OnTransmissionTimerElapsedAsync;
                    this.sensorSystem.SensorMessageReceived -= this.OnSensorMessageReceivedAsync;
                }
                catch (Exception)
                {
                    // Ignored
                }

                this.transmissionTimer?.Dispose();
            }

            this.extractedPayload = null;
            this.checksums = null;
            this.firmware = null;

            // Set last; IsTransferRunning reads it to stop polling after disposal.
            this.disposed = true;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
