/*
 * Pairs a local path that includes the file name with the file bytes, both null until assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetLocalPathAndBytesSoftwareUpdateMachineControlFiles_Result
    {
        public System.String LocalPathWithFileName { get; set; }
        public System.Byte[] PhysicalFile { get; set; }
        public GetLocalPathAndBytesSoftwareUpdateMachineControlFiles_Result() { }
    }
}
