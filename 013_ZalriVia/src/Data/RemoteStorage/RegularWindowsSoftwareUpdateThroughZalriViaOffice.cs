/*
 * Stores one uploaded update package: its ID, version number text, the file's raw bytes and when
 * it was uploaded.
 */
using System;

namespace ZalriVia.Data.RemoteStorage
{
    public class RegularWindowsSoftwareUpdateThroughZalriViaOffice
    {
        public long ID { get; set; }

        public string VersionNumber { get; set; }

        public byte[] PhysicalFile { get; set; }

        public DateTime TimeUploaded { get; set; }
    }
}
