/*
 * Has ID, Name and the four threshold doubles but no CompanyID, unlike the other benchmark
 * accuracy classes; each double reads 0.0 until assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBenchmarkAccuracys_Result
    {
        public System.Int64 ID { get; set; }
        public System.String Name { get; set; }
        public System.Double ExcellentHorizontalInMeters { get; set; }
        public System.Double ExcellentVerticalInMeters { get; set; }
        public System.Double QuestionableHorizontalInMeters { get; set; }
        public System.Double QuestionableVerticalInmeters { get; set; }
        public GetBenchmarkAccuracys_Result() { }
    }
}
