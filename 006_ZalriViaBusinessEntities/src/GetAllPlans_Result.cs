/*
 * ID, ID1 and SiteID are non-nullable longs that default to 0, and the strings stay null until
 * assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllPlans_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public DateTime TimeUploaded { get; set; }
        public long SiteID { get; set; }
        public string FileExtension { get; set; }
        public long ID1 { get; set; }
        public string Username { get; set; }
        public GetAllPlans_Result() { }
    }
}
