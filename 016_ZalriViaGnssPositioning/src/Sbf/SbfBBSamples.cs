using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Baseband I/Q samples of the received signal.
	/// </summary>
	public sealed class SbfBBSamples : SbfBlockBase, ISbfBlock{
		internal SbfBBSamples(byte[] data)
			: base(data, SbfBlock.BBSamples){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.N > 0; } }

		/// <summary>
		/// The information regarding the data stream: Rover or base antenna.
		/// </summary>
		public GnssRoverAntenna Info{ get{ return (GnssRoverAntenna)( this.Data[16] & 0x03 ); } }

		/// <summary>
		/// The sample frequency, in Hz.
		/// </summary>
		public Int64 SampleFrequency{ get{ return BitConverter.ToUInt32( this.Data, 20 ); } }

		/// <summary>
		/// The local oscillator frequency, in Hz.
		/// </summary>
		public Int64 LOFreq{ get{ return BitConverter.ToUInt32( this.Data, 24 ); } }

		/// <summary>
		/// I sampling array.
		/// </summary>
		public ICollection<short> ISamples{
			get{
				// The array length is N; each sample is an I byte followed by a Q byte.
				var data = new short[this.N];
				// The length check stops the read at the end of the buffer when N claims more
				// samples than are present.
				for( var i = 0; i < this.N && 28 + 2 * i < this.Data.Length; i++ )
					data[i] = ( sbyte )this.Data[28 + 2 * i];
				return data;
			}
		}

		/// <summary>
		/// Q sampling array.
		/// </summary>
		public ICollection<short> QSamples{
			get{
				var data = new short[this.N];
				for( var i = 0; i < this.N && 29 + 2 * i < this.Data.Length; i++ )
					data[i] = ( sbyte )this.Data[29 + 2 * i];
				return data;
			}
		}

		/// <summary>
		/// The sample count is a 16-bit value at offset 14; zero makes the block invalid.
		/// </summary>
		private UInt16 N{ get{ return BitConverter.ToUInt16( this.Data, 14 ); } }

		public override string ToString(){ return "SBF BBSamples"; }
	}
}
