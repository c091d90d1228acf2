/*
 * One benchmark test row: benchmark, machine and user keys, vertical and horizontal offsets in
 * meters, an optional time taken, the accuracy key, and the machine-control names and last ID.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllBenchmarkTest_Result
    {
        public long BenchmarkID { get; set; }
        public long MachineID { get; set; }
        public long UserID { get; set; }
        public double OffsetVerticalInMeters { get; set; }
        public double OffsetHorizontalInMeters { get; set; }
        public Nullable<System.DateTime> TimeTaken { get; set; }
        public long BenchmarkAccuracyID { get; set; }
        public string MachineControlMachineName { get; set; }
        public string MachineControlBucketName { get; set; }
        public long LastMachineControlId { get; set; }
    }
}
