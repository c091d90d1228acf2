using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// This block reports the status of the battery(ies) connected to a receiver.
	/// </summary>
	public sealed class SbfBatteryStatus : SbfBlockBase, ISbfBlock{
		internal SbfBatteryStatus(byte[] data)
			: base(data, SbfBlock.BatteryStatus){
		}

		/// <summary>
		/// true if external power is present ready to charge the battery.
		/// </summary>
		public bool ExternalPower{ get{ return ( this.Data[16] & 0x01 ) == 0x01; } }

		/// <summary>
		/// true if receiver is set to a high power usage mode, otherwise false.
		/// </summary>
		public bool HighPower{ get{ return ( this.Data[16] & 0x02 ) == 0x02; } }

		/// <summary>
		/// This is a repeating group of all connected batteries. Number of elements is the number of connected batteries.
		/// </summary>
		[NotNull]
		public ICollection<Battery> Batteries{
			get{
				// Elements start at offset 20, after the power flags at byte 16. The count is
				// capped at (length - 20) / size, e.g. 64 bytes with size 10 allows 4 batteries.
				var numberOfBats = this.Data[14];
				var sizeOfBat = this.Data[15];
				// A zero element size keeps the header count and produces batteries built from
				// empty arrays.
				var count = sizeOfBat == 0 ? numberOfBats : Math.Min( numberOfBats, Math.Max( this.Data.Length - 20, 0 ) / sizeOfBat );
				var batteries = new Battery[count];
				for( var i = 0; i < count; i++ ){
					var start = 20 + i * sizeOfBat;
					var batteryData = new byte[sizeOfBat];
					Array.Copy( this.Data, start, batteryData, 0, sizeOfBat );
					batteries[i] = new Battery( batteryData );
				}
				return batteries;
			}
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return true; } }

		public override string ToString(){ return "SBF BatteryStatus"; }
	}
}
