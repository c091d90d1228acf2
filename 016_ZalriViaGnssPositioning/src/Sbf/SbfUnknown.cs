namespace ZalriVia.GnssPositioning.Sbf
{
	/// <summary>Handles unknown SBF blocks</summary>
	public sealed class SbfUnknown : SbfBlockBase, ISbfBlock
	{
	    internal SbfUnknown(byte[] data) : base(data, SbfBlock.Unknown) { }

		/// <summary>
		/// Unknown blocks are never valid, so callers can drop them with the same check they use
		/// for known ones.
		/// </summary>
		public override bool Valid => false;

		/// <summary>Get the string representation of the SBF block.</summary>
		public override string ToString()
		{
			return "Unknown SBF";
		}
	}
}
