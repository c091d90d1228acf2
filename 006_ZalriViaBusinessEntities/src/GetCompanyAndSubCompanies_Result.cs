/*
 * ID, CompanyType and CreatedByCompanyID may all be null here, unlike the non-nullable fields of
 * GetCompaniesFromName_Result.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCompanyAndSubCompanies_Result
    {
        public System.Nullable<long> ID { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public Nullable<short> CompanyType { get; set; }
        public Nullable<long> CreatedByCompanyID { get; set; }
        public GetCompanyAndSubCompanies_Result() { }
    }
}
