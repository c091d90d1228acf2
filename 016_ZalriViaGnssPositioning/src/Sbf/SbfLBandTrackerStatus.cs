using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Reports on the L-Band tracker.
	/// </summary>
	public sealed class SbfLBandTrackerStatus : SbfBlockBase, ISbfBlock{
		internal SbfLBandTrackerStatus(byte[] data)
			: base(data, SbfBlock.LBandTrackerStatus){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.TrackData.Count > 0; } }

		/// <summary>
		/// Tracking data from all L-Band beams that the receiver can or has attempted to track.
		/// </summary>
		public ICollection<TrackData> TrackData{
			get{
				var numberOfChannels = this.Data[14];
				var sizeOfChannelBlock = this.Data[15];
				// Channel blocks start at offset 16. The count is capped by the bytes available so
				// each copy stays in range.
				var count = sizeOfChannelBlock == 0 ? numberOfChannels : Math.Min( numberOfChannels, Math.Max( this.Data.Length - 16, 0 ) / sizeOfChannelBlock );
				var trackData = new TrackData[count];
				for( var i = 0; i < count; i++ ){
					var start = 16 + i * sizeOfChannelBlock;
					var allChannels = new byte[sizeOfChannelBlock];
					Array.Copy( this.Data, start, allChannels, 0, sizeOfChannelBlock );
					// Revision is passed on so that each entry can decode fields that only exist
					// in later revisions.
					trackData[i] = new TrackData( allChannels, this.Revision );
				}
				return trackData;
			}
		}

		public override string ToString(){ return "SBF LBandTrackerStatus"; }
	}
}
