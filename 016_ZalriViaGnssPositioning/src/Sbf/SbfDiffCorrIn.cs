using System;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Log of all corrections received by the receiver, i.e. of all data received via the Diff.
	/// </summary>
	public sealed class SbfDiffCorrIn : SbfBlockBase, ISbfBlock{
		internal SbfDiffCorrIn(byte[] data)
			: base(data, SbfBlock.DiffCorrIn){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return true; } }

		/// <summary>
		/// The type of messages in the RTCM block.
		/// </summary>
		public DiffCorrInMode Mode{ get{ return (DiffCorrInMode)( this.Data[14] ); } }

		/// <summary>
		/// The data origin.
		/// </summary>
		public DiffCorrInSource Source{ get{ return (DiffCorrInSource)( this.Data[15] ); } }

		/// <summary>
		/// If Mode is RTCM3Msg, the RTCMv3 message.
		/// </summary>
		[CanBeNull]
		public ZalriVia.GnssPositioning.Rtcm3.IRtcm3Message Message{
			get{
				// Only RTCM3 mode has a payload decoded here; other modes return null.
				if( this.Mode != DiffCorrInMode.Rtcm3 )
					return null;
				// Everything after the 16-byte header is passed on, so the buffer must be at least
				// 16 bytes long.
				var data = new Byte[this.Data.Length - 16]; //Get RTCM3 message removing SBF block header
				Array.Copy( this.Data, 16, data, 0, data.Length );
				return Rtcm3.Rtcm3MessageBase.Create( data );
			}
		}

		public override string ToString(){ return "SBF DiffCorrIn"; }
	}
}
