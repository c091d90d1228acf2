/*
 * Identical in property names and types to GetBenchmarkAccuracyFromID_Result but unrelated to it
 * by inheritance, so a value of one type cannot stand in for the other.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBenchmarkAccuracy_Result
    {
        public System.Double ExcellentHorizontalInMeters { get; set; }
        public System.Double ExcellentVerticalInMeters { get; set; }
        public System.Double QuestionableVerticalInmeters { get; set; }
        public System.Double QuestionableHorizontalInMeters { get; set; }
        public System.String Name { get; set; }
        public System.Int64 CompanyID { get; set; }
        public GetBenchmarkAccuracy_Result() { }
    }
}
