/*
 * One benchmark point of a site: north, east and height, the creating user, an official flag and a
 * name.
 */
namespace ZalriVia.Business.Entities
{
    public partial class GetAllBenchmarks_Result
    {
        public long ID { get; set; }
        public long SiteID { get; set; }
        public double North { get; set; }
        public double East { get; set; }
        public double Height { get; set; }
        public long CreatedByUser { get; set; }
        public bool Official { get; set; }
        public string Name { get; set; }
    }
}
