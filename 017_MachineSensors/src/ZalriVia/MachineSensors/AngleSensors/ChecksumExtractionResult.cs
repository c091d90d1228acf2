namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// The result of a checksum extraction operation.
    /// </summary>
    public class ChecksumExtractionResult
    {
        /// <summary>
        /// Gets or sets checksum payload.
        /// </summary>
        public byte[] ChecksumPayload { get; set; }

        /// <summary>
        /// Gets or sets checksum as dword value.
        /// </summary>
        public uint ChecksumAsWord { get; set; }
    }
}
