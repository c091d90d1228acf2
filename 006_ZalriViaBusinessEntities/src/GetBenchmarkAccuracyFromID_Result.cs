/*
 * Holds four doubles for excellent and questionable horizontal and vertical limits in meters, with
 * Name and CompanyID; any double, including negative or NaN, is accepted for each.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBenchmarkAccuracyFromID_Result
    {
        public System.Double ExcellentHorizontalInMeters { get; set; }
        public System.Double ExcellentVerticalInMeters { get; set; }
        public System.Double QuestionableVerticalInmeters { get; set; }
        public System.Double QuestionableHorizontalInMeters { get; set; }
        public System.String Name { get; set; }
        public System.Int64 CompanyID { get; set; }
        public GetBenchmarkAccuracyFromID_Result() { }
    }
}
