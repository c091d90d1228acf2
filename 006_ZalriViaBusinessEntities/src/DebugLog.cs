/*
 * Holds one uploaded debug log file as raw bytes, with its file name, machine ID and upload time.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    
    public class DebugLog
    {
        public int MachineID { get; set; }
        public DateTime TimeUploaded { get; set; }
        public string FileName { get; set; }
        public byte[] Physicalfile { get; set; }
    }
}
