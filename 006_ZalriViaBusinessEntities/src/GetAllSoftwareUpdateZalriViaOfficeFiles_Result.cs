/*
 * Same property names and types as GetAllSoftwareUpdateMachineControlFiles_Result, written with
 * short System type names through the using directive; the two classes are still distinct types.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllSoftwareUpdateZalriViaOfficeFiles_Result
    {
        public String Name { get; set; }
        public String LocalPathWithFileName { get; set; }
        public String VersionNumber { get; set; }
        public DateTime TimeUploaded { get; set; }
        public Boolean MainFile { get; set; }
        public String VersionNumberMainFile { get; set; }
        public GetAllSoftwareUpdateZalriViaOfficeFiles_Result() { }
    }
}
