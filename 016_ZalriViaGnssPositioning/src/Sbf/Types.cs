/*
 * Wraps raw SBF payload bytes in read-only value types. Their properties decode fields on each
 * access rather than at construction: bit flags in Signals and WideAreaCorrections, and fixed byte
 * offsets in TrackData and WifiClient. TrackData also carries the block revision, so fields that
 * an older revision lacks read as zero. Equality compares the wrapped value. For the array-backed
 * structs that means reference equality of the array, so two wrappers over separate buffers with
 * identical bytes are not equal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace ZalriVia.GnssPositioning.Sbf
{
	/// <summary>
	/// Received signals.
	/// </summary>
	public readonly struct Signals : IEquatable<Signals>
	{
		/// <summary>
		/// Each bit marks one tracked signal, and the bit number matches the index in the name
		/// table in ToArray; for example, 0x100 is bit 8, GlonassL1CA.
		/// </summary>
		readonly uint data;

		internal Signals(uint data) { this.data = data; }

		public bool GpsL1CA { get { return (data & 0x1) == 0x1; } }
		public bool GpsL1PY { get { return (data & 0x2) == 0x2; } }
		public bool GpsL2PY { get { return (data & 0x4) == 0x4; } }
		public bool GpsL2C { get { return (data & 0x8) == 0x8; } }
		public bool GpsL5 { get { return (data & 0x10) == 0x10; } }
		public bool QzssL1CA { get { return (data & 0x40) == 0x40; } }
		public bool QzssL2C { get { return (data & 0x80) == 0x80; } }
		public bool GlonassL1CA { get { return (data & 0x100) == 0x100; } }
		public bool GlonassL1P { get { return (data & 0x200) == 0x200; } }
		public bool GlonassL2P { get { return (data & 0x400) == 0x400; } }
		public bool GlonassL2CA { get { return (data & 0x800) == 0x800; } }
		public bool GlonassL3 { get { return (data & 0x1000) == 0x1000; } }
		public bool NavICL5 { get { return (data & 0x8000) == 0x8000; } }
		public bool GalileoE1 { get { return (data & 0x20000) == 0x20000; } }
		public bool GalileoE6 { get { return (data & 0x80000) == 0x80000; } }
		public bool GalileoE5A { get { return (data & 0x100000) == 0x100000; } }
		public bool GalileoE5B { get { return (data & 0x200000) == 0x200000; } }
		public bool GalileoE5 { get { return (data & 0x400000) == 0x400000; } }
		public bool LBand { get { return (data & 0x800000) == 0x800000; } }
		public bool GeoL1CA { get { return (data & 0x1000000) == 0x1000000; } }
		public bool GeoL5 { get { return (data & 0x2000000) == 0x2000000; } }
		public bool QzssL5 { get { return (data & 0x4000000) == 0x4000000; } }
		public bool BeiDouB1I { get { return (data & 0x10000000) == 0x10000000; } }
		public bool BeiDouB2I { get { return (data & 0x20000000) == 0x20000000; } }
		public bool BeiDouB3I { get { return (data & 0x40000000) == 0x40000000; } }

		public static bool operator ==(Signals left, Signals right) { return left.Equals(right); }
		public static bool operator !=(Signals left, Signals right) { return !left.Equals(right); }
		public override bool Equals(object obj) { return (obj is Signals) && this.Equals((Signals)obj); }
		public bool Equals(Signals other) { return data.Equals(other.data); }
		public override int GetHashCode() { return data.GetHashCode(); }
		public string[] ToArray()
		{
			// The table is indexed by bit number, so all 32 entries must stay in bit order, and
			// positions with no named signal hold empty strings.
			String[] v = new String[] {
				"GPS L1-CA", "GPS L1-P(Y)", "GPS L2-P(Y)", "GPS L2C", "GPS L5",
				String.Empty, "QZSS L1-CA", "QZSS L2C",
				"GLO L1-CA", "GLO L1-P", "GLO L2-P", "GLO L2-CA", "GLO L3", String.Empty, String.Empty, "NavIC L5",
				string.Empty, "Galileo E1", string.Empty, "Galileo E6", "Galileo E5a", "Galileo E5b", "Galileo E5 AltBoc",
				"LBand (MSS)", "SBAS L1CA", "SBAS L5", "QZSS L5", String.Empty,
				"BeiDou B1", "BeiDou B2", "BeiDou B3", String.Empty
			};
			List<string> l = new List<string>();
			for (int i = 0; i < 32; i++)
			{
				// Shifting left by 31 - i drops every bit above i, and shifting the unsigned value
				// right by 31 then leaves only bit i. For data 0x11 the result is 1 at i = 0 and
				// at i = 4, which gives "GPS L1-CA" and "GPS L5".
				if (data << (31 - i) >> 31 == 1)
					l.Add(v[i]);
			}
			string[] s = new string[l.Count];
			l.CopyTo(s, 0);
			return s;
		}
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string s in ToArray())
			{
				// The separator is added only once some text has been written, so the result never
				// starts with a comma.
				if (sb.Length > 0)
					sb.Append(", ");
				sb.Append(s);
			}
			return sb.ToString();
		}
	}

	public readonly struct TrackData : IEquatable<TrackData>
	{
		/// <summary>
		/// Raw per-tracker record, whose fields are read at fixed offsets by the properties below.
		/// </summary>
		readonly byte[] data;
		readonly byte revision;
		/// <summary>
		/// The caller's array is kept as given, so later writes to it change what every property
		/// returns. CarrierToNoiseRatio divides a value stored in hundredths, so 4530 gives 45.3
		/// dB-Hz.
		/// </summary>
		internal TrackData(byte[] data, byte revision) { this.data = data; this.revision = revision; }
		/// <summary>
		/// L-Band carrier frequency in Hz
		/// </summary>
		public long Frequency { get { return BitConverter.ToUInt32(data, 0); } }
		/// <summary>
		/// Baud rate of the transmitted signal in bit/second
		/// </summary>
		public int BaudRate { get { return BitConverter.ToUInt16(data, 4); } }
		/// <summary>
		/// Beam service
		/// </summary>
		public LBandBeamService Service { get { return (Status == TrackerStatus.Locked) ? (BitConverter.ToUInt16(data, 6) == 0 ? LBandBeamService.Lbas1 : LBandBeamService.Unknown) : LBandBeamService.Unknown; } }
		/// <summary>
		/// Frequency offset in Hz
		/// </summary>
		public float Offset { get { return BitConverter.ToSingle(data, 8); } }
		/// <summary>
		/// Carrier to noise ratio in dB-Hz
		/// </summary>
		public float CarrierToNoiseRatio { get { return BitConverter.ToUInt16(data, 12) / 100f; } }
		/// <summary>
		/// Status is byte 18. Service reports Lbas1 only when Status is Locked and the 16-bit word
		/// at offset 6 is zero; in every other case it reports Unknown.
		/// </summary>
		public TrackerStatus Status { get { return (TrackerStatus)data[18]; } }
		/// <summary>
		/// Records older than revision 2 have no vehicle id byte, so 0 is returned for them.
		/// </summary>
		public byte SatelliteVehicleId { get { return (revision < 2) ? (byte)0 : data[19]; } }
		/// <summary>
		/// Lock time is the count of whole seconds in the word at offset 20, and it is read only
		/// from revision 1 on; revision 0 gives TimeSpan.Zero.
		/// </summary>
		public TimeSpan LockTime { get { return (revision < 1) ? TimeSpan.Zero : TimeSpan.FromSeconds(BitConverter.ToUInt16(data, 20)); } }
		public static bool operator ==(TrackData left, TrackData right) { return left.Equals(right); }
		public static bool operator !=(TrackData left, TrackData right) { return !left.Equals(right); }
		public override bool Equals(object obj) { return (obj is TrackData) && this.Equals((TrackData)obj); }
		/// <summary>
		/// Arrays compare by reference, so two values are equal only when they share the same
		/// buffer and the same revision.
		/// </summary>
		public bool Equals(TrackData other) { return data.Equals(other.data) && revision.Equals(other.revision); }
		public override int GetHashCode() { return data.GetHashCode() ^ revision.GetHashCode(); }
	}
	/// <summary>
	/// Wide area correction information in use.
	/// </summary>
	public readonly struct WideAreaCorrections : IEquatable<WideAreaCorrections>
	{
		/// <summary>
		/// Each property tests its own bit, so several can be true at once; 0x03 makes the first
		/// two true.
		/// </summary>
		readonly byte data;
		internal WideAreaCorrections(byte data) { this.data = data; }
		/// <summary>
		/// Orbit and satellite clock corrections are used.
		/// </summary>
		public bool OrbitAndSatelliteClockCorrectionInformationInUse { get { return (data & 0x01) == 0x01; } }
		/// <summary>
		/// Range corrections are used e.g. for a SBAS system.
		/// </summary>
		public bool RangeCorrectionInformationInUse { get { return (data & 0x02) == 0x02; } }
		/// <summary>
		/// Ionospheric corrections are used, e.g. for a L-band solution.
		/// </summary>
		public bool IonosphericInformationInUse { get { return (data & 0x04) == 0x04; } }
		/// <summary>
		/// Orbit accuracy of the RTK corrections is within a few centimeters.
		/// </summary>
		public bool OrbitAccuracyInformationInUse { get { return (data & 0x08) == 0x08; } }
		/// <summary>
		/// Position computation has been configured for precision approach mode according to DO229, which includes integrity monitoring.
		/// </summary>
		public bool Do229PrecisionApproachModeActive { get { return (data & 0x10) == 0x10; } }
		public static bool operator ==(WideAreaCorrections left, WideAreaCorrections right) { return left.Equals(right); }
		public static bool operator !=(WideAreaCorrections left, WideAreaCorrections right) { return !left.Equals(right); }
		public override bool Equals(object obj) { return (obj is WideAreaCorrections) && this.Equals((WideAreaCorrections)obj); }
		public bool Equals(WideAreaCorrections other) { return data.Equals(other.data); }
		public override int GetHashCode() { return data.GetHashCode(); }
		/// <summary>
		/// Reports only whether any correction bit is set, so 0 gives "False" and 0x12 gives
		/// "True".
		/// </summary>
		public override string ToString() { return (data != 0).ToString(); }
	}
	/// <summary>
	/// Description of a Wi-Fi client.
	/// </summary>
	public readonly struct WifiClient : IEquatable<WifiClient>
	{
		/// <summary>
		/// Buffer layout: bytes 0 to 31 hold the host name, bytes 32 to 37 the MAC address, and the
		/// IP address starts at offset 38.
		/// </summary>
		readonly byte[] data;
		internal WifiClient(byte[] data) { this.data = data; }
		/// <summary>
		/// The host name is read as 32 ASCII bytes, and NUL padding at either end is removed.
		/// </summary>
		public string HostName { get { return Encoding.ASCII.GetString(data,0,32).Trim('\0'); } }
		public string MacAddress
		{
			get
			{
				string s = string.Empty;
				for (int i = 0; i < 6; i++)
				{
					if (s.Length > 0)
						s += ":";
					// Each byte becomes two uppercase hex digits joined by colons, so bytes 0A and
					// FF at the start give "0A:FF:…", and the full address is 17 characters long.
					s += data[32 + i].ToString("X2", CultureInfo.InvariantCulture);
				}
				return s;
			}
		}
		/// <summary>
		/// Decoding of the address is handed to the shared parser helper, starting at byte 38.
		/// </summary>
		public string IPAddress{ get { return GnssReceiver.SbfParser.IPAddress(data, 38); } }
		public static bool operator ==(WifiClient left, WifiClient right) { return left.Equals(right); }
		public static bool operator !=(WifiClient left, WifiClient right) { return !left.Equals(right); }
		public override bool Equals(object obj) { return (obj is WifiClient) && this.Equals((WifiClient)obj); }
		public bool Equals(WifiClient other) { return data.Equals(other.data); }
		public override int GetHashCode() { return data.GetHashCode(); }
	}
}
