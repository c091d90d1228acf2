using System;
using System.Text;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// This block reports the status of an optional external cellular device (over USB).
	/// </summary>
	public sealed class SbfCellularStatus : SbfBlockBase, ISbfBlock{
		internal SbfCellularStatus(byte[] data)
			: base(data, SbfBlock.CellularStatus){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return true; } }

		/// <summary>
		/// The connection type.
		/// </summary>
		public CellularConnectionType ConnectionType{ get{ return (CellularConnectionType)( this.Data[14] ); } }

		/// <summary>
		/// Received Signal Strength.
		/// </summary>
		public short Rssi{ get{ return (short)( this.Data[15] - 256 ); } }

		/// <summary>
		/// Cellular network operator.
		/// </summary>
		public string OperatorName{ get{ return Encoding.ASCII.GetString( this.Data, 16, 20 ).Trim( '\0' ); } }

		/// <summary>
		/// The cellular module state.
		/// </summary>
		public CellularStatus Status{ get{ return (CellularStatus)( this.Data[36] ); } }

		/// <summary>
		/// The cellular module error.
		/// </summary>
		public CellularError Error{ get{ return (CellularError)( this.Data[37] ); } }

		/// <summary>
		/// The DataCall status.
		/// </summary>
		public CellularDataCallStatus DataCall{
			// Revision 0 blocks have no data-call byte, so Unknown is returned. Only the low
			// nibble is used.
			get{ return this.Revision <= 0 ? CellularDataCallStatus.Unknown : (CellularDataCallStatus)( this.Data[38] & 0x0F ); }
		}

		/// <summary>
		/// true if roaming (when out of the the cellular provider's coverage area). This parameter may be essential in commercial implementations regarding roaming charges and hence
		/// the connection is not permitted, otherwise false.
		/// </summary>
		public bool Roaming{
			// Revision 0 blocks lack the flags byte at 39, so every flag reads false.
			get{ return this.Revision <= 0 ? false : ( this.Data[39] & 0x01 ) == 0x01; }
		}

		/// <summary>
		/// true if a message is pending, otherwise false.
		/// </summary>
		public bool SmsPending{
			get{ return this.Revision <= 0 ? false : ( this.Data[39] & 0x02 ) == 0x02; }
		}

		/// <summary>
		/// true if packet data coverage, otherwise false.
		/// </summary>
		public bool PacketCoverage{
			get{ return this.Revision <= 0 ? false : ( this.Data[39] & 0x04 ) == 0x04; }
		}

		public override string ToString(){ return "SBF CellularStatus"; }
	}
}
