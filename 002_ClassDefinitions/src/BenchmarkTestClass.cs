/*
 * Records one test measurement against a benchmark: which benchmark and accuracy standard were
 * used, the position system, the user, the machine and bucket names, the time taken and the
 * measured offsets in meters. SetAccuaryResult grades the offsets against the attached
 * BenchmarkAccuracyClass and stores the grade in AccuracyResult. BenchMarkAccuracy and both
 * offsets must be set before calling it. Changing an offset later does not update the stored
 * grade.
 */
namespace ClassDefinitions
{
    public class BenchmarkTestClass
    {
        
         long lastUnitID;
         long benchMarkAccuracyID;
         /// <summary>
         /// Both the accuracy standard and the benchmark are held as an ID and as an object, and
         /// nothing in this class keeps the two in step.
         /// </summary>
         BenchmarkAccuracyClass benchMarkAccuracy;
         long benchMarkID;
         long positionSystemID;
         long userID;
         double offsetVerticalInMeters;
         double offsetHorisontalInMeters;
         string machineControlMachineName;
         string machineControlBucketName;
         RentaDex.TimeDP.DateTimeDP timeTaken;
         /// <summary>
         /// This field starts as 0, which is no enum member, until SetAccuaryResult or the setter
         /// assigns it.
         /// </summary>
         AccuracyResultEnum accuracyResult;
         BenchmarkClass benchMark;

        public BenchmarkTestClass()
        {
        }
        /// <summary>
        /// A value of -5 marks an offset for which no accuracy measurement was made, and the public
        /// property only reads it.
        /// </summary>
        static double noAccuracyPerformed=-5;

        public static double NoAccuracyPerformed
        {
            get { return BenchmarkTestClass.noAccuracyPerformed; }
        }

        public long LastUnitID
        {
            get { return this.lastUnitID; }
            set { this.lastUnitID = value; }
        }

        public long BenchMarkAccuracyID
        {
            get { return this.benchMarkAccuracyID; }
            set { this.benchMarkAccuracyID = value; }
        }

        public BenchmarkAccuracyClass BenchMarkAccuracy
        {
            get { return this.benchMarkAccuracy; }
            set { this.benchMarkAccuracy = value; }
        }

        public long BenchMarkID
        {
            get { return this.benchMarkID; }
            set { this.benchMarkID = value; }
        }


        public long PositionSystemID
        {
            get { return this.positionSystemID; }
            set { this.positionSystemID = value; }
        }

        public long UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        public double OffsetVerticalInMeters
        {
            get { return this.offsetVerticalInMeters; }
            set { this.offsetVerticalInMeters = value; }
        }

        public double OffsetHorisontalInMeters
        {
            get { return this.offsetHorisontalInMeters; }
            set { this.offsetHorisontalInMeters = value; }
        }

        public string MachineControlMachineName
        {
            get { return this.machineControlMachineName; }
            set { this.machineControlMachineName = value; }
        }

        public string MachineControlBucketName
        {
            get { return this.machineControlBucketName; }
            set { this.machineControlBucketName = value; }
        }

        public RentaDex.TimeDP.DateTimeDP TimeTaken
        {
            get { return this.timeTaken; }
            set { this.timeTaken = value; }
        }

        public BenchmarkClass Benchmark
        {
            get { return this.benchMark; }
            set { this.benchMark = value; }
        }

        public AccuracyResultEnum AccuracyResult
        {
            get { return this.accuracyResult; }
            set { this.accuracyResult = value; }
        }

        /// <summary>
        /// The checks run in order and the first match wins. With the default limits, offsets of
        /// 0.03 horizontal and 0.01 vertical are graded approved. Offsets of 0.07 and 0.01 fail the
        /// approved check on the horizontal value but pass the questionable check, so they are
        /// graded questionable. A horizontal offset of 0.2 is graded failed.
        /// </summary>
        public void SetAccuaryResult()
        {
            // The result is notPerformed only when both offsets equal the -5 marker. If only one
            // offset is -5, that offset falls below every positive limit, so the grade depends on
            // the other offset alone.
            if (this.offsetHorisontalInMeters == NoAccuracyPerformed &&
                this.offsetVerticalInMeters == NoAccuracyPerformed)
            {
                this.accuracyResult = AccuracyResultEnum.notPerformed;
                return;
            }
            // A null BenchMarkAccuracy throws a NullReferenceException here. The comparison uses
            // <=, so an offset equal to a limit passes, and the offsets are compared as signed
            // values.
            if (this.offsetHorisontalInMeters <= this.benchMarkAccuracy.ApprovedHorisontal &&
                this.offsetVerticalInMeters <= this.benchMarkAccuracy.ApprovedVertical)
            {
                this.accuracyResult = AccuracyResultEnum.approved;
                return;
            }
            if (this.offsetHorisontalInMeters <= this.benchMarkAccuracy.QuestionableHorisontal &&
                this.offsetVerticalInMeters <= this.benchMarkAccuracy.QuestionableVertical)
            {
                this.accuracyResult = AccuracyResultEnum.questionable;
                return;
            }
            // Reached when either offset exceeds its questionable limit.
            this.accuracyResult = AccuracyResultEnum.failed;
        }

        /// <summary>
        /// The members are numbered from 1, so the default value of 0 is not a named result.
        /// </summary>
        public enum AccuracyResultEnum
        {
            approved=1,
            questionable=2,
            failed=3,
            notPerformed=4
        }
    }
}
