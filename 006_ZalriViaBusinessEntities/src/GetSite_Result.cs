/*
 * Holds the same fields as GetAllSitesWhereUserHaveAccessrightsInMachineControl_Result, written
 * with byte? and bool? shorthand for Nullable; DateCreated and DateChanged appear in the opposite
 * order there.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetSite_Result
    {
        public long ID { get; set; }
        public long CompanyID { get; set; }
        public string Name { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateChanged { get; set; }
        public short Status { get; set; }
        public byte? HowOftenToCheckBenchmarks { get; set; }
        public bool? NorthEqualsX { get; set; }
        public byte? HowOftenToAutoSyncDocumentation { get; set; }
        public byte? DocumentationFormat { get; set; }
        public GetSite_Result() { }
    }
}
