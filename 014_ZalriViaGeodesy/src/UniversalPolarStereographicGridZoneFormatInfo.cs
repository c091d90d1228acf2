/*
 * Formats a GeographicPoint as a one-letter polar zone through .NET composite formatting:
 * GetFormat hands back this instance as the ICustomFormatter, and Format then receives it again as
 * the provider. Format only acts when that provider is this same instance, and a null argument or
 * provider throws.
 */
namespace ZalriVia.Geodesy
{
    using System;

    /// <summary>
    /// Provides the format information for a Universal Polar Stereographic (UPS) grid zone.
    /// </summary>
    public sealed class UniversalPolarStereographicGridZoneFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <inheritdoc />
        public string Format(string? format, object? arg, IFormatProvider? formatProvider)
        {
            GeographicPoint point;
            string result;

            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (formatProvider == null)
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            // No Equals override is declared, so this is a reference check; any other provider,
            // even another instance of this class, gets null.
            if (!this.Equals(formatProvider))
            {
                result = null;
            }
            else
            {
                // The format string is never read; only the two hemisphere flags pick the letter,
                // and no latitude range is checked.
                point = arg as GeographicPoint;

                // Arguments that are not points fall back to their own ToString text.
                if (point == null)
                {
                    result = arg.ToString();
                }
                else
                {
                    string os_lambda_value;

                    // Gives one letter from the hemisphere pair: north-east is Z, north-west is
                    // Y, south-east is B and south-west is A.
                    os_lambda_value = point.IsNorthernHemisphere ? point.IsEasternHemisphere ? "Z" : "Y" : point.IsEasternHemisphere ? "B" : "A";
                    result = os_lambda_value;
                }
            }

            return result;
        }

        /// <inheritdoc />
        public object GetFormat(Type formatType)
        {
            object? os_statement_value;

            if (formatType == null)
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            UniversalPolarStereographicGridZoneFormatInfo? formatInfo;
            os_statement_value = formatInfo = formatType == typeof(ICustomFormatter) ? this : null;
            return os_statement_value;
        }
    }
}
