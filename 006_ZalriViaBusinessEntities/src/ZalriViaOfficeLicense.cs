/*
 * The license of one hardware item: a byte license type, its start time and, optionally, the user
 * who changed it.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class ZalriViaOfficeLicense
    {
        public long HardwareID { get; set; }
        public byte LicenseType { get; set; }
        public System.DateTime TimeStarted { get; set; }
        public Nullable<long> ChangedByUser { get; set; }
    
        public virtual Hardware Hardware { get; set; }
        public virtual User User { get; set; }
    }
}
