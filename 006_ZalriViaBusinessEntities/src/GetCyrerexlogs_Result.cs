/*
 * Couples MachineID, HardwareID and upload time with the file bytes; PhysicalFile stays null until
 * assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCyrerexlogs_Result
    {
        public Int64 MachineID { get; set; }
        public DateTime TimeUploaded { get; set; }
        public Int64 HardwareID { get; set; }
        public Byte[] PhysicalFile { get; set; }
        public GetCyrerexlogs_Result() { }
    }
}
