/*
 * Every value-typed property here is nullable, so a row with missing values keeps nulls instead of
 * zeros; Id and Id1 are separate nullable longs.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllSensors_Result
    {
        public Nullable<long> Id { get; set; }
        public Nullable<int> SerialNumber { get; set; }
        public Nullable<short> Type { get; set; }
        public string Firmware { get; set; }
        public Nullable<System.DateTime> FirstRegistered { get; set; }
        public Nullable<long> Id1 { get; set; }
        public Nullable<long> CaseNumber { get; set; }
        public Nullable<System.DateTime> TimeDone { get; set; }
        public GetAllSensors_Result() { }
    }
}
