/*
 * Same as GetDebugLogs_Result without the byte array, with MachineID as a 32-bit int.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDebugLogsWithoutBytes_Result
    {
        public int MachineID { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public string FileName { get; set; }
        public GetDebugLogsWithoutBytes_Result() { }
    }
}
