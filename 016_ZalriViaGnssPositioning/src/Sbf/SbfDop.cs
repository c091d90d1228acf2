using System;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Provides information on the Dilution of Precision.
	/// </summary>
	public sealed class SbfDop : SbfBlockBase, ISbfBlock{
		internal SbfDop(byte[] data)
			: base(data, SbfBlock.Dop){
		}

		/// <summary>
		/// The number of satellites used.
		/// </summary>
		public byte NumberOfSatelliteVehicles{ get{ return this.Data[14]; } }

		/// <summary>
		/// The Position Dilution of Precision.
		/// </summary>
		public float Pdop{ get{ return this.NumberOfSatelliteVehicles != 0 ? BitConverter.ToUInt16( this.Data, 16 ) / 100f : Single.NaN; } }

		/// <summary>
		/// The Time Dilution of Precision.
		/// </summary>
		public float Tdop{ get{ return this.NumberOfSatelliteVehicles != 0 ? BitConverter.ToUInt16( this.Data, 18 ) / 100f : Single.NaN; } }

		/// <summary>
		/// The Horizontal Dilution of Precision.
		/// </summary>
		public float Hdop{ get{ return this.NumberOfSatelliteVehicles != 0 ? BitConverter.ToUInt16( this.Data, 20 ) / 100f : Single.NaN; } }

		/// <summary>
		/// The Vertical Dilution of Precision.
		/// </summary>
		public float Vdop{ get{ return this.NumberOfSatelliteVehicles != 0 ? BitConverter.ToUInt16( this.Data, 22 ) / 100f : Single.NaN; } }

		/// <summary>
		/// The Geometric Dilution of Precision.
		/// </summary>
		public float Gdop{ get{ return (Single)( Math.Sqrt( Math.Pow( this.Pdop, 2 ) + Math.Pow( this.Tdop, 2 ) ) ); } }

		/// <summary>
		/// The Horizontal PL.
		/// </summary>
		public float HorizontalProtectionLevel{ get{ var value = BitConverter.ToSingle( this.Data, 24 ); return value != (Single)( -2e+10 ) ? value : Single.NaN; } }

		/// <summary>
		/// The Vertical PL.
		/// </summary>
		public float VerticalProtectionLevel{ get{ var value = BitConverter.ToSingle( this.Data, 28 ); return value != (Single)( -2e+10 ) ? value : Single.NaN; } }

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.NumberOfSatelliteVehicles != 0; } }

		public override string ToString(){ return "SBF DOP"; }
	}
}
