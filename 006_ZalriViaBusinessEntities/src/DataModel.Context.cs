/*
 * Holds one set of access-rights flags, which CompanyAccessCompany and CompanyAccessUser point to
 * through AccessRightsTableID. It also holds the collections of grants and users linked to it,
 * each created empty by the constructor.
 */
namespace ZalriVia.Business.Entities
{
    using System.Collections.Generic;
    
    public class AccessRightsDataBase
    {

        public AccessRightsDataBase()
        {
            this.CompanyAccessCompanies = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessUsers = new HashSet<CompanyAccessUser>();
            this.CompanyAccessCompanies1 = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessCompanies2 = new HashSet<CompanyAccessCompany>();
            this.Users = new HashSet<User>();
            this.Users1 = new HashSet<User>();
            this.Users2 = new HashSet<User>();
        }
    
        /// <summary>
        /// Defaults to true, while every other flag defaults to false. C# names are case-sensitive,
        /// so this is a separate value from UploadDocumentation below.
        /// </summary>
        public bool UpLoadDocumentation { get; set; } = true;
        public long ID { get; set; }
        public bool SitesAdministration { get; set; }
        public bool UploadPlanFiles { get; set; }
        public bool UserAdministration { get; set; }
        public bool CompanyAdministration { get; set; }
        public bool UpdatesAdministration { get; set; }
        public bool UploadDocumentation { get; set; }
        public bool ReadFiles { get; set; }
    
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies { get; set; }
        public virtual ICollection<CompanyAccessUser> CompanyAccessUsers { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies1 { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies2 { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<User> Users1 { get; set; }
        public virtual ICollection<User> Users2 { get; set; }

        public bool ProgramUpdateAdministration { get; set; }

        /// <summary>
        /// Stores a separate value from UploadPlanFiles above, since the two names differ only in
        /// letter case.
        /// </summary>
        public bool UpLoadPlanFiles { get; set; }

        /// <summary>
        /// Stores a separate value from SitesAdministration above.
        /// </summary>
        public bool SiteAdministration { get; set; }
    }
}
