/*
 * Maps one part number string to a HardwareSetup and a Company, keeping both the numeric IDs and
 * the referenced objects.
 */
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class PartNumbersHardware
    {
        public long HardwareSetupID { get; set; }

        public long CompanyID { get; set; }

        public string PartNumber { get; set; }

        public virtual Company Company { get; set; }

        public virtual HardwareSetup HardwareSetup { get; set; }
    }
}
