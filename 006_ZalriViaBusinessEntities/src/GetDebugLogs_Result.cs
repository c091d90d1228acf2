/*
 * MachineID is an Int32 here, unlike the Int64 MachineID in GetCyrerexlogs_Result, so values above
 * 2147483647 do not fit.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDebugLogs_Result
    {
        public System.Int32 MachineID { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public System.String FileName { get; set; }
        public System.Byte[] Physicalfile { get; set; }
        public GetDebugLogs_Result() { }
    }
}
