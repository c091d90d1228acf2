/*
 * Holds one correction log file as raw bytes, with a coordinator ID and the time it was taken.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    
    public class CorrectionLog
    {
        public long CoordinatorID { get; set; }
        public byte[] PhysicalFile { get; set; }
    
        public System.DateTime TimeTaken { get; set; }
    }
}
