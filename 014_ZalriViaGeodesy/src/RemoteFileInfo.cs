using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents a remote file.
    /// </summary>
    public readonly struct RemoteFileInfo : IEquatable<RemoteFileInfo>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly long length;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DateTime lastWriteTime;

        /// <summary>
        /// Only code in this assembly can create an instance; callers outside it receive values
        /// they cannot construct. No argument is checked, so a null file name is stored as given.
        /// </summary>
        internal RemoteFileInfo(string fileName, long length, DateTime lastWriteTime)
        {
            this.fileName = fileName;
            this.length = length;
            this.lastWriteTime = lastWriteTime;
        }

        /// <summary>
        /// Gets the full path of the file.
        /// </summary>
        /// <value>The absolute file path.</value>
        public string FileName
        {
            get
            {
                // A read-only reference to this avoids copying the struct just to read one field.
                ref readonly RemoteFileInfo self = ref this;
                return self.fileName;
            }
        }

        /// <summary>
        /// Gets the file size in bytes.
        /// </summary>
        /// <value>The size of the file in bytes.</value>
        public long Length
        {
            get
            {
                ref readonly RemoteFileInfo self = ref this;
                return self.length;
            }
        }

        /// <summary>
        /// Gets the last modification time of the file.
        /// </summary>
        /// <value>The date and time of the last file modification.</value>
        public DateTime LastWriteTime
        {
            get
            {
                ref readonly RemoteFileInfo self = ref this;
                return self.lastWriteTime;
            }
        }

        public static bool operator ==(RemoteFileInfo left, RemoteFileInfo right) => left.Equals(right);

        public static bool operator !=(RemoteFileInfo left, RemoteFileInfo right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is RemoteFileInfo other && Equals(other);

        /// <summary>
        /// The path comparison is ordinal, so names that differ only in case or culture rules are
        /// unequal. The time comparison uses ticks alone, so two times with the same ticks but
        /// different Kind are equal.
        /// </summary>
        public bool Equals(RemoteFileInfo other) =>
            string.Equals(FileName, other.FileName, StringComparison.Ordinal) &&
            Length.Equals(other.Length) &&
            LastWriteTime.Equals(other.LastWriteTime);

        /// <summary>
        /// XOR of the three field hashes keeps the hash in step with Equals, since every field
        /// compared there feeds in.
        /// </summary>
        public override int GetHashCode() => (FileName?.GetHashCode() ?? 0) ^ Length.GetHashCode() ^ LastWriteTime.GetHashCode();
    }
}
