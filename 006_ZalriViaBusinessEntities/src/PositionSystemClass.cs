using System;

namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A measuring device (machine) as the office database knows it: where it was last, who used
    /// it, and how much it moved.
    /// </summary>
    public class PositionSystemClass
    {
        public long ID { get; set; }
        public string CurrentDeviceOnUnitName { get; set; }
        public long LastUnitID { get; set; }
        public long LastUserID { get; set; }
        public string LastUserName { get; set; }
        public TypeOfPositionSystemEnum TypeOfPositionSystem { get; set; }
        public DateTimeDP LastCommunicated { get; set; }
        public DateTime LastDocumentationChanged { get; set; }
        public DateTime LastSyncedDocumentation { get; set; }
        public double LongitudeGNSS { get; set; }
        public double LatitudeGNSS { get; set; }
        public double EllipsoidalHeightGNSS { get; set; }
        public FixTypeEnum FixType { get; set; }
        public Version SoftwareVersion { get; set; }
        public GNSSTypeEnum GnssType { get; set; }

        /// <summary>
        /// Percentages (0 to 100) of the minutes in which the machine moved.
        /// </summary>
        public byte MovedSinceRestart { get; set; }
        public byte MovedThisDate { get; set; }
        public byte MovedLastSyncPeriod { get; set; }
        public int NumberOfMovedAddedToday { get; set; }

        public enum FixTypeEnum : byte
        {
            FixedRTK = 1,
            DifferentialGPS = 2,
            FloatRTK = 3,
            No_Solution = 4,
            Standalone = 5
        }

        public enum GNSSTypeEnum : byte
        {
            ZalriVia = 1,
            Veltebex = 2,
            DataGrid = 3,
            Alrinor = 4,
            Other = 5,
            Septentrio = 6,
            SelvaTro = 7,
            Trimble = 8
        }

        public enum TypeOfPositionSystemEnum : short
        {
            Excavator = 1
        }
    }
}
