/*
 * Same fields as GetAllPlans_Result plus a nullable int Column1; ID and ID1 are separate 64-bit
 * values, and TimeUploaded reads DateTime.MinValue until set.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllPlans2_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public DateTime TimeUploaded { get; set; }
        public long SiteID { get; set; }
        public string FileExtension { get; set; }
        public long ID1 { get; set; }
        public string Username { get; set; }
        public Nullable<int> Column1 { get; set; }
        public GetAllPlans2_Result() { }
    }
}
