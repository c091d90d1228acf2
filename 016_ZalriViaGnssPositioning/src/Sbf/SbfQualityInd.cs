namespace ZalriVia.GnssPositioning.Sbf
{
	using System.Collections.Generic;

	/// <summary>The base SBF block definition for QualityInd (Quality Indicators) applicable to all GNSS products.</summary>
	public sealed class SbfQualityInd : SbfBlockBase, ISbfBlock
	{
	    internal SbfQualityInd(byte[] data) : base(data, SbfBlock.QualityInd) { }

	    /// <summary>Get a value indicating whether the SBF block has recognised valid quality indicator data off the GNSS receiver.</summary>
		public override bool Valid => Indicators.Count > 0;

	    /// <summary>
	    /// Get all quality indicators, such as remaining memory in MB, etc.
	    /// </summary>
	    public IDictionary<QualityIndicator, byte> Indicators
	    {
            get
            {
                // Data[14] gives the indicator count; each entry is two bytes, an id followed by
                // its value, starting at offset 16.
                var nr = Data[14];
                const ushort baseOffset = 16;
                var dict = new Dictionary<QualityIndicator, byte>();

                for (var i = 0; i < nr; i++)
                {
                    var id = Data[baseOffset + i * 2];
                    var value = Data[baseOffset + (i * 2) + 1];

                    // Dictionary.Add throws if the same id appears twice in one block.
                    dict.Add((QualityIndicator)id, value);
                }

                return dict;
            }
        }

        /// <summary>Get the string representation of the SBF block.</summary>
		public override string ToString()
		{
			return "SBF QualityInd";
		}
	}
}
