/*
 * CompanyType is an Int16 and CreatedByCompanyID a non-nullable Int64, so an unset creator reads 0
 * rather than null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCompaniesFromName_Result
    {
        public Int64 ID { get; set; }
        public String Name { get; set; }
        public String Country { get; set; }
        public Int16 CompanyType { get; set; }
        public Int64 CreatedByCompanyID { get; set; }
        public GetCompaniesFromName_Result() { }
    }
}
