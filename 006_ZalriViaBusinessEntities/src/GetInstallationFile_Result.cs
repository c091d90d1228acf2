/*
 * Pairs a file name including its ending with the file bytes.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetInstallationFile_Result
    {
        public String FileNameWithFileEnding { get; set; }
        public Byte[] PhysicalFile { get; set; }
        public GetInstallationFile_Result() { }
    }
}
