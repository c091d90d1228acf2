using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Reports on NTRIP clients connected to the receiver.
	/// </summary>
	public sealed class SbfNtripClientStatus : SbfBlockBase, ISbfBlock{
		internal SbfNtripClientStatus(byte[] data)
			: base(data, SbfBlock.NtripClientStatus){
		}

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.Data[14] > 0; } }

		/// <summary>
		/// NTRIP clients connections.
		/// </summary>
		[NotNull]
		public ICollection<NtripClientConnection> NtripClientConnections{
			get{
				var numberOfConnections = this.Data[14];
				var sizeOfConnectionState = this.Data[15];
				// Connection states start at offset 16. The count is capped at (length - 16) /
				// size so whole entries fit.
				var count = sizeOfConnectionState == 0 ? numberOfConnections : Math.Min( numberOfConnections, Math.Max( this.Data.Length - 16, 0 ) / sizeOfConnectionState );
				var connections = new NtripClientConnection[count];
				for( var i = 0; i < count; i++ ){
					var start = 16 + i * sizeOfConnectionState;
					var connectionData = new byte[sizeOfConnectionState];
					Array.Copy( this.Data, start, connectionData, 0, sizeOfConnectionState );
					connections[i] = new NtripClientConnection( connectionData );
				}
				return connections;
			}
		}

		public override string ToString(){ return "SBF NtripClientStatus"; }
	}
}
