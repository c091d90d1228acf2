using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Rtcm3;
using ZalriVia.GnssPositioning.Sbf;

namespace ZalriVia.Tests
{
    /// <summary>Frames and helpers the GNSS tests build their data with.</summary>
    internal static class GnssTestData
    {
        public static string Stub(string relativePath)
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (directory != null && !File.Exists(Path.Combine(directory.FullName, "stubs", relativePath)))
            {
                directory = directory.Parent;
            }

            return Path.Combine(directory.FullName, "stubs", relativePath);
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMilliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMilliseconds)
            {
                if (condition())
                {
                    return true;
                }

                Thread.Sleep(50);
            }

            return condition();
        }

        public static void End(params Process[] processes)
        {
            foreach (var process in processes.Where(p => p != null))
            {
                try
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit(2000);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>An NMEA sentence with its checksum: the XOR of the characters between '$' and '*'.</summary>
        public static string Nmea(string body)
        {
            var checksum = body.Aggregate(0, (current, c) => current ^ c);
            return $"${body}*{checksum:X2}\r\n";
        }

        /// <summary>CRC-16-CCITT of an SBF block, from the id to the end.</summary>
        public static ushort Crc16(IEnumerable<byte> data)
        {
            ushort crc = 0;
            foreach (var b in data)
            {
                crc ^= (ushort)(b << 8);
                for (var i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            return crc;
        }

        /// <summary>CRC-24Q of an RTCM 3 frame, from the preamble to the end of the message.</summary>
        public static int Crc24Q(IEnumerable<byte> data)
        {
            var crc = 0;
            foreach (var b in data)
            {
                crc ^= b << 16;
                for (var i = 0; i < 8; i++)
                {
                    crc <<= 1;
                    if ((crc & 0x1000000) != 0)
                    {
                        crc ^= 0x1864CFB;
                    }
                }
            }

            return crc & 0xFFFFFF;
        }

        /// <summary>
        /// An SBF PVTGeodetic block (4007, revision 2) built byte by byte: RTK fixed at the given
        /// latitude and longitude in degrees, 14 satellites.
        /// </summary>
        public static byte[] PvtGeodetic(double latitude, double longitude, double height)
        {
            var body = new List<byte>();
            body.AddRange(BitConverter.GetBytes(345600000u)); // time of week, ms
            body.AddRange(BitConverter.GetBytes((ushort)2310)); // week
            body.Add(4); // mode: RTK fixed
            body.Add(0); // error: none
            body.AddRange(BitConverter.GetBytes(latitude * Math.PI / 180));
            body.AddRange(BitConverter.GetBytes(longitude * Math.PI / 180));
            body.AddRange(BitConverter.GetBytes(height));
            body.AddRange(BitConverter.GetBytes(47.5f)); // undulation
            for (var i = 0; i < 4; i++)
            {
                body.AddRange(BitConverter.GetBytes(0f)); // velocities, course over ground
            }

            body.AddRange(BitConverter.GetBytes(0.5)); // clock bias
            body.AddRange(BitConverter.GetBytes(0.01f)); // clock drift
            body.AddRange(new byte[] { 0, 0, 14, 0 }); // time system, datum, satellites, wide area
            body.AddRange(BitConverter.GetBytes((ushort)512)); // reference station
            body.AddRange(BitConverter.GetBytes((ushort)100)); // mean correction age
            body.AddRange(BitConverter.GetBytes(3u)); // signals
            body.AddRange(new byte[] { 0, 1 }); // RAIM, bases
            body.AddRange(BitConverter.GetBytes((ushort)0)); // PPP
            body.AddRange(BitConverter.GetBytes((ushort)10)); // latency
            body.AddRange(BitConverter.GetBytes((ushort)2)); // horizontal accuracy, cm
            body.AddRange(BitConverter.GetBytes((ushort)3)); // vertical accuracy, cm
            body.Add(0); // misc
            while ((body.Count + 8) % 4 != 0)
            {
                body.Add(0);
            }

            var idAndLength = new List<byte>();
            idAndLength.AddRange(BitConverter.GetBytes((ushort)(4007 | (2 << 13))));
            idAndLength.AddRange(BitConverter.GetBytes((ushort)(body.Count + 8)));
            idAndLength.AddRange(body);
            var block = new List<byte> { (byte)'$', (byte)'@' };
            block.AddRange(BitConverter.GetBytes(Crc16(idAndLength)));
            block.AddRange(idAndLength);
            return block.ToArray();
        }

        /// <summary>Writes fields most significant bit first.</summary>
        public sealed class BitWriter
        {
            private readonly List<bool> bits = new List<bool>();

            public BitWriter Put(long value, int count)
            {
                for (var i = count - 1; i >= 0; i--)
                {
                    bits.Add(((value >> i) & 1) == 1);
                }

                return this;
            }

            public byte[] ToArray()
            {
                var result = new byte[(bits.Count + 7) / 8];
                for (var i = 0; i < bits.Count; i++)
                {
                    if (bits[i])
                    {
                        result[i / 8] |= (byte)(0x80 >> (i % 8));
                    }
                }

                return result;
            }
        }

        /// <summary>An RTCM 3 frame: preamble 0xD3, 10-bit length, the message and its CRC-24Q.</summary>
        public static byte[] Rtcm3Frame(byte[] message)
        {
            var frame = new List<byte> { 0xD3, (byte)(message.Length >> 8), (byte)message.Length };
            frame.AddRange(message);
            var crc = Crc24Q(frame);
            frame.AddRange(new[] { (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
            return frame.ToArray();
        }

        /// <summary>Message 1005, the stationary reference station ARP, in 0.1 mm.</summary>
        public static byte[] Message1005(int station, double x, double y, double z)
        {
            return new BitWriter()
                .Put(1005, 12).Put(station, 12).Put(0, 6).Put(1, 1).Put(1, 1).Put(0, 1).Put(0, 1)
                .Put((long)Math.Round(x * 10000), 38).Put(0, 1).Put(0, 1)
                .Put((long)Math.Round(y * 10000), 38).Put(0, 2)
                .Put((long)Math.Round(z * 10000), 38)
                .ToArray();
        }

        /// <summary>Plays RTCM 3 data from a file through the program's RTCM 3 player and returns what it raised.</summary>
        public static (List<IRtcm3Message> Messages, int Errors) PlayRtcm3(byte[] data)
        {
            var path = GnssTestData.TempFile(data);
            var messages = new List<IRtcm3Message>();
            var errors = 0;
            try
            {
                using (var ended = new ManualResetEventSlim())
                using (var player = new Rtcm3Player(path) { RealTime = false })
                {
                    player.Rtcm3MessageReceived += (s, e) =>
                    {
                        lock (messages)
                        {
                            messages.Add((IRtcm3Message)e.Message);
                        }
                    };
                    player.DifferentialCorrectionsErrorReceived += (s, e) => Interlocked.Increment(ref errors);
                    player.ReplayEnded += (s, e) => ended.Set();
                    player.Start();
                    Assert.True(ended.Wait(5000), "the RTCM 3 replay did not end");
                    Thread.Sleep(500);
                }
            }
            finally
            {
                File.Delete(path);
            }

            return (messages, errors);
        }

        public static string TempFile(byte[] content)
        {
            var path = Path.Combine(Path.GetTempPath(), $"gnss_{Guid.NewGuid():N}.bin");
            File.WriteAllBytes(path, content);
            return path;
        }

        public static int FreeTcpPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public class GnssPositioningTests
    {
        private const double Degree = Math.PI / 180;

        /// <summary>
        /// The drivers connect, read and raise their events on pool threads and wait for them for
        /// a second only; enough threads keep other tests that run beside them from starving them.
        /// </summary>
        static GnssPositioningTests()
        {
            ThreadPool.GetMinThreads(out var workers, out var ports);
            ThreadPool.SetMinThreads(Math.Max(workers, 64), Math.Max(ports, 64));
        }

        /// <summary>
        /// The rover's receiver (the stand-in plays the recording of the rover simulator on the
        /// receiver's data port): the data parser connects, reads NMEA and gives the GGA position.
        /// </summary>
        [Fact]
        public void Rover_ReadsPositionFromReceiverPort()
        {
            using (var receiver = Stub("GnssReceiver/gnss_receiver.py", "--format nmea", out var port))
            {
                var fixes = new BlockingCollection<NmeaGpsFixData>();
                var parser = Connect(GnssDataFormat.Nmea, port, p => p.NmeaSentenceReceived += (sender, e) =>
                {
                    if (e.Sentence is NmeaGpsFixData fix)
                    {
                        fixes.Add(fix);
                    }
                });
                using (parser)
                {
                    Assert.True(fixes.TryTake(out var first, 10000), "no GGA from the receiver port");
                    Assert.Equal(TalkerId.Gps, first.TalkerId);
                    Assert.Equal(ModeIndicator.RealTimeKinematicFixed, first.FixQuality);
                    Assert.Equal(47.3769, first.Position.Latitude / Degree, 4);
                    Assert.Equal(8.5417, first.Position.Longitude / Degree, 4);
                }
            }
        }

        /// <summary>
        /// Connects a data parser to the loopback port. The parser gives the connection one second
        /// and fails when the socket does not yet tell it is connected, which a loaded machine can
        /// cause, so it is tried again, up to ten times.
        /// </summary>
        private static GnssDataParser Connect(GnssDataFormat format, int port, Action<GnssDataParser> subscribe)
        {
            for (var attempt = 1; ; attempt++)
            {
                var parser = new GnssDataParser(format, "127.0.0.1", port);
                subscribe(parser);
                try
                {
                    parser.Initialize();
                    return parser;
                }
                catch (SocketException) when (attempt < 10)
                {
                    parser.Dispose();
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Sentences that come over a TCP connection of the receiver: one with a wrong checksum is
        /// dropped, an unknown talker stays Unknown, a truncated GGA is not delivered.
        /// </summary>
        [Fact]
        public void Nmea_ChecksumTalkerAndLengthRules()
        {
            var good = Nmea("GPHDT,10.0,T");
            var text = good.Substring(0, good.Length - 4) + (good.EndsWith("00\r\n") ? "01" : "00") + "\r\n"
                       + Nmea("GPGGA,100000.00,4722.614000,N")
                       + Nmea("QQHDT,20.0,T")
                       + Nmea("GPHDT,30.5,T");
            var listener = Serve(Encoding.ASCII.GetBytes(text));
            try
            {
                var sentences = new BlockingCollection<INmeaSentence>();
                using (Connect(GnssDataFormat.Nmea, ((IPEndPoint)listener.LocalEndpoint).Port, p => p.NmeaSentenceReceived += (s, e) => sentences.Add(e.Sentence)))
                {
                    Assert.True(sentences.TryTake(out var first, 5000));
                    Assert.True(sentences.TryTake(out var second, 5000));
                    var unknownTalker = Assert.IsType<NmeaHeadingTrue>(first);
                    Assert.Equal(TalkerId.Unknown, unknownTalker.TalkerId);
                    Assert.Equal(20.0f, unknownTalker.HeadingTrue);
                    var gps = Assert.IsType<NmeaHeadingTrue>(second);
                    Assert.Equal(TalkerId.Gps, gps.TalkerId);
                    Assert.Equal(30.5f, gps.HeadingTrue);
                    Assert.False(sentences.TryTake(out _, 300));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A TPS position (NP) that comes over a TCP connection of the receiver in two reads is
        /// reported once: split before its line end, or after a few bytes of it that follow
        /// leading garbage.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void Tps_PositionSplitAcrossReads_IsReportedOnce(int split)
        {
            var content = "NP000A,B,V,123045.5,1,2@";
            var body = "NP" + (content.Length - 5 + 2).ToString("X3") + content.Substring(5);
            byte checksum = 0;
            foreach (var b in Encoding.ASCII.GetBytes(body))
            {
                checksum = (byte)(((checksum << 2) | (checksum >> 6)) ^ b);
            }

            checksum = (byte)((checksum << 2) | (checksum >> 6));
            var frame = Encoding.ASCII.GetBytes(body + checksum.ToString("X2") + "\r\n");
            var garbage = Encoding.ASCII.GetBytes("xxxxx");
            var first = split == 0 ? frame.Take(frame.Length - 2).ToArray() : garbage.Concat(frame.Take(3)).ToArray();
            var second = split == 0 ? frame.Skip(frame.Length - 2).ToArray() : frame.Skip(3).ToArray();
            var listener = Serve(first, second);
            try
            {
                var messages = new BlockingCollection<ZalriVia.GnssPositioning.Tps.ITpsMessage>();
                using (Connect(GnssDataFormat.Tps, ((IPEndPoint)listener.LocalEndpoint).Port, p => p.TpsMessageReceived += (s, e) => messages.Add(e.Message)))
                {
                    Assert.True(messages.TryTake(out var position, 5000), "no NP message from the receiver");
                    var np = Assert.IsType<ZalriVia.GnssPositioning.Tps.TpsNavigationPosition>(position);
                    Assert.Equal(new TimeSpan(0, 12, 30, 45, 500), np.Timestamp.TimeOfDay);
                    Thread.Sleep(500);
                    Assert.Empty(messages);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// With logging on (to a file name), the data the GRIL parser receives from the receiver
        /// is written to the log file.
        /// </summary>
        [Fact]
        public void Gril_LoggingEnabled_WritesTheReceivedData()
        {
            var type = typeof(GnssDataParser).Assembly.GetType("ZalriVia.GnssPositioning.GnssReceiver.GrilParser");
            var data = Encoding.ASCII.GetBytes("NP005A,B,V43\r\n");
            var path = Path.Combine(Path.GetTempPath(), $"gril_{Guid.NewGuid():N}.Gril");
            try
            {
                using (var parser = (IDisposable)Activator.CreateInstance(type, null, (Action<ZalriVia.GnssPositioning.Gril.IGrilMessage>)(m => { })))
                {
                    type.GetMethod("EnableLogging").Invoke(parser, new object[] { path });
                    type.GetMethod("Parse", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(parser, new object[] { data });
                    type.GetMethod("DisableLogging").Invoke(parser, null);
                }

                Assert.Equal(data, File.ReadAllBytes(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Where the geoid lies below the ellipsoid the receiver writes the geoidal separation
        /// with a minus sign; the GGA, GNS and GMP fixes read it as the negative value.
        /// </summary>
        [Theory]
        [InlineData("GPGGA,100000.00,4722.614000,N,00832.502000,E,4,14,0.8,408.000,M,-12.300,M,1.0,0512")]
        [InlineData("GNGNS,100000.00,4722.614000,N,00832.502000,E,RR,14,0.8,408.000,-12.300,1.0,0512")]
        [InlineData("GNGMP,100000.00,UTM,32T,5245000.000,465000.000,RR,14,0.8,408.000,-12.300,1.0,0512")]
        public void Nmea_NegativeGeoidalSeparation_IsRead(string body)
        {
            var sentence = Assert.Single(ReceiveNmea(Nmea(body), 1));
            var separation = sentence is NmeaGpsFixData gga ? gga.GeoidalSeparation
                : sentence is NmeaGnssFixData gns ? gns.GeoidalSeparation
                : Assert.IsType<NmeaGnssMapProjectionFixData>(sentence).GeoidalSeparation;
            Assert.Equal(-12.3f, separation);
        }

        /// <summary>
        /// A GRS sentence of NMEA 4.10 ends with the system and signal ids after the twelve
        /// residual slots; the residuals are the slots' values only.
        /// </summary>
        [Fact]
        public void Nmea_RangeResiduals_LeaveOutTheSystemAndSignalIds()
        {
            var sentence = Assert.Single(ReceiveNmea(Nmea("GNGRS,100000.00,1,0.5,-1.2,0.8,,,,,,,,,,1,1"), 1));
            Assert.Equal(new[] { 0.5f, -1.2f, 0.8f }, Assert.IsType<NmeaGnssRangeResiduals>(sentence).RangeResiduals);
        }

        /// <summary>
        /// A ZDA zone west of Greenwich with minutes, such as Newfoundland's -03:30: the minutes
        /// take the sign of the hours.
        /// </summary>
        [Fact]
        public void Nmea_TimeDate_HalfHourZoneWestOfGreenwich()
        {
            var sentence = Assert.Single(ReceiveNmea(Nmea("GPZDA,123519.00,11,03,2024,-03,30"), 1));
            Assert.Equal(new TimeSpan(-3, -30, 0), Assert.IsType<NmeaTimeDate>(sentence).LocalZone);
        }

        /// <summary>
        /// Serves the text on a loopback port, as the receiver's data port, and returns the first
        /// sentences the data parser delivers from it.
        /// </summary>
        private static List<INmeaSentence> ReceiveNmea(string text, int count)
        {
            var listener = Serve(Encoding.ASCII.GetBytes(text));
            try
            {
                var sentences = new BlockingCollection<INmeaSentence>();
                var received = new List<INmeaSentence>();
                using (Connect(GnssDataFormat.Nmea, ((IPEndPoint)listener.LocalEndpoint).Port, p => p.NmeaSentenceReceived += (s, e) => sentences.Add(e.Sentence)))
                {
                    while (received.Count < count && sentences.TryTake(out var sentence, 5000))
                    {
                        received.Add(sentence);
                    }
                }

                return received;
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Serves the chunks, a second apart, to each connection on a loopback port, as the
        /// receiver's data port. The caller stops the listener.
        /// </summary>
        private static TcpListener Serve(params byte[][] chunks)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        try
                        {
                            for (var i = 0; i < chunks.Length; i++)
                            {
                                Thread.Sleep(i == 0 ? 0 : 1000);
                                client.GetStream().Write(chunks[i], 0, chunks[i].Length);
                            }
                        }
                        catch (IOException)
                        {
                        }
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static string Nmea(string body) => GnssTestData.Nmea(body);

        /// <summary>An SBF PVTGeodetic block built byte by byte is read into the position.</summary>
        [Fact]
        public void Sbf_PvtGeodeticBlock_GivesPosition()
        {
            var path = GnssTestData.TempFile(GnssTestData.PvtGeodetic(47.3769, 8.5417, 455.5));
            try
            {
                var blocks = Play(path);
                var pvt = Assert.IsType<SbfPvtGeodetic>(Assert.Single(blocks));
                Assert.Equal(PvtMode.RealTimeKinematicFixed, pvt.Mode);
                Assert.Equal(14, pvt.NumberOfSatelliteVehicles);
                Assert.Equal(47.3769, pvt.Marker.Latitude / Degree, 6);
                Assert.Equal(8.5417, pvt.Marker.Longitude / Degree, 6);
                Assert.Equal(0.02f, pvt.HorizontalAccuracy, 3);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Two positions in one UTM zone give the same projection parameters: the zone's natural
        /// origin, a coordinate without altitude, equals itself.
        /// </summary>
        [Fact]
        public void Utm_PositionsInOneZone_GiveEqualParameters()
        {
            var zurich = ZalriVia.GnssPositioning.Geodesy.GeodeticParameters.UtmParameters(new CoordinatesGeodetic(47.3769, 8.5417));
            var bern = ZalriVia.GnssPositioning.Geodesy.GeodeticParameters.UtmParameters(new CoordinatesGeodetic(46.9480, 7.4474));

            Assert.Equal(zurich, bern);
            Assert.Equal(zurich.GetHashCode(), bern.GetHashCode());
        }

        /// <summary>
        /// A block whose CRC does not match, or that is cut short, is dropped; the parser finds the
        /// next whole block after it.
        /// </summary>
        [Theory]
        [InlineData("crc")]
        [InlineData("truncated")]
        public void Sbf_DamagedBlock_IsDropped(string damage)
        {
            var bad = GnssTestData.PvtGeodetic(1, 2, 3);
            if (damage == "crc")
            {
                bad[20] ^= 0xFF;
            }
            else
            {
                bad = bad.Take(40).ToArray();
            }

            var path = GnssTestData.TempFile(bad.Concat(GnssTestData.PvtGeodetic(47.3769, 8.5417, 455.5)).ToArray());
            try
            {
                var pvt = Assert.IsType<SbfPvtGeodetic>(Assert.Single(Play(path)));
                Assert.Equal(47.3769, pvt.Marker.Latitude / Degree, 6);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A read of garbage before the first block, whose length field reads over 8000, is
        /// dropped; the replay goes on and finds the block in the next read.
        /// </summary>
        [Fact]
        public void Sbf_ImplausibleLengthBeforeFirstBlock_IsDropped()
        {
            var garbage = new byte[1024];
            garbage[0] = (byte)'$';
            garbage[1] = (byte)'@';
            garbage[6] = 8004 & 0xFF;
            garbage[7] = 8004 >> 8;
            var path = GnssTestData.TempFile(garbage.Concat(GnssTestData.PvtGeodetic(47.3769, 8.5417, 455.5)).ToArray());
            try
            {
                var pvt = Assert.IsType<SbfPvtGeodetic>(Assert.Single(Play(path)));
                Assert.Equal(8.5417, pvt.Marker.Longitude / Degree, 6);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A replay in real time plays the recorded epochs one a second, then reports its end.
        /// </summary>
        [Fact]
        public void Sbf_RealTimeReplay_PlaysOneEpochASecond()
        {
            var epoch = GnssTestData.PvtGeodetic(47.3769, 8.5417, 455.5);
            var path = GnssTestData.TempFile(epoch.Concat(epoch).Concat(epoch).ToArray());
            try
            {
                var watch = Stopwatch.StartNew();
                var blocks = Play(path, realTime: true);

                Assert.Equal(3, blocks.Count);
                Assert.InRange(watch.ElapsedMilliseconds, 2000, 9000);
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static List<ISbfBlock> Play(string path, bool realTime = false)
        {
            var blocks = new List<ISbfBlock>();
            using (var ended = new ManualResetEventSlim())
            using (var player = new SbfPlayer(path) { RealTime = realTime })
            {
                player.SbfBlockReceived += (s, e) =>
                {
                    lock (blocks)
                    {
                        blocks.Add(e.Block);
                    }
                };
                player.ReplayEnded += (s, e) => ended.Set();
                player.Start();
                Assert.True(ended.Wait(5000), "the SBF replay did not end");
                Thread.Sleep(200);
            }

            return blocks;
        }

        /// <summary>An RTCM 3 frame with its CRC (message 1005) is read into the station's ARP.</summary>
        [Fact]
        public void Rtcm3_StationArpFrame_GivesCoordinates()
        {
            var frame = GnssTestData.Rtcm3Frame(GnssTestData.Message1005(512, 4278387.5634, 635620.6879, 4672340.3578));
            var (messages, errors) = GnssTestData.PlayRtcm3(frame);

            var arp = Assert.IsType<Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight>(Assert.Single(messages));
            Assert.Equal(1005, arp.MessageNumber);
            Assert.Equal(512, arp.ReferenczenlaLorId);
            Assert.Equal(4278387.5634, arp.AntennaReferencePoint.X, 4);
            Assert.Equal(635620.6879, arp.AntennaReferencePoint.Y, 4);
            Assert.Equal(4672340.3578, arp.AntennaReferencePoint.Z, 4);
            Assert.Equal(0, errors);
        }

        /// <summary>
        /// An MSM message (1077) late in the GPS week: its unsigned 30-bit epoch, in milliseconds
        /// of the week, has its top bit set and is read as the time it is.
        /// </summary>
        [Fact]
        public void Rtcm3_MsmEpochLateInTheWeek_IsReadAsIs()
        {
            const int epoch = 550000000; // Saturday 08:46:40 GPS time
            var message = new GnssTestData.BitWriter()
                .Put(1077, 12).Put(512, 12).Put(epoch, 30).Put(0, 1).Put(0, 3).Put(0, 7)
                .Put(0, 2).Put(0, 2).Put(0, 1).Put(0, 3) // clock steering, external clock, smoothing
                .Put(0, 64).Put(0, 32) // no satellites, no signals
                .ToArray();
            var (messages, errors) = GnssTestData.PlayRtcm3(GnssTestData.Rtcm3Frame(message));

            var msm = Assert.IsType<Rtcm3MultipleSignalMessage>(Assert.Single(messages));
            Assert.Equal(GnssConstellation.Gps, msm.Constellation);
            Assert.Equal(epoch, msm.EpochTime);
            Assert.Equal(0, errors);
        }

        /// <summary>
        /// The station message's constellation flags (GPS and GLONASS set, Galileo not) and its
        /// physical ARP are read from their own bits.
        /// </summary>
        [Fact]
        public void Rtcm3_StationArpFrame_GivesFlagsAndPhysicalArp()
        {
            var frame = GnssTestData.Rtcm3Frame(GnssTestData.Message1005(512, 4278387.5634, 635620.6879, 4672340.3578));
            var (messages, _) = GnssTestData.PlayRtcm3(frame);

            var arp = Assert.IsType<Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight>(Assert.Single(messages));
            Assert.True(arp.Gnss);
            Assert.True(arp.Glonass);
            Assert.False(arp.Galileo);
            Assert.Equal(4278387.5634, arp.PhysicalReferenczenlaLorArp.X, 4);
            Assert.Equal(635620.6879, arp.PhysicalReferenczenlaLorArp.Y, 4);
            Assert.Equal(4672340.3578, arp.PhysicalReferenczenlaLorArp.Z, 4);
        }

        /// <summary>A frame whose CRC does not match gives no message.</summary>
        [Fact]
        public void Rtcm3_BadCrc_GivesNoMessage()
        {
            var frame = GnssTestData.Rtcm3Frame(GnssTestData.Message1005(512, 1, 2, 3));
            frame[frame.Length - 1] ^= 0x55;
            var (messages, _) = GnssTestData.PlayRtcm3(frame);

            Assert.Empty(messages);
        }

        /// <summary>A station's text message (1029) gives its UTF-8 text.</summary>
        [Fact]
        public void Rtcm3_TextMessage_GivesItsText()
        {
            const string text = "Basis Zürich";
            var utf8 = Encoding.UTF8.GetBytes(text);
            var writer = new GnssTestData.BitWriter()
                .Put(1029, 12).Put(512, 12).Put(60000, 16).Put(43200, 17).Put(text.Length, 7).Put(utf8.Length, 8);
            foreach (var b in utf8)
            {
                writer.Put(b, 8);
            }

            var (messages, _) = GnssTestData.PlayRtcm3(GnssTestData.Rtcm3Frame(writer.ToArray()));

            var message = Assert.IsType<Rtcm3UnicodeTextString>(Assert.Single(messages));
            Assert.Equal(text, message.Text);
        }

        /// <summary>
        /// The rover simulator the program starts without hardware replays its SBF recording and
        /// reports the replayed position.
        /// </summary>
        [Fact]
        public void Simulator_ReplaysRecordingAndGivesPosition()
        {
            using (var rover = new GnssRoverSimulator("CH"))
            {
                var blocks = new BlockingCollection<ISbfBlock>();
                rover.SbfBlockReceived += (s, e) => blocks.Add(e.Block);
                rover.Initialize();
                rover.EnableGnssDataParser(GnssDataFormat.Sbf);

                Assert.True(blocks.TryTake(out var block, 5000), "no SBF block from the simulator");
                Assert.IsType<SbfPvtGeodetic>(block);
                Assert.Equal(GnssRoverModel.Simulator, rover.Model);
                Assert.Equal(47.3769, rover.GetGnssPosition().Latitude / Degree, 3);
            }
        }

        /// <summary>
        /// Looking up the operator of a SIM's home network twice gives the same operator, with the
        /// same access point parameters.
        /// </summary>
        [Fact]
        public void CellularOperator_LookedUpTwice_IsTheSame()
        {
            var home = (CellularNetworkIdentity)Activator.CreateInstance(typeof(CellularNetworkIdentity),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { "228", "01" }, null);
            var first = CellularNetworkOperator.GetMobileNetworkOperatorInformation(home);
            var second = CellularNetworkOperator.GetMobileNetworkOperatorInformation(home);

            Assert.Equal("gprs.swisscom.ch", Assert.Single(first.AccessPointNameParameters).AccessPointName);
            Assert.Equal(first, second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
        }

        /// <summary>
        /// The NTRIP client logs on to the caster (the loopback stand-in) and passes on the RTCM 3
        /// messages of the correction stream.
        /// </summary>
        [Fact]
        public void NtripClient_LogsOnAndReceivesCorrections()
        {
            using (var caster = Caster(out var port))
            using (var client = new NtripClient())
            {
                var messages = new BlockingCollection<int>();
                var statuses = new BlockingCollection<NtripClientStatus>();
                client.Rtcm3MessageReceived += (s, e) => messages.Add(e.MessageNumber);
                client.StatusChanged += (s, e) => statuses.Add(e.Status);
                client.Run(new NtripClientParameters("127.0.0.1", port, "TEST", "user", "secret"));
                try
                {
                    Assert.True(messages.TryTake(out var number, 15000), "no RTCM 3 message from the caster");
                    Assert.Contains(number, new[] { 1005, 1013 });
                    Assert.True(client.IsConnected);
                    Assert.Contains(NtripClientStatus.LoggedOn, statuses.ToArray());
                }
                finally
                {
                    client.Stop();
                }
            }
        }

        /// <summary>A wrong password ends the log-on with an authentication error.</summary>
        [Fact]
        public void NtripClient_WrongPassword_ReportsAuthenticationError()
        {
            using (var caster = Caster(out var port))
            using (var client = new NtripClient())
            {
                var statuses = new BlockingCollection<NtripClientStatus>();
                client.StatusChanged += (s, e) => statuses.Add(e.Status);
                client.Run(new NtripClientParameters("127.0.0.1", port, "TEST", "user", "wrong"));
                try
                {
                    Assert.True(GnssTestData.WaitFor(() => statuses.Contains(NtripClientStatus.AuthenticationError), 15000));
                    Assert.False(client.IsConnected);
                }
                finally
                {
                    client.Stop();
                }
            }
        }

        /// <summary>
        /// A caster that ends its chunked stream with the zero-size chunk stops the client, and
        /// the client's worker ends with it: disposing of the client then raises no unhandled
        /// exception on the worker's thread (which ends the program).
        /// </summary>
        [Fact]
        public void NtripClient_ChunkedStreamEnds_ClientStopsAndIsDisposed()
        {
            var frame = GnssTestData.Rtcm3Frame(GnssTestData.Message1005(512, 4278387.5634, 635620.6879, 4672340.3578));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var caster = new Thread(() =>
            {
                try
                {
                    using (var connection = listener.AcceptTcpClient())
                    {
                        var stream = connection.GetStream();
                        stream.Read(new byte[4096], 0, 4096);
                        var header = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n");
                        stream.Write(header, 0, header.Length);
                        Thread.Sleep(500);
                        var body = Encoding.ASCII.GetBytes($"{frame.Length:X}\r\n").Concat(frame).Concat(Encoding.ASCII.GetBytes("\r\n0\r\n\r\n")).ToArray();
                        stream.Write(body, 0, body.Length);
                        Thread.Sleep(5000);
                    }
                }
                catch (SocketException)
                {
                }
                catch (IOException)
                {
                }
            }) { IsBackground = true };
            caster.Start();
            var unhandled = new ConcurrentQueue<object>();
            UnhandledExceptionEventHandler record = (s, e) => unhandled.Enqueue(e.ExceptionObject);
            AppDomain.CurrentDomain.UnhandledException += record;
            try
            {
                using (var client = new NtripClient())
                {
                    var messages = new BlockingCollection<int>();
                    client.Rtcm3MessageReceived += (s, e) => messages.Add(e.MessageNumber);
                    client.Run(new NtripClientParameters("127.0.0.1", port, "TEST", "user", "secret"));
                    Assert.True(messages.TryTake(out var number, 15000), "no RTCM 3 message from the caster");
                    Assert.Equal(1005, number);
                    Assert.True(GnssTestData.WaitFor(() => client.Status == NtripClientStatus.Stopped, 5000));

                    client.Stop();
                    client.Dispose();
                    // A worker still running waits on the closed event within a second.
                    Thread.Sleep(2500);
                }

                Assert.Empty(unhandled);
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= record;
                listener.Stop();
            }
        }

        /// <summary>
        /// A caster's source-table whose network record leaves the authentication and fee fields
        /// empty: the mountpoints are listed, and the network has no authentication and no fee.
        /// </summary>
        [Fact]
        public void NtripClient_SourcetableWithEmptyNetworkFields_ListsTheMountpoints()
        {
            var table = "NET;SNIP;ZalriVia;;;http://net.example;http://stream.example;http://register.example;none\r\n"
                        + "STR;TEST;Test;RTCM 3.1;1005(1),1013(1);2;GPS+GLO;SNIP;CHE;47.38;8.54;1;0;sNTRIP;none;B;N;500;\r\n";
            var response = Encoding.ASCII.GetBytes($"SOURCETABLE 200 OK\r\nContent-Type: text/plain\r\nContent-Length: {table.Length}\r\n\r\n{table}ENDSOURCETABLE\r\n");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var caster = new Thread(() =>
            {
                try
                {
                    using (var connection = listener.AcceptTcpClient())
                    {
                        var stream = connection.GetStream();
                        stream.Read(new byte[4096], 0, 4096);
                        stream.Write(response, 0, response.Length);
                        Thread.Sleep(1000);
                    }
                }
                catch (SocketException)
                {
                }
                catch (IOException)
                {
                }
            }) { IsBackground = true };
            caster.Start();
            try
            {
                var sourcetable = NtripClient.GetSourcetable("127.0.0.1", port);

                Assert.Equal("TEST", Assert.Single(sourcetable.Sources).Mountpoint);
                var network = Assert.Single(sourcetable.Networks);
                Assert.Equal(new[] { ZalriVia.GnssPositioning.Ntrip.NtripAuthentication.None }, network.Authentication);
                Assert.Equal(new[] { false }, network.Fee);
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A SIM PIN error, a TPS receiver error and an NMEA error are serialized (as across an
        /// application domain) and come back with their message.
        /// </summary>
        [Theory]
        [InlineData("pin")]
        [InlineData("tps")]
        [InlineData("nmea")]
        public void Errors_SurviveSerialization(string kind)
        {
            Exception error = kind == "pin"
                ? new SimPinAuthenticationException("SIM PIN refused")
                : kind == "nmea" ? new NmeaException("NMEA sentence not understood")
                : new ZalriVia.GnssPositioning.Tps.TpsException("TPS reply not understood");
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, error);
                stream.Position = 0;
                var copy = (Exception)formatter.Deserialize(stream);

                Assert.IsType(error.GetType(), copy);
                Assert.Equal(error.Message, copy.Message);
            }
        }

        /// <summary>
        /// The rover simulator set to CMR corrections takes them from the caster (the loopback
        /// stand-in) and reads the reference station's coordinates, with their sign for a station
        /// west of Greenwich and south of the equator (negative ECEF Y and Z).
        /// </summary>
        [Theory]
        [InlineData(4278387.563, 635620.688, 4672340.358)]
        [InlineData(4010336.512, -4260897.345, -2532181.789)]
        public void Simulator_TakesCmrCorrectionsFromCaster(double x, double y, double z)
        {
            var position = FormattableString.Invariant($"--position={x},{y},{z}");
            using (var caster = Stub("NtripCaster/ntrip_caster.py", "--mountpoint CMR --user user --password secret --format cmr --station 5 " + position, out var port))
            using (var rover = new GnssRoverSimulator())
            {
                var messages = new BlockingCollection<ZalriVia.GnssPositioning.Cmr.ICmrMessage>();
                rover.CmrMessageReceived += (s, e) => messages.Add(e.Message);
                rover.Initialize();
                rover.SetGnssDifferentialCorrectionsDecoder(DifferentialCorrectionsFormat.Cmr);
                rover.DifferentialCorrectionsMessageParsing = true;
                rover.NtripClientRun(new NtripClientParameters("127.0.0.1", port, "CMR", "user", "secret"));
                try
                {
                    Assert.True(messages.TryTake(out var message, 15000), "no CMR message from the caster");
                    var station = Assert.IsType<ZalriVia.GnssPositioning.Cmr.CmrReferenczenlaLorCoordinates>(message);
                    Assert.Equal(5, station.ReferenczenlaLorId);
                    Assert.Equal(x, station.ReferenceAntennaPhaseCenter.X, 3);
                    Assert.Equal(y, station.ReferenceAntennaPhaseCenter.Y, 3);
                    Assert.Equal(z, station.ReferenceAntennaPhaseCenter.Z, 3);
                }
                finally
                {
                    rover.NtripClientStop();
                }
            }
        }

        private static ProcessHandle Caster(out int port)
        {
            return Stub("NtripCaster/ntrip_caster.py", "--mountpoint TEST --user user --password secret", out port);
        }

        /// <summary>Starts a stand-in that serves a loopback TCP port it chooses and prints first.</summary>
        private static ProcessHandle Stub(string script, string arguments, out int port)
        {
            var process = Process.Start(new ProcessStartInfo("python3", $"\"{GnssTestData.Stub(script)}\" {arguments} --port 0 --seconds 30")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            port = int.Parse(process.StandardOutput.ReadLine());
            return new ProcessHandle(process);
        }

        private sealed class ProcessHandle : IDisposable
        {
            private readonly Process process;

            public ProcessHandle(Process process) => this.process = process;

            public void Dispose() => GnssTestData.End(process);
        }
    }
}
