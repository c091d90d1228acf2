using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>
/// Generic PSS record struct. This is an internal struct detailing the general 
/// properties of the PSS record structures.
/// </summary>
internal readonly struct PSSRecord
{
    /// <summary>
    /// Backing field for <see cref="GetRecordType" />.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string recordType;

    /// <summary>
    /// Backing field for <see cref="GetDatum" />.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly byte[] datum;

    /// <summary>
    /// Initializes a new instance of the <see cref="PSSRecord"/> struct.
    /// </summary>
    /// <param name="reader">Binary stream reader.</param>
    internal PSSRecord(BinaryReader reader)
    {
        // The first 16 bytes of a binary record hold an 8-byte ASCII type followed by 8 bytes of
        // data.
        datum = reader.ReadBytes(16);
        recordType = Encoding.ASCII.GetString(datum, 0, 8);
        // Keeps only bytes 8 to 15 as the datum. GetRange throws if the stream ended before 16
        // bytes were read.
        datum = new System.Collections.Generic.List<byte>(datum).GetRange(8, 8).ToArray();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PSSRecord"/> struct.
    /// </summary>
    /// <param name="streamReader">ASCII stream reader.</param>
    internal PSSRecord(TextReader streamReader)
    {
        var line = streamReader.ReadLine();
        // At end of stream the line is null, so the type stays null and the datum is empty. A line
        // shorter than 8 characters makes Substring throw.
        recordType = line?.Substring(0, 8);
        // In text form, the rest of the line after the 8-character type becomes the datum, trimmed
        // and stored as ASCII bytes.
        datum = Encoding.ASCII.GetBytes(line?.Substring(8, line.Length - 8).Trim() ?? string.Empty);
    }

    /// <summary>
    /// Gets the <c>PSS</c> record type identifier.
    /// </summary>
    internal string GetRecordType() => recordType;

    /// <summary>
    /// Gets the <c>PSS</c> binary data, specific to the record type.
    /// </summary>
    internal byte[] GetDatum() => datum;
}
