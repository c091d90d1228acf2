/*
 * Holds a feature posted by a user, with its subject, body, author ID and time, plus its
 * attachments in a set that the constructor creates empty.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Collections.Generic;
    
    public  class DealerFeature
    {

        public DealerFeature()
        {
            this.DealerFeaturesAttachments = new HashSet<DealerFeaturesAttachment>();
        }
    
        public long Id { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public long UserIdFeaturesMaker { get; set; }
        public System.DateTime TimeMade { get; set; }
    
        public virtual User User { get; set; }
        public virtual ICollection<DealerFeaturesAttachment> DealerFeaturesAttachments { get; set; }
    }
}
