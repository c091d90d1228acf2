using System;

using JetBrains.Annotations;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// User position in a projected cartesian coordinate system referred to a certain geodetic datum.
	/// </summary>
	public sealed class SbfPosProjected : SbfBlockBase, ISbfBlock{
		internal SbfPosProjected(byte[] data)
			: base(data, SbfBlock.PosProjected){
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
		/// The marker projected coordinates.
		/// </summary>
		public TopocentricPoint Marker{
			get{
				// -2e10 in the first coordinate marks no position and yields all NaN.
				var x = (Double)( BitConverter.ToDouble( this.Data, 16 ) );
				var y = (Double)( BitConverter.ToDouble( this.Data, 24 ) );
				var k = (Double)( BitConverter.ToDouble( this.Data, 32 ) );
				// The two stored coordinates are passed in swapped order (y first), then k.
				return x != -2e10 ? new TopocentricPoint( (Length)y, (Length)x, (Length)k ) : new TopocentricPoint( (Length)Double.NaN, (Length)Double.NaN, (Length)Double.NaN );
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

		public override string ToString(){ return "SBF PosProjected"; }
	}
}
