using System;

using JetBrains.Annotations;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// User position in a local geodetic system with respect to a Geodetic Datum.
	/// </summary>
	public sealed class SbfPosLocal : SbfBlockBase, ISbfBlock{
		internal SbfPosLocal(byte[] data)
			: base(data, SbfBlock.PosLocal){
		}

		/// <summary>
		/// The PVT solution mode.
		/// </summary>
		public PvtMode Mode{ get{ return (PvtMode)( this.Data[14] ); } }

		/// <summary>
		/// true if fixed position auto determination has been configured, otherwise false
		/// </summary>
		public bool FixedPositionAutoDetermination{ get{ return ( this.Data[15] & 0x40 ) == 0x40; } }

		/// <summary>
		/// true if constant height has been configured, otherwise false.
		/// </summary>
		public bool ConstantHeight{ get{ return ( this.Data[15] & 0x80 ) == 0x80; } }

		/// <summary>
		/// The PVT error.
		/// </summary>
		public PvtError Error{ get{ return (PvtError)( this.Data[15] & 0x0F ); } }

		/// <summary>
		/// The marker geographic coordinates.
		/// </summary>
		public GeographicPoint Marker{
			get{
				// -2e10 latitude marks no position, and then every coordinate is returned as NaN.
				// Only latitude is tested.
				var latitude = (Double)( BitConverter.ToDouble( this.Data, 16 ) );
				var longitude = (Double)( BitConverter.ToDouble( this.Data, 24 ) );
				var height = (Double)( BitConverter.ToDouble( this.Data, 32 ) );
				return latitude != -2e10 ? new GeographicPoint( (Angle)latitude, (Angle)longitude, (Length)height ) : new GeographicPoint( (Angle)Double.NaN, (Angle)Double.NaN, (Length)Double.NaN );
			}
		}

		/// <summary>
		/// The datum used in this computation.
		/// </summary>
		public byte Datum{ get{ return this.Data[40]; } }

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.Mode != PvtMode.NoPvt && this.Error != PvtError.NotEnoughMeasurements; } }

		public override string ToString(){ return "SBF PosLocal"; }
	}
}
