/*
 * Records a site key and the time a documentation sync was forced for it.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class ForecDocumentationSync
    {
        public long SiteID { get; set; }
        public System.DateTime TimeForced { get; set; }
    
        public virtual Site Site { get; set; }
    }
}
