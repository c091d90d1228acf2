using System;

using JetBrains.Annotations;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Base class for any SBF block.
	/// </summary>
	public abstract class SbfBlockBase : ISbfBlock{
		internal SbfBlockBase(byte[] data, SbfBlock id){
			this.Data = data;
			this.Id = id;
		}

		/// <summary>
		/// The block identifier.
		/// </summary>
		public SbfBlock Id{ get; private set; }

		/// <summary>
		/// The block revision is incremented when specific change is made to the corresponding block in "additive" fashion.
		/// </summary>
		public byte Revision{ get{ return (byte)( this.Data[5] >> 5 ); } }

		/// <summary>
		/// The time of week, in seconds.
		/// </summary>
		public float TimeOfWeek{
			// 0xFFFFFFFF marks an unknown time of week and maps to NaN. Otherwise the value is
			// milliseconds, e.g. 345600500 gives 345600.5 s.
			get{
				var tow = BitConverter.ToUInt32( this.Data, 8 );
				return tow != 0xFFFFFFFF ? tow / 1e3f : Single.NaN;
			}
		}

		/// <summary>
		/// The UTC timestamp.
		/// </summary>
		public DateTime Timestamp{ get{ return SbfParser.TimeStamp( BitConverter.ToUInt32( this.Data, 8 ), BitConverter.ToUInt16( this.Data, 12 ) ); } }

		/// <summary>
		/// GPS week number.
		/// </summary>
		public int WeekNumber{ get{ return BitConverter.ToUInt16( this.Data, 12 ); } }

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public abstract bool Valid{ get; }

		/// <summary>
		/// Raw block bytes including the header. Subclass offsets are absolute within this array
		/// and are not bounds-checked against its length.
		/// </summary>
		protected internal byte[] Data{ get; private set; }
	}
}
