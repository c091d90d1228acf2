/*
 * Holds text information from a coordinator, identified by serial number, with the time it was
 * taken.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    
    public class DebugLogsHarvester
    {
        public long CoordinatorSerial { get; set; }
        public string TextInfo { get; set; }
        public System.DateTime TimeTaken { get; set; }
    }
}
