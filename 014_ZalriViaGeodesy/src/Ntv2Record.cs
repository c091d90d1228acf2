namespace ZalriVia.Geodesy
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// One header record of an NTv2 grid-shift file: an 8-character keyword and its value. In the
    /// binary file a record is 16 bytes, the keyword then 8 value bytes; in the text file it is one
    /// line, the keyword in its first 8 characters and the value after it.
    /// </summary>
    internal readonly struct Ntv2Record
    {
        private readonly string key;
        private readonly byte[] value;

        /// <summary>
        /// Reads one 16-byte record.
        /// </summary>
        /// <exception cref="EndOfStreamException">The file ends inside the record.</exception>
        internal Ntv2Record(BinaryReader reader)
        {
            var bytes = reader.ReadBytes(16);
            if (bytes.Length < 16)
            {
                throw new EndOfStreamException();
            }

            this.key = Encoding.ASCII.GetString(bytes, 0, 8);
            this.value = new byte[8];
            System.Array.Copy(bytes, 8, this.value, 0, 8);
        }

        /// <summary>
        /// Reads one record line; the value is the text after the keyword, without surrounding blanks.
        /// </summary>
        /// <exception cref="EndOfStreamException">The file has no more lines.</exception>
        internal Ntv2Record(TextReader reader)
        {
            var line = reader.ReadLine() ?? throw new EndOfStreamException();
            line = line.PadRight(8);
            this.key = line.Substring(0, 8);
            this.value = Encoding.ASCII.GetBytes(line.Substring(8).Trim());
        }

        /// <summary>
        /// The 8-character keyword, blanks included.
        /// </summary>
        internal string Key() => this.key;

        /// <summary>
        /// The value bytes: 8 bytes in the binary file, the ASCII text of the value in the text file.
        /// </summary>
        internal byte[] Value() => this.value;
    }
}
