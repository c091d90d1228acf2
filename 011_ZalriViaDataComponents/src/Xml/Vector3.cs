/*
 * Holds one point read from XML: a name plus local X, Y, Z or WGS84 latitude, longitude and
 * height.
 */
namespace ZalriVia.Data.Components.Xml
{
    public struct Vector3
    {
        public double X {get; set; }
        public double Y {get; set; }
        public double Z {get; set; }

        public double Latitude {get; set; }
        public double Longitude { get; set; }
        public double Height { get; set; }

        public string Name { get; set; }
    }
}
