/*
 * Holds one row with non-nullable ID, Name, LastMachineControlId, LastUser and Type, then nullable
 * timestamps, coordinates and byte fields that stay null when no value is given.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllNavigationSystemsOnSite_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long LastMachineControlId { get; set; }
        public long LastUser { get; set; }
        public short Type { get; set; }
        public Nullable<System.DateTime> LastCommunicated { get; set; }
        public Nullable<System.DateTime> LastDocChanged { get; set; }
        public Nullable<System.DateTime> LastSyncedDocumentation { get; set; }
        /// <summary>
        /// The three GNSS values are independent nullable doubles, so one can be set while the
        /// others stay null.
        /// </summary>
        public Nullable<double> LongitudeGNSS { get; set; }
        public Nullable<double> LatitudeGNSS { get; set; }
        public Nullable<double> HeightGNSS { get; set; }
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// Each byte? field holds 0 to 255 or null, and nothing in this class gives meaning to
        /// those values.
        /// </summary>
        public Nullable<byte> GNSSType { get; set; }
        public Nullable<byte> FixType { get; set; }
        public Nullable<byte> MovedSinceRestart { get; set; }
        public Nullable<byte> MovedToday { get; set; }
        public Nullable<byte> MovedlastUpdatePeriod { get; set; }
        /// <summary>
        /// NumberMovedToday is an int? separate from the byte? MovedToday, and this class does not
        /// keep the two consistent.
        /// </summary>
        public Nullable<int> NumberMovedToday { get; set; }
        public string Username { get; set; }
        public GetAllNavigationSystemsOnSite_Result() { }
    }
}
