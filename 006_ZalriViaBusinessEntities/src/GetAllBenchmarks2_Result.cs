/*
 * One benchmark point of a site with north, east and height, creator, official flag and name, plus
 * a nullable Active flag.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllBenchmarks2_Result
    {
        public long ID { get; set; }
        public long SiteID { get; set; }
        public double North { get; set; }
        public double East { get; set; }
        public double Height { get; set; }
        public long CreatedByUser { get; set; }
        public bool Official { get; set; }
        public string Name { get; set; }
        public Nullable<bool> Active { get; set; }
    }
}
