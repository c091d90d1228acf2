/*
 * Carries the settings for delivering an accuracy report: when to send it, whether to warn on
 * failure, the delivery channels, and the recipient user and site. Every property wraps its field
 * directly, with no validation.
 */
namespace ClassDefinitions
{
    public class AccuracyReportRules
    {
        WhenToSendReportEnum whenToSendReport;
        bool warnIfFailed;
        bool sendByEmail;
        bool sendByZalriViaOffice;
        long userIDToReceive;
        long siteID;
        string userName;

        public bool WarnIfFailed
        {
            get { return warnIfFailed; }
            set { warnIfFailed = value; }
        }
        
        public WhenToSendReportEnum WhenToSendReport
        {
            get { return whenToSendReport; }
            set { whenToSendReport = value; }
        }

        public bool SendByEmail
        {
            get { return sendByEmail; }
            set { sendByEmail = value; }
        }

        public bool SendByZalriViaOffice
        {
            get { return sendByZalriViaOffice; }
            set { sendByZalriViaOffice = value; }
        }


        public long UserIDToReceive
        {
            get { return userIDToReceive; }
            set { userIDToReceive = value; }
        }
        public long SiteID
        {
            get { return siteID; }
            set { siteID = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Members start at 1, so a fresh instance whose schedule was never set holds 0, which
        /// names none of them. Code that switches on this enum must allow for that value.
        /// </summary>
        public enum WhenToSendReportEnum : int 
        {
            Daily = 1,
            Weekly = 2,
            Never = 3,
        }
    }
}
