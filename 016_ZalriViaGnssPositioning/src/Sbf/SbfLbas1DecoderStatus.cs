namespace ZalriVia.GnssPositioning.Sbf
{
	/// <summary>Status of the LBAS1 L-band decoder.</summary>
	public sealed class SbfLbas1DecoderStatus : SbfBlockBase, ISbfBlock
	{
		internal SbfLbas1DecoderStatus(byte[] data) : base(data, SbfBlock.Lbas1DecoderStatus) { }

		public override bool Valid => true;

		/// <summary>Get the string representation of the SBF block.</summary>
		public override string ToString()
		{
			return "SBF Lbas1DecoderStatus";
		}
	}
}
