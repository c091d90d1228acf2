using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// This block reports the Bluetooth module status.
	/// </summary>
	public sealed class SbfBluetoothStatus : SbfBlockBase, ISbfBlock{
		internal SbfBluetoothStatus(byte[] data)
			: base(data, SbfBlock.BluetoothStatus){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return true; } }

		/// <summary>
		/// true if the Bluetooth interface is enabled in the receiver, otherwise false.
		/// </summary>
		public bool Enabled{ get{ return ( this.Data[16] & 0x01 ) == 0x01; } }

		/// <summary>
		/// true if the Bluetooth interface is discoverable, otherwise false.
		/// </summary>
		public bool Discoverable{ get{ return ( this.Data[16] & 0x02 ) == 0x02; } }

		/// <summary>
		/// This is a repeating group. Number of elements is equal to the number of inquired Bluetooth devices.
		/// </summary>
		[NotNull]
		public ICollection<BluetoothDevice> BluetoothDevices{
			get{
				// Devices start at offset 18, after the flags byte at 16. The count is capped at
				// (length - 18) / size so whole elements fit.
				var numberOfBts = this.Data[14];
				var sizeOfBt = this.Data[15];
				// A zero element size keeps the header count and builds devices from empty arrays.
				var count = sizeOfBt == 0 ? numberOfBts : Math.Min( numberOfBts, Math.Max( this.Data.Length - 18, 0 ) / sizeOfBt );
				var devices = new BluetoothDevice[count];
				for( var i = 0; i < count; i++ ){
					var start = 18 + i * sizeOfBt;
					var deviceData = new byte[sizeOfBt];
					Array.Copy( this.Data, start, deviceData, 0, sizeOfBt );
					devices[i] = new BluetoothDevice( deviceData );
				}
				return devices;
			}
		}

		public override string ToString(){ return "SBF BluetoothStatus"; }
	}
}
