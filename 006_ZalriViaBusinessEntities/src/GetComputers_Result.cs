/*
 * Every value-typed property is nullable, so Id, CaseNumber and TimeDone may each be null
 * alongside the two strings.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetComputers_Result
    {
        public Nullable<long> Id { get; set; }
        public string NameLanguage { get; set; }
        public string UniqueID { get; set; }
        public Nullable<long> CaseNumber { get; set; }
        public Nullable<System.DateTime> TimeDone { get; set; }
        public GetComputers_Result() { }
    }
}
