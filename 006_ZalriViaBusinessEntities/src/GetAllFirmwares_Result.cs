/*
 * One firmware row that carries HardwareModel alongside ID, version number, upload time and
 * importance.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllFirmwares_Result
    {
        public long ID { get; set; }
        public short HardwareModel { get; set; }
        public string VersionNumber { get; set; }
        public System.DateTime TimeUploaded { get; set; }
        public short Importance { get; set; }
    }
}
