/*
 * Records one check of a machine against a benchmark: the vertical and horizontal offsets, who
 * took it and when, and the accuracy standard used. SetAccuaryResult turns the offsets into an
 * AccuracyResult using the attached BenchmarkAccuracy, so that property must be set before the
 * call.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    
    public  class BenchmarkTest
    {

        public BenchmarkTest()
        {
        }

        public long BenchmarkID { get; set; }
        public long MachineID { get; set; }
        public long UserID { get; set; }
        public double OffsetVerticalInMeters { get; set; }
        public double OffsetHorizontalInMeters { get; set; }
        public Nullable<System.DateTime> TimeTaken { get; set; }

        /// <summary>
        /// A sentinel offset of -5 marks that no measurement was taken, and a test counts as
        /// NotPerformed only when both offsets equal it.
        /// </summary>
        public static double NoAccuracyPerformed { get; } = -5;
        public string MachineControlMachineName { get; set; }
        public string MachineControlBucketName { get; set; }
    
        public virtual Benchmark Benchmark { get; set; }
        public virtual User User { get; set; }
        public long LastUnitID { get; set; }
        public long BenchmarkAccuracyID { get; set; }
        public BenchmarkAccuracy BenchmarkAccuracy { get; set; }
        public long PositionSystemID { get; set; }
        /// <summary>
        /// SetAccuaryResult reads this property, not OffsetHorizontalInMeters above.
        /// </summary>
        public double OffsetHorisontalInMeters { get; set; }
        public AccuracyResult accuracyResult { get; set; }

        /// <summary>
        /// Checks the grades in order and the first match wins: Approved, then Questionable,
        /// otherwise Failed. With the default limits, offsets of 0.07 horizontal and 0.01 vertical
        /// fail the approved 0.05 but pass the questionable 0.1 and 0.04, so the result is
        /// Questionable. A single -5 offset paired with a measured one still goes through the limit
        /// checks.
        /// </summary>
        public void SetAccuaryResult()
        {
            if (OffsetHorisontalInMeters == NoAccuracyPerformed &&
                OffsetVerticalInMeters == NoAccuracyPerformed)
            {
                accuracyResult = AccuracyResult.NotPerformed;
                return;
            }

            if (OffsetHorisontalInMeters <= BenchmarkAccuracy.ApprovedHorisontal &&
                OffsetVerticalInMeters <= BenchmarkAccuracy.ApprovedVertical)
            {
                accuracyResult = AccuracyResult.Approved;
                return;
            }

            if (OffsetHorisontalInMeters <= BenchmarkAccuracy.QuestionableHorisontal &&
                OffsetVerticalInMeters <= BenchmarkAccuracy.QuestionableVertical)
            {
                accuracyResult = AccuracyResult.Questionable;
                return;
            }

            accuracyResult = AccuracyResult.Failed;
        }
    }
}
