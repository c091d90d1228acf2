/*
 * Describes a file with its name, upload time, uploader, content bytes and an IsNew flag.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class FileInfoClass
    {
        public bool IsNew { get; set; }
        public long ID { get; set; }
        public string FileName { get; set; }
        public DateTime TimeUpLoaded { get; set; }    
        public long UserIDOfUploader { get; set; }
        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        public byte[] ByteArray { get; set; } = new byte[] { };
    }
}
