/*
 * One company row in which the ID, company type and creating company are nullable, with name and
 * country.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllCompaniesAndSubCompanies_Result
    {
        public Nullable<long> ID { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public Nullable<short> CompanyType { get; set; }
        public Nullable<long> CreatedByCompanyID { get; set; }
    }
}
