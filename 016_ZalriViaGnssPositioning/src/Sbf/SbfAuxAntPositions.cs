using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// This block contains the auxiliary antennas' relative positions (when using attitude determination).
	/// </summary>
	public sealed class SbfAuxAntPositions : SbfBlockBase, ISbfBlock{
		internal SbfAuxAntPositions(byte[] data)
			: base(data, SbfBlock.AuxAntPositions){
		}

		/// <summary>
		/// Info on the auxiliary antennas.
		/// </summary>
		[NotNull]
		public ICollection<AuxAntPosition> AuxiliaryAntennaPositions{
			get{
				// Count and element size come from the block header. The count is clamped so that
				// whole elements never run past the buffer, e.g. 50 bytes after offset 16 with
				// size 12 gives at most 4.
				var numberOfAids = this.Data[14];
				var sizeOfAid = this.Data[15];
				// With a zero element size the full count is kept, and each element is built from
				// an empty array.
				var count = sizeOfAid == 0 ? numberOfAids : Math.Min( numberOfAids, Math.Max( this.Data.Length - 16, 0 ) / sizeOfAid );
				var positions = new AuxAntPosition[count];
				for( var i = 0; i < count; i++ ){
					var start = 16 + i * sizeOfAid;
					var auxAntennaPosition = new byte[sizeOfAid];
					Array.Copy( this.Data, start, auxAntennaPosition, 0, sizeOfAid );
					positions[i] = new AuxAntPosition( auxAntennaPosition );
				}
				return positions;
			}
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{
			// An empty list counts as valid; any single antenna with an error makes the block
			// invalid.
			get{
				foreach( var position in this.AuxiliaryAntennaPositions ){
					if( position.Error != AttitudeError.None )
						return false;
				}
				return true;
			}
		}

		public override string ToString(){ return "SBF AuxAntPositions"; }
	}
}
