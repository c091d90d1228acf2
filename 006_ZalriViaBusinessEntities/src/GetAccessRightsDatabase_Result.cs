/*
 * One row of access-right flags, each a separate bool: administration of sites, users, companies
 * and updates, uploading plans and documentation, and reading files.
 */
namespace ZalriVia.Business.Entities
{
    public partial class GetAccessRightsDatabase_Result
    {
        public bool SitesAdministration { get; set; }
        public bool UploadPlanFiles { get; set; }
        public bool UserAdministration { get; set; }
        public bool CompanyAdministration { get; set; }
        public bool UpdatesAdministration { get; set; }
        public bool UploadDocumentation { get; set; }
        public bool ReadFiles { get; set; }
    }
}
