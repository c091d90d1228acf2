/*
 * Describes a benchmark on a site: its coordinates, name, creator, official and active flags, and
 * the tests run against it. The constructor creates BenchmarkTests as an empty HashSet, so callers
 * can add tests straight away.
 */
namespace ZalriVia.Business.Entities
{
    using System;
    using System.Collections.Generic;
    
    public  class Benchmark
    {

        public Benchmark()
        {
            this.BenchmarkTests = new HashSet<BenchmarkTest>();
        }
    
        public long ID { get; set; }
        public long SiteID { get; set; }
        public double North { get; set; }
        public double East { get; set; }
        public double Height { get; set; }
        public long CreatedByUser { get; set; }
        public bool Official { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> TimeChanged { get; set; }
        /// <summary>
        /// Nullable, so an unknown active state stays distinct from false.
        /// </summary>
        public Nullable<bool> Active { get; set; }
    
        public virtual Site Site { get; set; }
        public virtual User User { get; set; }
        public virtual ICollection<BenchmarkTest> BenchmarkTests { get; set; }

        /// <summary>
        /// Separate from North and East above, and nothing in this class keeps the two pairs in
        /// step.
        /// </summary>
        public double Northing { get; set; }
        public double Easting { get; set; }
        public long CreatedByUserID { get; set; }
    }
}
