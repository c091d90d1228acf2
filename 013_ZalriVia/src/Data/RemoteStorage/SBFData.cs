/*
 * Stores one captured file tied to a machine and a user: file name, version and rover serial
 * number as text, the raw bytes, the time it was taken, and a reference to the User.
 */
using System;
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class SBFData
    {

        public long ID { get; set; }

        public string FileName { get; set; }

        public string VersionNumber { get; set; }

        public string SerialNumberRover { get; set; }

        public long MachineID { get; set; }

        public long UserID { get; set; }

        public byte[] PhysicalFile { get; set; }

        public DateTime TimeTaken { get; set; }

        public virtual User User { get; set; }
    }
}
