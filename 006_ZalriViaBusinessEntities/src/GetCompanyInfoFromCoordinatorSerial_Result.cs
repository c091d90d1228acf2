/*
 * Pairs a CompanyIDOwner long, 0 when unset, with a Name string.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCompanyInfoFromCoordinatorSerial_Result
    {
        public Int64 CompanyIDOwner { get; set; }
        public String Name { get; set; }
        public GetCompanyInfoFromCoordinatorSerial_Result() { }
    }
}
