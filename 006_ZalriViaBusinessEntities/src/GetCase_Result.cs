/*
 * Id and TimeDone are non-nullable value types, while CaseNumber alone may be null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCase_Result
    {
        public System.Int64 Id { get; set; }
        public Nullable<long> CaseNumber { get; set; }
        public System.DateTime TimeDone { get; set; }
        public GetCase_Result() { }
    }
}
