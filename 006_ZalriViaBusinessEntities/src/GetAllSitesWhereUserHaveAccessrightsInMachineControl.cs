/*
 * Defines two classes with identical property names and types, one suffixed 3; since they are
 * unrelated types, code holding one cannot pass it where the other is expected without copying
 * each property.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllSitesWhereUserHaveAccessrightsInMachineControl3_Result
    {
        public long ID { get; set; }
        public long CompanyID { get; set; }
        public string Name { get; set; }
        public System.DateTime DateChanged { get; set; }
        public System.DateTime DateCreated { get; set; }
        public short Status { get; set; }
        /// <summary>
        /// The three byte? settings each hold 0 to 255 or null, and NorthEqualsX is a bool? with a
        /// null state beside true and false.
        /// </summary>
        public Nullable<byte> HowOftenToCheckBenchmarks { get; set; }
        public Nullable<bool> NorthEqualsX { get; set; }
        public Nullable<byte> HowOftenToAutoSyncDocumentation { get; set; }
        public Nullable<byte> DocumentationFormat { get; set; }
        public GetAllSitesWhereUserHaveAccessrightsInMachineControl3_Result() { }
    }

    public class GetAllSitesWhereUserHaveAccessrightsInMachineControl_Result
    {
        public long ID { get; set; }
        public long CompanyID { get; set; }
        public string Name { get; set; }
        public System.DateTime DateChanged { get; set; }
        public System.DateTime DateCreated { get; set; }
        /// <summary>
        /// Status is a short, range -32768 to 32767, and reads 0 when unset.
        /// </summary>
        public short Status { get; set; }
        public Nullable<byte> HowOftenToCheckBenchmarks { get; set; }
        public Nullable<bool> NorthEqualsX { get; set; }
        public Nullable<byte> HowOftenToAutoSyncDocumentation { get; set; }
        public Nullable<byte> DocumentationFormat { get; set; }
        public GetAllSitesWhereUserHaveAccessrightsInMachineControl_Result() { }
    }
}
