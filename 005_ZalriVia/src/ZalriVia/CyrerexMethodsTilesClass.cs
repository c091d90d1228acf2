/*
 * Converts between latitude/longitude, spherical Mercator meters, pixel positions and map tile
 * numbers, and fetches tile settings and tile images over HTTP. A position goes through
 * getGoogleMeters, getPixelsFromMeters, getTmsMapTileFromPixels and then convertTile, which gives
 * a tile whose rows count from the top. getGoogleMapTileBounds runs a tile back through
 * convertTile and getMetersFromPixels to get its corner meters. GetmapTiles must run first,
 * because its MapTiles result supplies the baseUrl, id and cs that GetTileImage puts into each
 * tile request. Both HTTP methods return a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Drawing;
using Newtonsoft.Json;

namespace ZalriVia
{

    public class CyrerexMethodsTilesClass
    {

        /// <summary>
        /// Only static members are used, and the private constructor keeps CyrerexMethodsTilesClass
        /// itself from being created outside it.
        /// </summary>
        private CyrerexMethodsTilesClass() { }


        public struct Point2D
        {
            private double x, y;

            public Point2D(double x, double y)
            {
                this.x = x;
                this.y = y;
            }

            public double X { get => x; set => x = value; }
            public double Y { get => y; set => y = value; }
        }

        /// <summary>
        /// Northing holds the Mercator y and Easting the x, both in meters from the projection
        /// origin at latitude 0, longitude 0.
        /// </summary>
        public struct Coords
        {
            private double northing, easting;

            public Coords(double northing, double easting)
            {
                this.northing = northing;
                this.easting = easting;
            }

            public double Northing { get => northing; set => northing = value; }
            public double Easting { get => easting; set => easting = value; }
        }

        public struct CoordsBounds
        {
            private double south, west, northing, easting;

            /// <summary>
            /// Northing and Easting expose the north-east corner set by SetNe.
            /// </summary>
            public double Northing { get => northing; set => northing = value; }
            public double Easting { get => easting; set => easting = value; }

            public void SetSw(Coords sw)
            {
                west = sw.Easting;
                south = sw.Northing;
            }

            public void SetNe(Coords ne)
            {
                northing = ne.Northing;
                easting = ne.Easting;
            }

        }

        public struct MapTile
        {
            private int x, y, zoom;

            public MapTile(int x, int y, int zoom)
            {
                this.x = x;
                this.y = y;
                this.zoom = zoom;
            }

            public int X { get => x; set => x = value; }
            public int Y { get => y; set => y = value; }
            public int Zoom { get => zoom; set => zoom = value; }
        }

        /// <summary>
        /// Json.NET fills these public fields from the response by matching JSON keys to field
        /// names; keys missing from the JSON keep their defaults (null, 0, false).
        /// </summary>
        public struct MapTiles
        {
            public string baseUrl;
            public Dictionary<int, int[][]> bounds;
            public int minZoom, maxZoom, tileSize;
            public bool valid;
            public int id, cs;
        }

        /// <summary>
        /// The three constants below are computed once when the type initializes, so assigning
        /// GOOGLE_RADIUS or GOOGLE_TILESIZE later does not update them.
        /// </summary>
        private static double GOOGLE_RADIUS = 6378137;
        public static double GOOGLE_TILESIZE = 256.0;
        /// <summary>
        /// About 156543.03 meters per pixel: the equator circumference (about 40075016.69 m) spread
        /// over one 256-pixel tile at zoom 0.
        /// </summary>
        public static double GOOGLE_INITIAL_RESOLUTION = ((2 * Math.PI * GOOGLE_RADIUS) / GOOGLE_TILESIZE);
        /// <summary>
        /// About 20037508.34 m, which is half the circumference; adding it moves the origin from
        /// the map centre to the south-west corner.
        /// </summary>
        public static double GOOGLE_ORIGIN_SHIFT = ((2 * Math.PI * GOOGLE_RADIUS) / 2.0);


        /// <summary>
        /// Longitude scales linearly, so 180 gives 20037508.34 m. Latitude goes through
        /// ln(tan((90+lat)/2)) converted back to degrees, so latitude 0 gives 0 m and the values
        /// grow quickly toward the poles.
        /// </summary>
        public static Coords getGoogleMeters(double latitude, double longitude)
        {
            double lon = (double)((longitude * GOOGLE_ORIGIN_SHIFT) / 180.0);
            double lat = (double)((Math.Log(Math.Tan((90 + latitude) * Math.PI / 360.0)) / (Math.PI / 180)) * GOOGLE_ORIGIN_SHIFT / 180.0);
            // Coords takes northing first, so the latitude result goes to Northing.
            return new Coords(lat, lon);
        }

        /// <summary>
        /// Takes a tile with rows counted from the top, flips it to bottom-up rows, and converts
        /// its lower-left and upper-right pixel corners to meters. For example, zoom 1 tile (0,0)
        /// flips to row 1, giving Easting -20037508.34 to 0 and Northing 0 to 20037508.34.
        /// </summary>
        public static CoordsBounds getGoogleMapTileBounds(MapTile googleMapTile)
        {
            //coords.z gives us the zoom value of this tile.
            //coords.x gives us which 'column' number this tile starts at.
            //coords.y gives us which 'row' number this tile starts at.

            MapTile newTile = convertTile(googleMapTile);

            CoordsBounds bounds = new CoordsBounds();
            Coords sw = getMetersFromPixels(new Point2D(newTile.X * GOOGLE_TILESIZE, newTile.Y * (GOOGLE_TILESIZE)), newTile.Zoom);
            Coords ne = getMetersFromPixels(new Point2D((newTile.X + 1) * GOOGLE_TILESIZE, (newTile.Y + 1) * GOOGLE_TILESIZE), newTile.Zoom);
            bounds.SetSw(sw);
            bounds.SetNe(ne);

            return bounds;
        }


        public static double getZoomLevelResolution(int zoom)
        {
            // Resolution halves with each zoom level: zoom 0 gives 156543.03, zoom 1 gives
            // 78271.52 and zoom 18 gives about 0.597 meters per pixel.
            return GOOGLE_INITIAL_RESOLUTION / Math.Pow(2, zoom);
        }

        /// <summary>
        /// Ground resolution at a given latitude: Mercator stretches distances by 1/cos(lat), so
        /// the zoom resolution is scaled by cos(lat). At 60°, for example, the value is half that
        /// at the equator.
        /// </summary>
        public static double getZoomLevelResolution(int zoom, double lat)
        {
            lat *= Math.PI / 180.0;
            double cosLat = Math.Cos(lat);
            double metersPerPixel = (cosLat / Math.Pow(2, zoom));
            return GOOGLE_INITIAL_RESOLUTION * metersPerPixel;
        }

        /// <summary>
        /// The resulting rows count from the top. For example, meters (0,0) at zoom 1 give pixel
        /// (256,256), then TMS tile (0,0), then tile (0,1) after convertTile flips the row.
        /// </summary>
        public static MapTile getGoogleMapTile(Coords googleMeters, int zoom)
        {
            return convertTile(getTmsMapTileFromPixels(getPixelsFromMeters(googleMeters, zoom), zoom));
        }

        public static MapTile convertTile(MapTile tile)
        {
            // Flips the row between bottom-up and top-down numbering with y' = 2^zoom − 1 − y, so
            // at zoom 2 row 0 becomes 3 and back; applying it twice returns the original tile.
            return new MapTile(tile.X, (int)(Math.Pow(2, tile.Zoom) - 1 - tile.Y), tile.Zoom);
        }


        private static Coords getMetersFromPixels(Point2D pixels, int zoom)
        {
            //metersPerPixel determines how many meters each pixel covers on the map at different zoom levels.
            //Level 1 is very zoomed out, each pixel represents a large square on the ground.
            //Higher levels are more zoom - one pixel in tile at level 15 may only cover 15m.
            double metersPerPixel = getZoomLevelResolution(zoom);

            // Pixels count from the south-west corner, so subtracting the origin shift recentres
            // them on the projection origin; at zoom 0, pixel 0 gives −20037508.34 m and pixel 256
            // gives +20037508.34 m.
            double online = pixels.X * metersPerPixel - GOOGLE_ORIGIN_SHIFT;

            return new Coords(pixels.Y * metersPerPixel - GOOGLE_ORIGIN_SHIFT, online);
        }

        public static Point2D getPixelsFromMeters(Coords meters, int zoom)
        {
            double metersPerPixel = getZoomLevelResolution(zoom);

            // The int cast drops the fractional pixel before the whole numbers are stored back
            // into Point2D's double fields.
            int googleX = (int)((meters.Easting + GOOGLE_ORIGIN_SHIFT) / metersPerPixel);
            int googleY = (int)((meters.Northing + GOOGLE_ORIGIN_SHIFT) / metersPerPixel);
            return new Point2D(googleX, googleY);
        }

        private static MapTile getTmsMapTileFromPixels(Point2D pixels, int zoom)
        {
            //Tiles from our system start at 1 which differs from google's 0 start,
            //so we're removing our number starting point here with some extra maths.
            int x = (int)(Math.Ceiling((pixels.X / GOOGLE_TILESIZE)) - 1);
            // Ceiling minus one puts a pixel lying exactly on a tile edge into the lower tile: 256
            // maps to 0, 257 to 1 and 512 to 1.
            int y = (int)(Math.Ceiling(pixels.Y / GOOGLE_TILESIZE) - 1);
            return new MapTile(x, y, zoom);
        }


        public static MapTiles GetmapTiles(string machineID)
        {

            MapTiles calls = new MapTiles();

            string url = @"http://test.cyrerex.com:8080/kuura/vehicle_worksite_maptile_bounds.json?machineId=" + machineID + "&key=YOUR_API_KEY";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // Close HTTP connection to force service to start a new
                // session on connect
                request.KeepAlive = false;
                request.Method = "GET";
                request.Timeout = 5 * 60000; // 5 min
                request.ReadWriteTimeout = 5 * 60000; // 5 min

                // Get the response which contains calls array
                StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.ASCII);
                // The whole response is read as ASCII text and then deserialized in one step.
                calls = JsonConvert.DeserializeObject<MapTiles>(reader.ReadToEnd());
                reader.Close();

            }
            catch (WebException wex)
            {
                wex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            // On any exception the default MapTiles built above is returned, with valid false and
            // null baseUrl and bounds.
            return calls;
        }

        public static Bitmap GetTileImage(string machineID, MapTiles mapTiles, int x, int y, int z)
        {
            // mapTiles.baseUrl is inserted as a path after the service root, so it must come from
            // a successful GetmapTiles call; x, y and z are sent as given, without convertTile.
            string Baseurl = "http://test.cyrerex.com:8080/kuura" + mapTiles.baseUrl + "?machineId="
                + machineID + "&key=YOUR_API_KEY"
                + "&id=" + mapTiles.id.ToString()
                + "&cs=" + mapTiles.cs.ToString()
                + "&x=" + x.ToString()
                + "&y=" + y.ToString()
                + "&z=" + z.ToString();

            // A blank 24×24 bitmap is the fallback returned when the request or image decoding
            // fails.
            Bitmap TileImage = new System.Drawing.Bitmap(24, 24);

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Baseurl);
                request.KeepAlive = false;
                request.Method = "GET";
                request.Timeout = 5 * 60000; // 5 min
                request.ReadWriteTimeout = 5 * 60000; // 5 min

                // GDI+ needs the stream alive for the image's lifetime, so an independent copy
                // is taken before the response is disposed.
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (Image image = Image.FromStream(stream))
                {
                    TileImage = new Bitmap(image);
                }
            }
            catch (WebException wex)
            {
                wex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return TileImage;
        }

        public static MapTile GetTileOfBucket(double longitude, double latitude, int zoom)
        {

            // The parameters arrive longitude first, but getGoogleMeters takes latitude first, so
            // they are swapped here; the result is a top-down tile number.
            return getGoogleMapTile(getGoogleMeters(latitude, longitude), zoom);

        }

    }

}
