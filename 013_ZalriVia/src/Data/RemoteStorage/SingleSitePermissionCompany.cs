/*
 * Records what one company may do on one site, as separate flags for deleting files, uploading
 * plan files and uploading documentation, with the site and company given both as IDs and as three
 * Site and three Company references.
 */
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class SingleSitePermissionCompany
    {
        public long SiteID { get; set; }

        public long CompanyIDSiteManagemnt { get; set; }

        public bool DeleteFileAccess { get; set; }

        public bool UploadPlanFiles { get; set; }

        public bool UploadDocumentation { get; set; }

        public virtual ZalriVia.Business.Entities.Company Company { get; set; }

        public virtual ZalriVia.Business.Entities.Company Company1 { get; set; }

        public virtual ZalriVia.Business.Entities.Company Company2 { get; set; }

        public virtual Site Site { get; set; }

        public virtual Site Site1 { get; set; }

        public virtual Site Site2 { get; set; }
    }
}
