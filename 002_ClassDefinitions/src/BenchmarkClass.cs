/*
 * Describes a single benchmark point on a site: its ID, its coordinates as northing, easting and
 * height, the user who created it, whether it is official, and its name. It only holds data, and
 * BenchmarkTestClass refers to it through its Benchmark property.
 */
namespace ClassDefinitions
{
    public class BenchmarkClass
    {
         long id;
         long siteID;
         double northing;
         double easting;
         double height;
         long createdByUserID;
         bool official;
         string name;

        /// <summary>
        /// The constructor leaves every numeric field at 0, Official false and Name null.
        /// </summary>
        public BenchmarkClass()
        {
        }

        public long ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public long SiteID
        {
            get { return this.siteID; }
            set { this.siteID = value; }
        }

        /// <summary>
        /// The coordinates are stored as given, with no unit conversion or range check in this
        /// class.
        /// </summary>
        public double Northing
        {
            get { return this.northing; }
            set { this.northing = value; }
        }

        public double Easting
        {
            get { return this.easting; }
            set { this.easting = value; }
        }

        public double Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        public long CreatedByUserID
        {
            get { return this.createdByUserID; }
            set { this.createdByUserID = value; }
        }

        public bool Official
        {
            get { return this.official; }
            set { this.official = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

    }
}
