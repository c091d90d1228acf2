using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Reports the status of one logical disk in the receiver.
	/// </summary>
	public sealed class SbfDiskStatus : SbfBlockBase, ISbfBlock{
		internal SbfDiskStatus(byte[] data)
			: base(data, SbfBlock.DiskStatus){
		}

		/// <summary>
		/// Disk information.
		/// </summary>
		[NotNull]
		public ICollection<DiskData> DiskData{
			get{
				var numberOfLogicalDisks = this.Data[14];
				var sizeOfLogicalDisk = this.Data[15];
				// Disk records start at offset 20. The count is capped at (length - 20) / size so
				// whole records fit.
				var count = sizeOfLogicalDisk == 0 ? numberOfLogicalDisks : Math.Min( numberOfLogicalDisks, Math.Max( this.Data.Length - 20, 0 ) / sizeOfLogicalDisk );
				var diskData = new DiskData[count];
				for( var i = 0; i < count; i++ ){
					var start = 20 + i * sizeOfLogicalDisk;
					var disk = new byte[sizeOfLogicalDisk];
					Array.Copy( this.Data, start, disk, 0, sizeOfLogicalDisk );
					diskData[i] = new DiskData( disk );
				}
				return diskData;
			}
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.Data[14] > 0; } }

		public override string ToString(){ return "SBF DiskStatus"; }
	}
}
