/*
 * Builds Localizer instances and topocentric transformations from Carlson localization and site
 * calibration data. A localization is read from a file, decoded as ISO-8859-2, or from a reader.
 * Its first character chooses the parser: '<' selects the XML format and 'C' the text format. The
 * XML path sorts each Point element into horizontal and vertical control pairs and passes them to
 * CreateFromIdenticalPoints. The text path reads a WKT line and then hands the rest of the same
 * reader to the site calibration parser. That parser pairs local with topocentric coordinates,
 * fits a similarity transformation to the flagged pairs, and may chain an inclined plane after it.
 */
namespace ZalriVia.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using GridInterpolations;
    using MapProjections;
    using TopocentricTransformations;

    /// <content>Creates <see cref="Localizer"/> instances from Carlson localization and site calibration data.</content>
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        /// <summary>
        /// DebuggerBrowsableState.Never hides these backing fields from the debugger's variable
        /// windows, so only the public members show when an instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double gridConvergence;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string wellKnownText;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string geographicGridFileName = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TopocentricPoint topocentricOrigin = TopocentricPoint.Origin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double referenceHeight = double.MinValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string topocentricGridFileName = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double gridSize = 100d;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string comment = string.Empty;

        /// <summary>Initializes a new instance of the <see cref="Localizer"/> class.</summary>
        public Localizer()
        {
        }

        /// <summary>Occurs when the geographic grid update has completed.</summary>
        public event EventHandler<GridUpdateCompletedEventArgs<GeographicPoint>> GeographicGridUpdateCompleted;

        /// <summary>Occurs when the geographic grid update has started.</summary>
        public event EventHandler<GridUpdateStartedEventArgs> GeographicGridUpdateStarted;

        /// <summary>Occurs when the geographic interpolator has been updated.</summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>> GeographicInterpolatorUpdated;


        /// <summary>
        /// Initializes a new instance of the <see cref="Localizer"/> class.
        /// </summary>
        /// <param name="fileName">Path and file name to load the Carlson localization settings from.</param>
        /// <returns>
        /// Returns a new instance of the <see cref="Localizer"/> class.
        /// </returns>
        public static Localizer CreateFromCarlsonLocalization(string fileName)
        {
            // Null, empty and whitespace-only names are rejected before the file system is
            // touched.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException(Resources.StringCannotBeNullEmptyOrWhitespace, nameof(fileName));
            }

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(Resources.FileNotFound, fileName);
            }

            // FileShare.Read lets other processes keep reading the file while it is open here, and
            // both usings close the stream once parsing returns.
            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(fs, Encoding.GetEncoding("ISO-8859-2")))
            {
                // Parsing finishes inside the usings, so the reader is still open for the whole
                // parse.
                Localizer localizer = CreateFromCarlsonLocalization(reader);
                // When the data supplies no name, the file name without its extension is used; for
                // example, "site.loc" becomes "site".
                if (localizer.Name.Length == 0)
                {
                    localizer.Name = Path.GetFileNameWithoutExtension(fileName);
                }

                return localizer;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Localizer"/> class.
        /// </summary>
        /// <param name="reader">Text reader to load the Carlson localization settings from.</param>
        /// <returns>
        /// Returns a new instance of the <see cref="Localizer"/> class.
        /// </returns>
        public static Localizer CreateFromCarlsonLocalization(TextReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            // Peek looks at the first character without consuming it, so the chosen parser still
            // sees the whole input. Any other start gives NotSupportedException, and so do leading
            // whitespace and an empty reader, where Peek returns -1.
            switch (reader.Peek())
            {
                case '<':
                    return CreateFromCarlsonXmlLocalization(reader);

                case 'C':
                    return CreateFromCarlsonTextLocalization(reader);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Creates a topocentric transformation from a Carlson site calibration file.
        /// </summary>
        /// <param name="fileName">Path and file name to load the Carlson site calibration settings from.</param>
        /// <returns>
        /// Returns a new instance of the <see cref="ICoordinateOperation{T}"/> class that computes topocentric coordinates based on the
        /// Carlson site calibration parameters.
        /// </returns>
        public static ICoordinateOperation<TopocentricPoint, TopocentricPoint> CreateFromCarlsonSiteCalibration(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException(Resources.StringCannotBeNullEmptyOrWhitespace, nameof(fileName));
            }

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(Resources.FileNotFound, fileName);
            }

            // The calibration file is opened with the StreamReader default encoding, not the
            // ISO-8859-2 used for localization files.
            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(fs))
            {
                return CreateFromCarlsonSiteCalibration(reader);
            }
        }

        /// <summary>
        /// Creates a topocentric transformation from Carlson site calibration data.
        /// </summary>
        /// <param name="reader">Text reader to load the Carlson site calibration settings from.</param>
        /// <returns>
        /// Returns a new instance of the <see cref="ICoordinateOperation{T}"/> class that computes topocentric coordinates based on the
        /// Carlson site calibration parameters.
        /// </returns>
        public static ICoordinateOperation<TopocentricPoint, TopocentricPoint> CreateFromCarlsonSiteCalibration(
            TextReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }


            // All non-blank lines are split into comma-separated fields before any of them is
            // parsed.
            List<string[]> values = new List<string[]>();
            while (reader.Peek() != -1)
            {
                // A line without commas still yields a one-element array, which then fails at
                // split[1] below; blank lines are skipped.
                string line = reader.ReadLine();
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                values.Add(line.Split(','));
            }

            List<TopocentricPoint> myVertices = new List<TopocentricPoint>();
            List<TopocentricPoint> topocentricVertices = new List<TopocentricPoint>();

            List<TopocentricPoint> controlPoints = new List<TopocentricPoint>();
            List<double> controlZHeights = new List<double>();

            double val;

            // Columns 0–2 hold the local northing, easting and height, and columns 3–5 the
            // topocentric ones; columns 6 and 7 are not read. Column 8 is the horizontal flag and
            // column 9 the vertical flag. A row with fewer than ten fields throws
            // IndexOutOfRangeException, while an unparsable number becomes NaN instead of failing.
            // For example, "100,200,10,5000,6000,12,a,b,1,0" adds one pair to the similarity lists
            // and no control point.
            foreach (string[] split in values)
            {
                double northing = double.TryParse(split[0], NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                    ? val
                    : double.NaN;
                double easting = double.TryParse(split[1], NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                    ? val
                    : double.NaN;
                double height = double.TryParse(split[2], NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                    ? val
                    : double.NaN;
                TopocentricPoint myVertex = new TopocentricPoint((Length)northing, (Length)easting, (Length)height);

                northing = double.TryParse(split[3], NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                    ? val
                    : double.NaN;
                easting = double.TryParse(split[4], NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                    ? val
                    : double.NaN;
                height = double.TryParse(split[5], NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                    ? val
                    : double.NaN;
                TopocentricPoint topocentricVertex = new TopocentricPoint((Length)northing, (Length)easting, (Length)height);

                // After trimming, only the exact text "1" sets a flag; "Y", "true" and "01" leave
                // it off.
                bool isMatchNeeded = split[8].Trim().ToUpperInvariant() == "1";
                if (isMatchNeeded)
                {
                    myVertices.Add(myVertex);
                    topocentricVertices.Add(topocentricVertex);
                }

                bool iszMatchNeeded = split[9].Trim().ToUpperInvariant() == "1";
                if (!iszMatchNeeded)
                {
                    continue;
                }

                // The control point takes the topocentric easting as its first coordinate, the
                // topocentric northing as its second and the negated local height as its third.
                // Its target value is the negated topocentric height.
                controlPoints.Add(new TopocentricPoint((Length)topocentricVertex.Easting, (Length)topocentricVertex.Northing, (Length)(-myVertex.Height)));
                controlZHeights.Add(-topocentricVertex.Height);
            }

            // The similarity is estimated from the horizontally flagged pairs only, whatever the
            // vertical flags say.
            var similarityTransformation = new SimilarityGeometricTransformation(
                EstimateSimilarityGeometricTransformationParameters(myVertices, topocentricVertices));

            // With no vertically flagged rows there is nothing to fit a plane to, so the
            // similarity alone is the result.
            if (controlPoints.Count == 0)
            {
                return similarityTransformation;
            }

            var inclinedPlaneParameters = EstimateInclinedPlaneParameters(controlPoints, controlZHeights);

            // A zero plane estimate would leave heights unchanged, so only the similarity is
            // returned. Otherwise the collection lists the similarity ahead of the inclined plane.
            return inclinedPlaneParameters.IsZero
                ? similarityTransformation
                : new ConcatenatedTransformationCollection<TopocentricPoint>
                    {
                        similarityTransformation,
                        new InclinedPlane(inclinedPlaneParameters)
                    };
        }

        private static Localizer CreateFromCarlsonXmlLocalization(TextReader reader)
        {
            // Setting XmlResolver to null on both the document and the reader stops external
            // resources named in the XML from being fetched.
            XmlDocument document = new XmlDocument
                {
                    XmlResolver = null
                };
            using (XmlReader localReader = XmlReader.Create(reader, new XmlReaderSettings { XmlResolver = null }))
            {
                try
                {
                    // Malformed XML yields an empty default Localizer rather than an exception.
                    document.Load(localReader);
                }
                catch (XmlException)
                {
                    return new Localizer();
                }
            }

            // The root element must be Localization; any other root also gives an empty Localizer.
            XmlNode localization = document.SelectSingleNode("/Localization");
            if (localization == null)
            {
                return new Localizer();
            }

            XmlNodeList list = localization.SelectNodes("/Localization/Point");
            // Each point's Name is upper-cased and split on backslashes. If any segment equals
            // GPSTOOLS_EXPORTED_POINT, the whole file is treated as an export and an empty
            // Localizer is returned. For example, "Base\gpstools_exported_point" matches, but
            // "GPSTOOLS_EXPORTED_POINT_2" does not.
            if (list.Cast<XmlNode>().Where(x => x.Attributes != null).Select(
                x =>
                    new List<string>(x.Attributes["Name"].Value.ToUpperInvariant().Split(new[] { "\\" }, StringSplitOptions.None)))
                .Any(values => values.Any(y => y == "GPSTOOLS_EXPORTED_POINT")))
            {
                return new Localizer();
            }

            List<GeographicPoint> geographicVertices = new List<GeographicPoint>();
            List<GeographicPoint> geographicControlPoints = new List<GeographicPoint>();

            List<TopocentricPoint> topocentricVertices = new List<TopocentricPoint>();
            List<TopocentricPoint> topocentricControlPoints = new List<TopocentricPoint>();

            // The same Point query runs again here, and the null case falls through to
            // CreateFromIdenticalPoints with four empty lists.
            XmlNodeList pointList = localization.SelectNodes("/Localization/Point");
            if (pointList == null)
            {
                return CreateFromIdenticalPoints(
                    geographicVertices,
                    topocentricVertices,
                    geographicControlPoints,
                    topocentricControlPoints);
            }

            foreach (XmlNode point in pointList)
            {
                // Every coordinate starts as NaN, so a point that lacks one of its LLHAndXYZ
                // entries keeps NaN in that slot of the points built below.
                double geographicLatitude = double.NaN,
                       geographicLongitude = double.NaN,
                       geographicHeight = double.NaN,
                       topocentricNorthing = double.NaN,
                       topocentricEasting = double.NaN,
                       topocentricHeight = double.NaN;

                bool isHorizontalControl = false,
                     isVerticalControl = false;

                // The XPath is relative, so each point sees only its own LLHAndXYZ nodes.
                XmlNodeList geographicAndTopocentricCoordinates = point.SelectNodes("LLHAndXYZ");

                double value;
                if (!(geographicAndTopocentricCoordinates is null))
                {
                    foreach (XmlNode geographicOrTopocentricCoordinate in geographicAndTopocentricCoordinates)
                    {
                        double coordinateValue;
                        // The value is parsed before the name is checked, so an unparsable number
                        // becomes NaN; the two flag cases ignore it and read the attribute through
                        // IsTrueValue instead.
                        value = double.TryParse(
                            geographicOrTopocentricCoordinate.Attributes?["Value"]?.Value,
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture,
                            out coordinateValue)
                            ? coordinateValue
                            : double.NaN;

                        string attribute = geographicOrTopocentricCoordinate.Attributes?["Name"].Value;

                        // If a name occurs twice under one point, the later node overwrites the
                        // earlier value. Names outside these eight cases are ignored.
                        switch (attribute)
                        {
                            case "Latitude":
                                geographicLatitude = value;
                                break;
                            case "Longitude":
                                geographicLongitude = value;
                                break;
                            case "Ellipsoid Height":
                                geographicHeight = value;
                                break;
                            case "Local N":
                                topocentricNorthing = value;
                                break;
                            case "Local E":
                                topocentricEasting = value;
                                break;
                            case "Local Z":
                                topocentricHeight = value;
                                break;
                            case "Use in Horizontal Control Flag":
                                isHorizontalControl = IsTrueValue(geographicOrTopocentricCoordinate);
                                break;
                            case "Use in Vertical Control Flag":
                                isVerticalControl = IsTrueValue(geographicOrTopocentricCoordinate);
                                break;
                        }
                    } // foreach (XmlNode)
                } // if (!(geographicAndTopocentricCoordinates is null))

                // A point flagged for both uses lands in both list pairs, and a point with neither
                // flag is dropped. The geographic and topocentric lists of each pair grow
                // together, so index i in one matches index i in the other.
                if (isHorizontalControl)
                {
                    // Latitude and longitude are taken as degrees and the ellipsoid height as
                    // meters.
                    geographicVertices.Add(
                        new GeographicPoint(
                            geographicLatitude,
                            geographicLongitude,
                            geographicHeight,
                            AngleUnit.Degree,
                            LengthUnit.Meter));
                    topocentricVertices.Add(new TopocentricPoint((Length)topocentricNorthing, (Length)topocentricEasting, (Length)topocentricHeight));
                }

                if (!isVerticalControl)
                {
                    continue;
                }

                geographicControlPoints.Add(
                    new GeographicPoint(
                        geographicLatitude,
                        geographicLongitude,
                        geographicHeight,
                        AngleUnit.Degree,
                        LengthUnit.Meter));
                // The vertical pair keeps the same coordinates as the horizontal pair; only the
                // list it is added to differs.
                topocentricControlPoints.Add(new TopocentricPoint((Length)topocentricNorthing, (Length)topocentricEasting, (Length)topocentricHeight));
            }

            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            return CreateFromIdenticalPoints(
                geographicVertices,
                topocentricVertices,
                geographicControlPoints,
                topocentricControlPoints);
        }

        /// <summary>
        /// Reads a control flag of a Carlson point: only the value "1" turns it on, as in the text format.
        /// </summary>
        private static bool IsTrueValue(XmlNode node) => node.Attributes?["Value"]?.Value?.Trim() == "1";

        /// <summary>
        /// The first line is read as WKT. The rest of the same reader then goes to the site
        /// calibration parser, so the order of these two calls must not change.
        /// </summary>
        private static Localizer CreateFromCarlsonTextLocalization(TextReader reader)
        {
            Localizer result = CreateFromWktText(reader.ReadLine(), string.Empty);

            // The calibration result replaces the TopocentricTransformation set by the WKT step,
            // and its rows must follow the ten-column layout described above.
            result.TopocentricTransformation = CreateFromCarlsonSiteCalibration(reader);

            return result;
        }
    }
}
