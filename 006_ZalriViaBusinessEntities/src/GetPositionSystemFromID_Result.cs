/*
 * Holds the same fields as GetAllNavigationSystemsOnSite_Result except ID, and names the user
 * string UserName rather than Username; C# is case-sensitive, so those are different property
 * names.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetPositionSystemFromID_Result
    {
        public string Name { get; set; }
        public long LastMachineControlId { get; set; }
        public long LastUser { get; set; }
        public short Type { get; set; }
        public string UserName { get; set; }
        public Nullable<System.DateTime> LastSyncedDocumentation { get; set; }
        public Nullable<System.DateTime> LastDocChanged { get; set; }
        public Nullable<System.DateTime> LastCommunicated { get; set; }
        /// <summary>
        /// Longitude, latitude and height are separate double? values; none is checked here, so
        /// each may be null or any double.
        /// </summary>
        public Nullable<double> LongitudeGNSS { get; set; }
        public Nullable<double> LatitudeGNSS { get; set; }
        public Nullable<double> HeightGNSS { get; set; }
        public Nullable<byte> FixType { get; set; }
        public string SoftwareVersion { get; set; }
        public Nullable<byte> GNSSType { get; set; }
        public Nullable<byte> MovedSinceRestart { get; set; }
        public Nullable<byte> MovedToday { get; set; }
        public Nullable<byte> MovedlastUpdatePeriod { get; set; }
        public Nullable<int> NumberMovedToday { get; set; }
        public GetPositionSystemFromID_Result() { }
    }
}
