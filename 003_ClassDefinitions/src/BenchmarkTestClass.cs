/*
 * Records one benchmark check of a machine: the user, the time, the benchmark and tolerance set
 * used, and the measured horizontal and vertical offsets. SetAccuaryResult turns those offsets
 * into a verdict by comparing them with the attached BenchmarkAccuracyClass limits.
 * BenchMarkAccuracy must therefore be assigned, and both offsets filled in, before it is called.
 * The NoAccuracyPerformed sentinel marks offsets that were never measured.
 */
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class BenchmarkTestClass
    {
        long lastUnitID;
        long benchMarkAccuracyID;
        BenchmarkAccuracyClass benchMarkAccuracy;
        long benchMarkID;
        long machineID;
        long userID;
        double offsetVerticalInMeters;
        double offsetHorisontalInMeters;
        string machineControlMachineName;
        string machineControlBucketName;
        DateTimeDP timeTaken;

        /// <summary>
        /// Sentinel of -5 meaning no measurement was made. SetAccuaryResult reports notPerformed
        /// only when both offsets equal it exactly.
        /// </summary>
        static double noAccuracyPerformed = -5;

        AccuracyResultEnum accuracyResult;

        BenchmarkClass benchmark;
        public static double NoAccuracyPerformed
        {
            get { return noAccuracyPerformed; }
        }
        
        public long LastUnitID
        {
            get { return lastUnitID; }
            set { lastUnitID = value; }
        }

        public long BenchMarkAccuracyID
        {
            get { return benchMarkAccuracyID; }
            set { benchMarkAccuracyID = value; }
        }

        public BenchmarkAccuracyClass BenchMarkAccuracy
        {
            get { return benchMarkAccuracy; }
            set { benchMarkAccuracy = value; }
        }

        public long BenchMarkID
        {
            get { return benchMarkID; }
            set { benchMarkID = value; }
        }

        /// <summary>
        /// Reads and writes the machineID field, so PositionSystemID and that field are the same
        /// value.
        /// </summary>
        public long PositionSystemID
        {
            get { return machineID; }
            set { machineID = value; }
        }

        public long UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public double OffsetVerticalInMeters
        {
            get { return offsetVerticalInMeters; }
            set { offsetVerticalInMeters = value; }
        }

        public double OffsetHorisontalInMeters
        {
            get { return offsetHorisontalInMeters; }
            set { offsetHorisontalInMeters = value; }
        }

        public string MachineControlMachineName
        {
            get { return machineControlMachineName; }
            set { machineControlMachineName = value; }
        }

        public string MachineControlBucketName
        {
            get { return machineControlBucketName; }
            set { machineControlBucketName = value; }
        }

        public DateTimeDP TimeTaken
        {
            get { return timeTaken; }
            set { timeTaken = value; }
        }

        public BenchmarkClass Benchmark
        {
            get { return benchmark; }
            set { benchmark = value; }

        }

        public AccuracyResultEnum AccuracyResult
        {
            get { return accuracyResult; }
            set { accuracyResult = value; }
        }

        /// <summary>
        /// Tests run from strictest to loosest and stop at the first match. With the default
        /// limits, offsets of 0.07 m horizontal and 0.01 m vertical fail approved (0.07 &gt; 0.05)
        /// but pass questionable (0.07 &lt;= 0.1 and 0.01 &lt;= 0.04), giving questionable.
        /// </summary>
        public void SetAccuaryResult()
        {
            // If only one offset is the -5 sentinel, this test does not match. The negative value
            // then passes every limit comparison below it.
            if (offsetHorisontalInMeters == NoAccuracyPerformed && offsetVerticalInMeters == NoAccuracyPerformed)
            {
                accuracyResult = AccuracyResultEnum.notPerformed;
                return;
            }
            
            // Reads benchMarkAccuracy, so a null limit set throws NullReferenceException here. The
            // comparisons are inclusive, so an offset exactly equal to its limit still passes.
            if (offsetHorisontalInMeters <= benchMarkAccuracy.ApprovedHorisontal && offsetVerticalInMeters <= benchMarkAccuracy.ApprovedVertical)
            {
                accuracyResult = AccuracyResultEnum.approved;
                return;
            }
            
            if (offsetHorisontalInMeters <= benchMarkAccuracy.QuestionableHorisontal && offsetVerticalInMeters <= benchMarkAccuracy.QuestionableVertical)
            {
                accuracyResult = AccuracyResultEnum.questionable;
                return;
            }
            
            // Reached when either offset is above its questionable limit.
            accuracyResult = AccuracyResultEnum.failed;
            return;
        }

        /// <summary>
        /// accuracyResult is 0 until SetAccuaryResult or the setter assigns it, and 0 is none of
        /// these members.
        /// </summary>
        public enum AccuracyResultEnum : int
        {
            approved = 1,
            questionable  = 2,
            failed = 3,
            notPerformed = 4,
        }
    }
}
