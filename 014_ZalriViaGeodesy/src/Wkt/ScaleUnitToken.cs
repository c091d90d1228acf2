using System.Collections.Generic;
using System.Globalization;

namespace ZalriVia.Geodesy.Wkt
{
    /// <summary>
    /// "Scale unit" token, containing conversion factor between the unit of measure and the base unit
    /// for scale, name, and optionally unit of measure.
    /// </summary>
    public sealed class ScaleUnitToken : TokenBase, IUnitToken
    {
        internal ScaleUnitToken(WktElement y) : base(y)
        {
            // A generic UNIT is accepted as well as SCALEUNIT. This lets the same token serve both
            // element forms.
            switch (y.Keyword())
            {
                case WktConsts.ScaleUnit:
                case WktConsts.Unit: break;
                default: throw new TokenNotFoundException(WktConsts.ScaleUnit);
            }
        }

        /// <summary>
        /// Gets the conversion factor between the measuring unit and the base unit
        /// </summary>
        public double ConversionFactor
        {
            get
            {
                double ret;
                // The conversion factor is the second argument, parsed with the invariant culture.
                // A missing or unparseable factor gives NaN.
                return (this.GetNode().Arguments().Length > 1 && double.TryParse(this.GetNode().Arguments()[1],
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture, out ret))
                    ? ret
                    : double.NaN;
            }
        }

        /// <summary>
        /// Gets the identifiers that identify this unit
        /// </summary>
        public override ICollection<IdentifierToken> Identifiers =>
            WktParser.ParseIdentifiers(this.GetNode(), 2);
    }
}
