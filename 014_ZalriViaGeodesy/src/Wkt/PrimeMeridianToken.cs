using System.Globalization;
using System.Linq;

namespace ZalriVia.Geodesy.Wkt
{
    /// <summary>
    /// A prime meridian token, containing the value by which this prime meridian is offset from 
    /// the international reference meridian, name, and optionally identifiers.
    /// </summary>
    public sealed class PrimeMeridianToken : TokenBase
    {
        /// <summary>
        /// Only a PRIMEM vector is accepted; any other element name throws.
        /// </summary>
        internal PrimeMeridianToken(WktElement y) : base(y)
        {
            if (y.Keyword() != WktConsts.PrimeMeridian)
            {
                throw new TokenNotFoundException(WktConsts.PrimeMeridian);
            }
        }

        /// <summary>
        /// Gets the value by which this prime meridian is offset from the international reference 
        /// meridian, or <see cref="double.NaN"/> if this information is not available.
        /// </summary>
        public double InternationalReferenceMeridianLongitude
        {
            get
            {
                double ret;
                // The offset is the second argument, parsed with the invariant culture. It is NaN
                // when absent or unparseable, so callers must test for NaN rather than assume
                // zero.
                return (this.GetNode().Arguments().Length > 1 && double.TryParse(this.GetNode().Arguments()[1],
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture, out ret))
                    ? ret
                    : double.NaN;
            }
        }
    }
}
