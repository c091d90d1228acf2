/*
 * One hardware row: unique ID, setup key, serial number, a short StatusEnum value, NameLanguage
 * and a short type.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllHardware_Result
    {
        public long Id { get; set; }
        public string UniqueID { get; set; }
        public long HardwareSetupID { get; set; }
        public string SerialNumber { get; set; }
        public short StatusEnum { get; set; }
        public string NameLanguage { get; set; }
        public short Type { get; set; }
    }
}
