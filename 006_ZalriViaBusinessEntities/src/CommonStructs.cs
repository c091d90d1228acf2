/*
 * Groups plain data structs for kits, backups and debug-log entries. As structs they copy by
 * value, but a copied BackupStruct shares the same MachineNames list reference. DebugLogStruct
 * implements IComparable so that collections of log entries can be sorted by upload time.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Collections.Generic;

    public class CommonStructs
    {
	
        public struct KitStruct
        {
            public long CompanyID { get; set; }
            public long ID { get; set; }
            public string Comments { get; set; }
            public long CoordinatorSerialNumber { get; set; }
            public string CompanyName{ get; set; }
        }

        public struct BackupStruct
        {
            public long KitID { get; set; }
            public long CoordinatorSerialNumber { get; set; }
            public short NumberOfFiles { get; set; }
            public long CompanyID { get; set; }
            public long UserIDUploader { get; set; }
            public string UserNameUploader { get; set; }
            public bool OfficialBackup { get; set; }
            public string CompanyName { get; set; }
            public DateTime BackupTaken { get; set; }
            public long ID { get; set; }
            public List<string> MachineNames { get; set; }
        }

        public struct DebugLogStruct : IComparable
        {
            /// <summary>
            /// Compares the other entry's time with this one's, which reverses the usual order, so
            /// an ascending sort puts the newest upload first. Returns 1 for null, and an argument
            /// that is not a DebugLogStruct throws InvalidCastException on the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj == null) return 1;
                DebugLogStruct log2 = (DebugLogStruct)obj;
                return log2.TimeUpLoaded.ToLocalTime().CompareTo(TimeUpLoaded.ToLocalTime());
            }

            public long ID { get; set; }
            public int MachineID { get; set; }
            public DateTime TimeUpLoaded { get; set; }
            public string FileName { get; set; }
            public string Message { get; set; }
        }

    }
}
