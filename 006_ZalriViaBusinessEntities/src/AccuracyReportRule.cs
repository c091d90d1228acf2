/*
 * Holds one accuracy-report delivery rule for a site and a user: the delivery channels, when to
 * send, whether to warn on failure, and references to the related Site and User.
 */
namespace ZalriVia.Business.Entities
{
    public class AccuracyReportRule
    {
        public long SiteID { get; set; }
        public long UserID { get; set; }
        public bool SendByEmail { get; set; }
        public bool SendByDPOffice { get; set; }
        public byte WhenToSend { get; set; }
        public bool? WarnIfFailed { get; set; }
    
        public virtual Site Site { get; set; }
        public virtual User User { get; set; }

        public WhenToSendReportEnum WhenToSendReport { get; set; }
        public bool SendByZalriViaOffice { get; set; }
        public long UserIDToReceive { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Values start at 1, so a WhenToSendReport left at its default of zero matches no named
        /// member.
        /// </summary>
        public enum WhenToSendReportEnum
        {
            Daily = 1,
            Weekly = 2,
            Never = 3
        }
    }
}
