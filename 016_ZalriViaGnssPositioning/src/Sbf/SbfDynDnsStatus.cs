using System;

using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Reports on the DynDNS client in the receiver.
	/// </summary>
	public sealed class SbfDynDnsStatus : SbfBlockBase, ISbfBlock{
		internal SbfDynDnsStatus(byte[] data)
			: base(data, SbfBlock.DynDnsStatus){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return true; } }

		/// <summary>
		/// DynDNS client status.
		/// </summary>
		public DynDnsStatus Status{ get{ return (DynDnsStatus)( this.Data[14] ); } }

		/// <summary>
		/// DynDNS client error.
		/// </summary>
		public DynDnsError Error{ get{ return (DynDnsError)( this.Data[15] ); } }

		/// <summary>
		/// Receiver's IP address.
		/// </summary>
		public string IPAddress{ get{ return this.Revision <= 0 ? String.Empty : SbfParser.IPAddress( this.Data, 16 ); } }

		public override string ToString(){ return "SBF DynDNSStatus"; }
	}
}
