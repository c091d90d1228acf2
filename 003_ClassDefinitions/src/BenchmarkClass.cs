/*
 * Holds one named point record: its own ID, a site ID, northing, easting and height coordinates,
 * the ID of the user who created it, and official and active flags. Each property reads and writes
 * its backing field directly, with no validation or change notification.
 */
using System.Windows;
using ClassDefinitions;
using System.Windows.Forms;

namespace ClassDefinitions
{
    public class BenchmarkClass
    {
        private long iD;

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private long siteID;

        public long SiteID
        {
            get { return siteID; }
            set { siteID = value; }
        }

        private double northing;

        /// <summary>
        /// Any double is accepted here and for Easting and Height, including negative values and
        /// NaN.
        /// </summary>
        public double Northing
        {
            get { return northing; }
            set { northing = value; }
        }

        private double easting;

        public double Easting
        {
            get { return easting; }
            set { easting = value; }
        }

        private double height;

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        private long createdByUserID;

        public long CreatedByUserID
        {
            get { return createdByUserID; }
            set { createdByUserID = value; }
        }

        private bool official;

        public bool Official
        {
            get { return official; }
            set { official = value; }
        }

        /// <summary>
        /// Name stays null until a value is assigned.
        /// </summary>
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Starts true, unlike the other fields, which default to zero or false, so a new instance
        /// counts as active until it is set otherwise.
        /// </summary>
        private bool active = true;

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
    }
}
