using System;
using System.Text;

namespace ZalriVia.GnssPositioning.Sbf{
	/// <summary>
	/// Comment in SBF log.
	/// </summary>
	public sealed class SbfComment : SbfBlockBase, ISbfBlock{
		internal SbfComment(byte[] data)
			: base(data, SbfBlock.Comment){
		}

		/// <summary>
		/// The comment.
		/// </summary>
		public string Comment{ get{ var length = Math.Min( BitConverter.ToUInt16( this.Data, 14 ), Math.Max( this.Data.Length - 16, 0 ) ); return Encoding.ASCII.GetString( this.Data, 16, length ); } }

		/// <summary>
		/// true if the information in this block is valid, otherwise false.
		/// </summary>
		public override bool Valid{ get{ return this.Comment.Length > 0; } }

		public override string ToString(){ return "SBF Comment"; }
	}
}
