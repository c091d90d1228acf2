/*
 * Holds one debug text entry with its record ID, coordinator serial number and the time it was
 * taken.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class DebugLogsHarvester2
    {
        public long ID { get; set; }
        public long CoordinatorSerial { get; set; }
        public string TextInfo { get; set; }
        public System.DateTime TimeTaken { get; set; }
    }
}
