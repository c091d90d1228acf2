/*
 * MainFile is a non-nullable bool that reads false when unset, and VersionNumber and
 * VersionNumberMainFile are independent strings with no link enforced between them.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllSoftwareUpdateMachineControlFiles_Result
    {
        public System.String Name { get; set; }
        public System.String LocalPathWithFileName { get; set; }
        public System.String VersionNumber { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public System.Boolean MainFile { get; set; }
        public System.String VersionNumberMainFile { get; set; }
        public GetAllSoftwareUpdateMachineControlFiles_Result() { }
    }
}
