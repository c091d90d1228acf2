/*
 * CaseNumber may be null, while CoordinatorSerial is a non-nullable long that reads 0 when unset.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetCaseNumberCoorSerial_Result
    {
        public System.Nullable<long> CaseNumber { get; set; }
        public long CoordinatorSerial { get; set; }
        public string ComputerSerial { get; set; }
        public GetCaseNumberCoorSerial_Result() { }
    }
}
