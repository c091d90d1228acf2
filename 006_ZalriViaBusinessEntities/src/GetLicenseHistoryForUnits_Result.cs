/*
 * LicenseTypePaid and YearPaid are Int32, CompanyPaidTo and ChangedByUser are Int64; each value
 * field reads 0 or DateTime.MinValue until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetLicenseHistoryForUnits_Result
    {
        public Int64 CompanyPaidTo { get; set; }
        public Int32 LicenseTypePaid { get; set; }
        public Int32 YearPaid { get; set; }
        public DateTime TimeChanged { get; set; }
        public Int64 ChangedByUser { get; set; }
        public String Name { get; set; }
        public String Username { get; set; }
        public GetLicenseHistoryForUnits_Result() { }
    }
}
