/*
 * Holds 64-bit ID and CoordinatorSerial, a TextInfo string and TimeTaken, which reads
 * DateTime.MinValue until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDebugLogsHarvester_Result
    {
        public System.Int64 ID { get; set; }
        public System.Int64 CoordinatorSerial { get; set; }
        public System.String TextInfo { get; set; }
        public System.DateTime TimeTaken { get; set; }
        public GetDebugLogsHarvester_Result() { }
    }
}
