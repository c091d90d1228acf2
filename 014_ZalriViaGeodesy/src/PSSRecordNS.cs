using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Generic PSS NorthStar record struct. This is an internal struct detailing the general 
/// properties of the PSS NorthStar record structures.
/// </summary>
internal readonly struct PSSRecordNS
{
    /// <summary>
    /// Backing field for <see cref="GetNorthings" />.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly float northings;

    /// <summary>
    /// Backing field for <see cref="GetEastings" />.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly float eastings;

    /// <summary>
    /// Initializes a new instance of the <see cref="PSSRecordNS"/> struct.
    /// </summary>
    /// <param name="reader">Binary stream reader.</param>
    internal PSSRecordNS(BinaryReader reader)
    {
        // Only the first 8 of the 16 bytes are decoded, but all 16 are consumed so the reader
        // stays aligned to the next record.
        var bytes = reader.ReadBytes(16);
        northings = BitConverter.ToSingle(bytes, 0);
        eastings = BitConverter.ToSingle(bytes, 4);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PSSRecordNS"/> struct. Initializes from
    /// a plain-text file.
    /// </summary>
    /// <param name="streamReader">ASCII stream reader.</param>
    internal PSSRecordNS(TextReader streamReader)
    {
        var parts = streamReader.ReadLine()?.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // One to three space-separated fields means the first field is a fixed-width run. Its
        // first 10 characters are the northings and the rest are the eastings, so
        // "0000123.45-000067.8" gives 123.45 and -67.8.
        if (parts != null && parts.Length > 0 && parts.Length < 4)
        {
            if (parts[0].Length >= 10)
            {
                var northingsText = parts[0].Substring(0, 10);
                var eastingsText = parts[0].Substring(10);
                try
                {
                    // Invariant culture keeps '.' as the decimal separator whatever the machine's
                    // locale.
                    northings = float.Parse(northingsText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    eastings = float.Parse(eastingsText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    northings = float.NaN;
                    eastings = float.NaN;
                }
            }
            else
            {
                northings = float.NaN;
                eastings = float.NaN;
            }
        }
        else
        {
            // Otherwise, with at least four fields, the first two are read as northings and
            // eastings.
            if (parts != null && parts.Length > 1)
            {
                try
                {
                    northings = float.Parse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    eastings = float.Parse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    northings = float.NaN;
                    eastings = float.NaN;
                }
            }
            else
            {
                // A missing line or a single short field gives NaN for both values instead of
                // throwing.
                northings = float.NaN;
                eastings = float.NaN;
            }
        }
    }

    /// <summary>
    /// Gets the NorthStar northings value.
    /// </summary>
    internal float GetNorthings() => northings;

    /// <summary>
    /// Gets the NorthStar eastings value.
    /// </summary>
    internal float GetEastings() => eastings;
}
