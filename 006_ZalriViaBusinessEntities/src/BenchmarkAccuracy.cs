/*
 * Defines a named set of tolerance limits owned by a company. BenchmarkTest.SetAccuaryResult
 * compares its offsets first with ApprovedHorisontal and ApprovedVertical, then with
 * QuestionableHorisontal and QuestionableVertical, so those four values decide a test's grade.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Collections.Generic;
    
    public  class BenchmarkAccuracy
    {

        public BenchmarkAccuracy()
        {
            this.LinkMeasuringDeviceBenchmarkAccuracies = new HashSet<LinkMeasuringDeviceBenchmarkAccuracy>();
        }

        /// <summary>
        /// Sets default limits: approved is 0.05 horizontal and 0.02 vertical, questionable is 0.1
        /// and 0.04. Unlike the parameterless constructor, this one leaves
        /// LinkMeasuringDeviceBenchmarkAccuracies null.
        /// </summary>
        public BenchmarkAccuracy(string standardName)
        {
            Name = standardName;
            QuestionableHorisontal = 0.1;
            QuestionableVertical = 0.04;
            ApprovedHorisontal = 0.05;
            ApprovedVertical = 0.02;

        }

        public long ID { get; set; }
        public double ExcellentHorizontalInMeters { get; set; }
        public double ExcellentVerticalInMeters { get; set; }
        public double QuestionableVerticalInmeters { get; set; }
        public string Name { get; set; }
        public long CompanyID { get; set; }
        public Nullable<System.DateTime> TimeChanged { get; set; }
        public double ApprovedVertical { get; set; }
        public double QuestionableHorizontalInMeters { get; set; }
        public double ApprovedHorisontal { get; set; }
        public double QuestionableVertical { get; set; }
        public double QuestionableHorisontal { get; set; }
    
        public virtual Company Company { get; set; }
        public virtual ICollection<LinkMeasuringDeviceBenchmarkAccuracy> LinkMeasuringDeviceBenchmarkAccuracies { get; set; }

        /// <summary>
        /// Returns Name, so a string conversion shows the standard's name, or null when Name is
        /// unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
