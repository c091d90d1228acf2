/*
 * Represents a company record together with its related collections and references: accuracy
 * standards, other companies, access grants, kits, hardware, site permissions, sites, users,
 * setups, license payments, owner changes and part numbers. The constructor creates each
 * collection as an empty HashSet, so code can add to or enumerate them at once. Numbered names
 * such as Companies1, Companies11 or Users2 are each a separate property of the same type, holding
 * their own set.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Collections.Generic;
    using ZalriVia.Data.RemoteStorage;
    
    public  class Company
    {

        /// <summary>
        /// HashSet gives each collection set behaviour: adding an item that is already present by
        /// Equals has no effect.
        /// </summary>
        public Company()
        {
            this.BenchmarkAccuracies = new HashSet<BenchmarkAccuracy>();
            this.Companies1 = new HashSet<Company>();
            this.Companies11 = new HashSet<Company>();
            this.Companies12 = new HashSet<Company>();
            this.CompanyAccessCompanies = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessCompanies1 = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessUsers = new HashSet<CompanyAccessUser>();
            this.CompanyAccessCompanies2 = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessCompanies3 = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessCompanies4 = new HashSet<CompanyAccessCompany>();
            this.CompanyAccessCompanies5 = new HashSet<CompanyAccessCompany>();
            this.ZalriViaKits = new HashSet<ZalriViaKit>();
            this.Hardwares = new HashSet<Hardware>();
            this.SingleSitePermissionCompanies = new HashSet<SingleSitePermissionCompany>();
            this.SingleSitePermissionCompanies1 = new HashSet<SingleSitePermissionCompany>();
            this.SingleSitePermissionCompanies2 = new HashSet<SingleSitePermissionCompany>();
            this.Sites = new HashSet<Site>();
            this.Sites1 = new HashSet<Site>();
            this.Sites2 = new HashSet<Site>();
            this.Users = new HashSet<User>();
            this.Users1 = new HashSet<User>();
            this.Users2 = new HashSet<User>();
            this.DocumentationSetups = new HashSet<DocumentationSetup>();
            this.FolderSetups = new HashSet<FolderSetup>();
            this.HardwareSetups = new HashSet<HardwareSetup>();
            this.LicensePaymentHistories = new HashSet<LicensePaymentHistory>();
            this.OwnerChanges = new HashSet<OwnerChange>();
            this.PartNumbersHardwares = new HashSet<PartNumbersHardware>();
        }
    

        public long ID { get; set; }
        public string Name { get; set; }
        public string AddressLineOne { get; set; }
        public string AddressLineTwo { get; set; }
        public string AddressLineThree { get; set; }
        public string Country { get; set; }
        public string EMail { get; set; }
        public string PhoneNumber { get; set; }
        public string Homepage { get; set; }
        /// <summary>
        /// Nullable, so callers must decide how to treat a company whose deleted flag is null.
        /// </summary>
        public Nullable<bool> Deleted { get; set; }
        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime TimeCreated { get; set; }
        public long CreatedByCompanyID { get; set; }
        /// <summary>
        /// Kept as a raw short, whereas CompanyClass holds the same kind of value as a CompanyType.
        /// </summary>
        public short CompanyType { get; set; }
    
        public virtual ICollection<BenchmarkAccuracy> BenchmarkAccuracies { get; set; }
        public virtual ICollection<Company> Companies1 { get; set; }
        public virtual Company Company1 { get; set; }
        public virtual ICollection<Company> Companies11 { get; set; }
        public virtual Company Company2 { get; set; }
        public virtual ICollection<Company> Companies12 { get; set; }
        public virtual Company Company3 { get; set; }
        /// <summary>
        /// There are six CompanyAccessCompany collections here, and CompanyAccessCompany itself
        /// carries six Company references, Company through Company5.
        /// </summary>
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies1 { get; set; }
        public virtual ICollection<CompanyAccessUser> CompanyAccessUsers { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies2 { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies3 { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies4 { get; set; }
        public virtual ICollection<CompanyAccessCompany> CompanyAccessCompanies5 { get; set; }
        public virtual ICollection<ZalriViaKit> ZalriViaKits { get; set; }
        public virtual ICollection<Hardware> Hardwares { get; set; }
        /// <summary>
        /// Three permission collections of the same type, like the three Sites and three Users
        /// collections below. Each is its own set, and adding to one does not change the others.
        /// </summary>
        public virtual ICollection<SingleSitePermissionCompany> SingleSitePermissionCompanies { get; set; }
        public virtual ICollection<SingleSitePermissionCompany> SingleSitePermissionCompanies1 { get; set; }
        public virtual ICollection<SingleSitePermissionCompany> SingleSitePermissionCompanies2 { get; set; }
        public virtual ICollection<Site> Sites { get; set; }
        public virtual ICollection<Site> Sites1 { get; set; }
        public virtual ICollection<Site> Sites2 { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<User> Users1 { get; set; }
        public virtual ICollection<User> Users2 { get; set; }
        public virtual ICollection<DocumentationSetup> DocumentationSetups { get; set; }
        public virtual ICollection<FolderSetup> FolderSetups { get; set; }
        public virtual ICollection<HardwareSetup> HardwareSetups { get; set; }
        public virtual ICollection<LicensePaymentHistory> LicensePaymentHistories { get; set; }
        public virtual ICollection<OwnerChange> OwnerChanges { get; set; }
        public virtual ICollection<PartNumbersHardware> PartNumbersHardwares { get; set; }
    }
}
