/*
 * One rule row: the receiving user, whether to send by email and by DPOffice, WhenToSend as a
 * byte, and an optional WarnIfFailed flag.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAccuracyReportRules_Result
    {
        public bool SendByEmail { get; set; }
        public bool SendByDPOffice { get; set; }
        public long UserID { get; set; }
        public string UserName { get; set; }
        public byte WhenToSend { get; set; }
        public Nullable<bool> WarnIfFailed { get; set; }
    }
}
