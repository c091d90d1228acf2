/*
 * Same shape as GetCompaniesFromName_Result written with C# keyword aliases; long and short are
 * the same types as Int64 and Int16.
 */
namespace ZalriVia.Business.Entities
{
    public class GetCompaniesWhereUserHaveCompanyAccessRights_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public short CompanyType { get; set; }
        public long CreatedByCompanyID { get; set; }
        public GetCompaniesWhereUserHaveCompanyAccessRights_Result() { }
    }
}
