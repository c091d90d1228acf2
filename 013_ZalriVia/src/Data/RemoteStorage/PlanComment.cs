/*
 * Holds one comment on a Plan: subject and body text, the PlanID and a reference to that plan.
 */
namespace ZalriVia.Data.RemoteStorage
{
    public class PlanComment
    {
        public long PlanID { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public virtual Plan Plan { get; set; }
    }
}
