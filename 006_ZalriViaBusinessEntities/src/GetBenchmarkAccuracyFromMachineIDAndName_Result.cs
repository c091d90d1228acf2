/*
 * Holds the four threshold doubles, Name and CompanyID, plus a long ID; the doubles default to
 * 0.0, so an unassigned row reports zero-meter limits.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBenchmarkAccuracyFromMachineIDAndName_Result
    {
        public System.Double ExcellentHorizontalInMeters { get; set; }
        public System.Double ExcellentVerticalInMeters { get; set; }
        public System.Double QuestionableVerticalInmeters { get; set; }
        public System.Double QuestionableHorizontalInMeters { get; set; }
        public System.String Name { get; set; }
        public System.Int64 CompanyID { get; set; }
        public System.Int64 ID { get; set; }
        public GetBenchmarkAccuracyFromMachineIDAndName_Result() { }
    }
}
