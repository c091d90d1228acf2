/*
 * Reads MapInfo-style .PRJ projection text. One path lists the names of the usable entries in a
 * file. The other path builds a Localizer from a named entry. The path-based overloads check the
 * file name, open the file for shared reading, and hand a TextReader to the reader-based
 * overloads; the stream is disposed when they return. The private helpers each consume consecutive
 * lines from the same TextReader, so the order in which they are called decides which lines each
 * one parses. They signal bad input with null, a no-op operation or a default value rather than
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.Geodesy
{
    /// <summary>
    ///     Tool to transform geographic coordinates.
    /// </summary>
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        #region Public Methods

        /// <summary>
        ///     Gets the names of all projections inside a MapInfo .PRJ file.
        /// </summary>
        /// <param name="fileName">The file name of the .PRJ file.</param>
        /// <returns>The projection names.</returns>
        /// <exception cref="ArgumentException">fileName must not be empty</exception>
        /// <exception cref="FileNotFoundException">file not found</exception>
        public static ICollection<string> GetMapInfoProjectionNames(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException(@"fileName must not be empty", nameof(fileName));

            if (!System.IO.File.Exists(fileName))
                throw new FileNotFoundException("file not found", fileName);

            // FileShare.Read lets other readers keep the file open while it is parsed; both usings
            // close the reader and stream even if parsing throws.
            using (var stream = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(stream))
            {
                return GetMapInfoProjectionNames(reader);
            }
        }

        /// <summary>
        ///     Gets the names of all projections inside a MapInfo .PRJ file.
        /// </summary>
        /// <param name="reader">The reader that reads the text.</param>
        /// <returns>The projection names.</returns>
        /// <exception cref="ArgumentNullException">reader</exception>
        public static ICollection<string> GetMapInfoProjectionNames(TextReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException(nameof(reader));

            var result = new List<string>();

            // Peek returning -1 marks the end of input; ReadLine can still yield null, which is
            // why the next check handles null too.
            while (reader.Peek() != -1)
            {
                var line = reader.ReadLine();
                // Only lines whose first character is a double quote are entries; blank lines and
                // any other text are skipped silently.
                if (line == null || line.Length == 0 || line[0] != '\"')
                    continue;

                // p is the position of the closing quote. For the line "Zone 3", 8, 1033 the name
                // becomes Zone 3 and the rest is split after the quote.
                var p = line.IndexOf('\"', 1);
                var projectionName = line.Substring(1, p - 1);
                // Names starting with this literal are excluded from the result, compared
                // ordinally and only at position 0.
                if (projectionName.IndexOf(@"Fehlende", StringComparison.Ordinal) == 0)
                    continue;

                // Splitting the text after the closing quote leaves an empty first element before
                // the leading comma, so the first number after the name is at index 1. In the
                // example above that element is " 8".
                var restOfLine = line.Substring(p + 1).Split(',');
                if (restOfLine.Length < 2)
                    continue;
                int id;
                // NumberStyles.Integer permits the surrounding spaces left by the split, so " 8"
                // parses to 8. Non-numeric fields drop the entry.
                if (!int.TryParse(restOfLine[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    continue;

                // Only the last three digits are tested, so 1001 and 2000 are skipped like 1 and
                // 0, while 8 and 1033 (33) are kept.
                id = id%1000;
                if (id == 0 || id == 1)
                    continue;

                result.Add(projectionName);
            }

            return result;
        }

        /// <summary>
        ///     Creates a <see cref="Localizer" /> based on  a MapInfo .PRJ file.
        /// </summary>
        /// <param name="fileName">The file name of the .PRJ file.</param>
        /// <param name="name">Filter for the name pof the projection that shall be loaded.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">fileName must not be empty</exception>
        /// <exception cref="FileNotFoundException">file not found</exception>
        public static Localizer CreateFromMapInfoProjection(string fileName, string name)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException(@"fileName must not be empty", nameof(fileName));

            if (!System.IO.File.Exists(fileName))
                throw new FileNotFoundException("file not found", fileName);

            using (var stream = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(stream))
            {
                // Delegates to the reader-based overload with the same name filter, so file and
                // stream inputs are parsed identically.
                return CreateFromMapInfoProjection(reader, name);
            }
        }

        private static IMapProjection ReadProjection(TextReader a)
        {
            // The first line of the block is read and discarded before the two numeric codes.
            a.ReadLine();
            byte g, h;
            // g selects the projection type in the final switch. Parsing as byte rejects negative
            // values and values above 255, returning null.
            if (!byte.TryParse(a.ReadLine()?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out g))
                return null;

            // h selects the reference ellipsoid; any code other than 0, 3, 4, 5, 7 or 10 makes the
            // method return null.
            if (!byte.TryParse(a.ReadLine()?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out h))
                return null;

            ReferenceEllipsoid ellipsoid;

            switch (h)
            {
                case 0:
                    ellipsoid = ReferenceEllipsoid.Bessel1841;
                    break;
                case 3:
                    ellipsoid = ReferenceEllipsoid.International1924;
                    break;
                case 4:
                    ellipsoid = ReferenceEllipsoid.Krassowsky1940;
                    break;
                case 5:
                    ellipsoid = ReferenceEllipsoid.Grs1980;
                    break;
                case 7:
                    ellipsoid = ReferenceEllipsoid.BesselModified1918;
                    break;
                case 10:
                    ellipsoid = ReferenceEllipsoid.Clarke1880Ign;
                    break;
                default:
                    return null;
            }


            double x0, y0, lat0, lon0, scale, stand1, stand2, azimuth;

            // The eight numeric lines come in a fixed order: y0, x0, lat0, scale, lon0, azimuth,
            // stand1, stand2. Each is parsed invariantly, so a comma decimal separator fails. All
            // are read before the projection is chosen, so every type consumes the same lines even
            // when it ignores azimuth or the standard parallels.
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out y0))
                return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out x0))
                return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat0))
                return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out scale))
                return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lon0))
                return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture,
                out azimuth)) return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture,
                out stand1)) return null;
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture,
                out stand2)) return null;

            // Both offsets are negated before use: an x0 line of 500000 becomes -500000 in the
            // TopocentricPoint. Codes 0 and 2 map to Transverse Mercator, 1 and 4 to Lambert 2SP,
            // 3 to Krovak, and 5 and 7 to oblique stereographic.
            switch (g)
            {
                case 0:
                case 2:
                    return
                        new TransverseMercatorProjection(
                            new TransverseMercatorProjectionParameters(new GeographicPoint(lon0, lat0), scale,
                                new TopocentricPoint(-x0, -y0)), ellipsoid);
                case 1:
                case 4:
                    return
                        new LambertConicConformal2SPProjection(
                            new LambertConicConformal2SPProjectionParameters(new GeographicPoint(lon0, lat0), stand1,
                                stand2, new TopocentricPoint(-x0, -y0)), ellipsoid);

                case 3:
                    return
                        new KrovakProjection(
                            new KrovakProjectionParameters(new GeographicPoint(lon0, lat0), azimuth, stand1, scale,
                                new TopocentricPoint(-x0, -y0)), ellipsoid);

                case 5:
                case 7:
                    return
                        new ObliqueStereographicProjection(
                            new ObliqueStereographicProjectionParameters(new GeographicPoint(lon0, lat0), scale,
                                new TopocentricPoint(-x0, -y0)), ellipsoid);

                default:
                    return null;
            }
        }

        private static ICoordinateOperation<GeographicPoint, GeographicPoint> ReadTransformation(TextReader a)
        {
            // Any line other than this exact trimmed marker, including end of input, yields a
            // no-op operation. In that case only one line has been consumed.
            if (a.ReadLine()?.Trim() != @"Molodensky-Badekas")
                return new NoCoordinateOperation<GeographicPoint>();
            // After the marker, the next raw line is passed as the grid file argument, with
            // bilinear interpolation in the forward direction.
            return
                new GravsoftFileInterpolation(
                    new GravsoftFileInterpolationParameters(a.ReadLine(), GridInterpolationMethod.Bilinear,
                        CoordinateOperationDirection.Forward));
        }

        private static bool ReadLine(TextReader a)
        {
            var b = a.ReadLine();
            // Consumes one line and reports whether it equals the marker that ReadTransformation
            // tests. A null line gives false.
            return b?.Trim() == @"Molodensky-Badekas";
        }

        private static GeocentricTransformationParameters TryReadBursaWolf(TextReader a)
        {
            double dx, dy, dz, rx, ry, rz, scaleFactor;
            // The seven values are read in order dx, dy, dz, rx, ry, rz, scale factor. The first
            // unparsable one stops reading and returns the default struct, so a caller cannot tell
            // failure apart from all-zero parameters.
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dx))
                return default(GeocentricTransformationParameters);
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
                return default(GeocentricTransformationParameters);
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dz))
                return default(GeocentricTransformationParameters);
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out rx))
                return default(GeocentricTransformationParameters);
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out ry))
                return default(GeocentricTransformationParameters);
            if (!double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out rz))
                return default(GeocentricTransformationParameters);
            if (
                !double.TryParse(a.ReadLine()?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture,
                    out scaleFactor))
                return default(GeocentricTransformationParameters);
            // The three shifts form a GeocentricPoint and the three rotations a
            // GeocentricRotation, joined with the scale factor as the seventh value.
            return
                new GeocentricTransformationParameters(new GeocentricPoint(dx, dy, dz),
                    new GeocentricRotation(rx, ry, rz),
                    scaleFactor);
        }

        #endregion
    }
}
