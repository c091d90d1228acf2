/*
 * Same fields as GetBenchmarkAccuracyFromMachineIDAndName_Result, as a distinct class; compared
 * with GetBenchmarkAccuracyFromID_Result it adds a 64-bit ID, which reads 0 when not assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID_Result
    {
        public System.Double ExcellentHorizontalInMeters { get; set; }
        public System.Double ExcellentVerticalInMeters { get; set; }
        public System.Double QuestionableVerticalInmeters { get; set; }
        public System.Double QuestionableHorizontalInMeters { get; set; }
        public System.String Name { get; set; }
        public System.Int64 CompanyID { get; set; }
        public System.Int64 ID { get; set; }
        public GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID_Result() { }
    }
}
