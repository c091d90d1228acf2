/*
 * Holds a news post with its subject, body, author ID and time, its attachments, and a collection
 * of linked users. The constructor creates both collections as empty sets.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Collections.Generic;
    
    public  class DealerNew
    {

        public DealerNew()
        {
            this.DealerNewsAttachments = new HashSet<DealerNewsAttachment>();
            this.Users = new HashSet<User>();
        }
    
        public long Id { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public long UserIdNewsMaker { get; set; }
        public System.DateTime TimeMade { get; set; }
    
        public virtual User User { get; set; }
        public virtual ICollection<DealerNewsAttachment> DealerNewsAttachments { get; set; }
        public virtual ICollection<User> Users { get; set; }
    }
}
