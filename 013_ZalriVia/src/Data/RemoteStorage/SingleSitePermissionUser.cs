/*
 * Records what one user may do on one site, as separate flags for deleting files, uploading plan
 * files and uploading documentation, with the site and user given both as IDs and as three Site
 * and three User references.
 */
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class SingleSitePermissionUser
    {
        public long SiteID { get; set; }

        public long UserIDSiteManagemnt { get; set; }

        public bool DeleteFileAccess { get; set; }

        public bool UploadPlanFiles { get; set; }

        public bool UploadDocumentation { get; set; }

        public virtual Site Site { get; set; }

        public virtual Site Site1 { get; set; }

        public virtual Site Site2 { get; set; }

        public virtual User User { get; set; }

        public virtual User User1 { get; set; }

        public virtual User User2 { get; set; }
    }
}
