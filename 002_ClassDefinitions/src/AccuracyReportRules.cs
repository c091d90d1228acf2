/*
 * Stores one site's rules for sending an accuracy report: how often, whether to warn on failure,
 * which channels to use, and the receiving user by ID and by name. The values are kept exactly as
 * set, with nothing here checking that they fit together.
 */
namespace ClassDefinitions
{
    public class AccuracyReportRules
    {
        /// <summary>
        /// This field starts at 0, which matches no member of WhenToSendReportEnum, so it holds
        /// none of Daily, Weekly or Never until the setter runs.
        /// </summary>
        WhenToSendReportEnum whenToSendReport;
        bool warnIfFailed;
        bool sendByEmail;
        bool sendByZalriViaOffice;
        long userIDToReceive;
        long siteID;
        string userName;

        /// <summary>
        /// The members are numbered from 1, so the enum's default value of 0 has no name.
        /// </summary>
        public enum WhenToSendReportEnum
        {
            Daily = 1,
            Weekly = 2,
            Never = 3
        }

        public AccuracyReportRules()
        {
        }

        public bool WarnIfFailed
        {
            get { return this.warnIfFailed; }
            set { this.warnIfFailed = value; }
        }
        public WhenToSendReportEnum WhenToSendReport
        {
            get { return this.whenToSendReport; }
            set { this.whenToSendReport = value; }
        }

        public bool SendByEmail
        {
            get { return this.sendByEmail; }
            set { this.sendByEmail = value; }
        }

        public bool SendByZalriViaOffice
        {
            get { return this.sendByZalriViaOffice; }
            set { this.sendByZalriViaOffice = value; }
        }

        public long UserIDToReceive
        {
            get { return this.userIDToReceive; }
            set { this.userIDToReceive = value; }
        }

        public long SiteID
        {
            get { return this.siteID; }
            set { this.siteID = value; }
        }

        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }
    }
}
