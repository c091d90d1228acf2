/*
 * Holds a version string, upload time, file name and the file bytes in Physicalfile, which stays
 * null until assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetZalriViaOfficeUpdateMSI_Result
    {
        public String VersionNumberRemoteDatabaseExe { get; set; }
        public DateTime TimeUploaded { get; set; }
        public String FileName { get; set; }
        public Byte[] Physicalfile { get; set; }
        public GetZalriViaOfficeUpdateMSI_Result() { }
    }
}
