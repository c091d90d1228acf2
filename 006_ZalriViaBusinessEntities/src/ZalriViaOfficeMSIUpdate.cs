/*
 * One uploaded update file with its version number, upload time, file name and bytes.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class ZalriViaOfficeMSIUpdate
    {
        public string VersionNumberRemoteDatabaseExe { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public string FileName { get; set; }
        public byte[] Physicalfile { get; set; }
    }
}
