namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A (project) site; every site belongs to one company. The IDs are set by the constructor.
    /// </summary>
    public class SiteClass
    {
        public SiteClass(long companyID, long siteID)
        {
            CompanyID = companyID;
            ID = siteID;
        }

        public SiteClass()
        {
        }

        public long ID { get; }
        public long CompanyID { get; }
    }
}
