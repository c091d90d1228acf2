/*
 * Holds ID, Name, CompanyIDOwner and LastChanged; the non-string fields read 0 or
 * DateTime.MinValue until assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCodeListFromID_Result
    {
        public System.Int64 ID { get; set; }
        public System.String Name { get; set; }
        public System.Int64 CompanyIDOwner { get; set; }
        public System.DateTime LastChanged { get; set; }
        public GetCodeListFromID_Result() { }
    }
}
