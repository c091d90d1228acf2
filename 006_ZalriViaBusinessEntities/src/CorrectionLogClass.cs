/*
 * Carries a correction log file's bytes with its time, coordinator serial number, and the owning
 * company's ID and name.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class CorrectionLogClass
    {
        public DateTime TimeTaken { get; set; }
        public long CoordinatorSerial { get; set; }
        public long CompanyID { get; set; }
        public Byte[] PhysicalFile { get; set; }
        public string CompanyName { get; set; }
    }
}
