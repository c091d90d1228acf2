using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using ZalriVia.GnssPositioning.Geodesy;

namespace ZalriVia.GnssPositioning.Geodesy
{
    /// <summary>
    /// Provides information on the current time zone for the user's location.
    /// </summary>
    public static class GoogleTimeZone
    {
        /// <summary>
        /// Calculates timezone from given coordinates for the current UTC time.
        /// </summary>
        /// <param name="coordinates">The <see cref="CoordinatesGeodetic"/> to get timezone for.</param>
        /// <returns>
        /// Value indicating the time zone offset received from Google in seconds relative to Coordinated Universal Time (UTC),
        /// or 0 when the offset could not be determined.
        /// </returns>
        public static int GetTimeZone(CoordinatesGeodetic coordinates)
        {
            // Queries with the current time so that the daylight-saving offset matches now.
            return GetTimeZone(coordinates, DateTime.UtcNow);
        }

        /// <summary>
        /// Calculates timezone from given coordinates for the given UTC time.
        /// </summary>
        /// <param name="coordinates">The <see cref="CoordinatesGeodetic"/> to get timezone for.</param>
        /// <param name="utcTime">UTC timestamp to be used as a reference.</param>
        /// <returns>
        /// Value indicating the time zone offset received from Google in seconds relative to Coordinated Universal Time (UTC),
        /// or 0 when the offset could not be determined.
        /// </returns>
        public static int GetTimeZone(CoordinatesGeodetic coordinates, DateTime utcTime)
        {
            // Replaces the process-wide certificate callback for every HTTPS request in the
            // AppDomain, accepting only certificates with no policy errors.
            ServicePointManager.ServerCertificateValidationCallback =
                (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

            // See https://developers.google.com/maps/documentation/timezone
            // UTC time as string representing seconds since 01.01.1970.
            string timeStamp = ((int)(utcTime - new DateTime(1970, 1, 1)).TotalSeconds).ToString(CultureInfo.InvariantCulture);

            // Latitude and longitude as string.
            string locationCoordinates = coordinates.Latitude.ToString("F9", CultureInfo.InvariantCulture) + "," +
                coordinates.Longitude.ToString("F9", CultureInfo.InvariantCulture);

            // Build web request.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                new Uri("https://maps.googleapis.com/maps/api/timezone/xml?location=" + locationCoordinates +
                "&timestamp=" + timeStamp + "&sensor=true"));

            // Set client type. 'ZalriVia GNSS Rover' == easy identification from the Google server logs.
            request.UserAgent = "ZalriVia GNSS Rover";
            // Each lookup is a one-off request, so the connection is not held open.
            request.KeepAlive = false;
            request.Timeout = 20000; // 20 seconds

            // Send web request to Google server and read response.
            HttpWebResponse response = null;
            try
            {
                // Timeouts and HTTP errors both surface as WebException and yield 0. Callers
                // therefore cannot tell the UTC zone apart from a failure.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException)
            {
                return 0;
            }

            Stream reader = response.GetResponseStream();
            StreamReader writer = new StreamReader(reader);
            string data = writer.ReadToEnd();
            reader.Close();
            writer.Close();
            response.Close();

            // Parse response received from Google server.
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(data);
            }
            catch (XmlException)
            {
                return 0;
            }

            // If the root element is missing, root is null and HasChildNodes throws rather than
            // returning 0.
            XmlNode root = doc["TimeZoneResponse"];
            if (!root.HasChildNodes)
            {
                return 0;
            }

            XmlElement stat = root["status"];
            // Any status other than OK, such as a quota or request error, yields the 0 fallback.
            if (stat.InnerText != "OK")
            {
                return 0;
            }

            int raw = 0;
            int dst = 0;
            try
            {
                // Offsets are parsed as float because the service may send decimals. Truncation to
                // whole seconds is enough for zone offsets.
                raw = (int)float.Parse(root["raw_offset"].InnerText, CultureInfo.InvariantCulture);
                dst = (int)float.Parse(root["dst_offset"].InnerText, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0;
            }

            // The total offset is the base zone plus daylight saving. For example, 7200 + 3600
            // gives 10800 seconds (+3 h).
            return raw + dst;
        }

        /// <summary>
        /// Gets the local time for specified UTC time and coordinates.
        /// </summary>
        /// <param name="utcTime">The UTC time.</param>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>Local time for specified UTC.</returns>
        public static DateTime GetLocalTime(DateTime utcTime, CoordinatesGeodetic coordinates)
        {
            // The offset is looked up for the same instant, so the DST state matches utcTime.
            return utcTime.AddSeconds(GetTimeZone(coordinates, utcTime));
        }
    }
}
