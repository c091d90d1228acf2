/*
 * Builds Localizer instances from XPAD XML definitions and lists the coordinate system names such
 * a definition holds. Each public entry point loads the whole input into an XmlDocument with
 * external resolution turned off, and malformed XML yields a new Localizer or an empty name list
 * instead of an exception. The named overload links a Localization element to its CoordinateSystem
 * and GeoTransformation elements through their Name attributes. The unnamed overload switches on
 * the Type of a single XM/CoordinateSystem element and passes it to one of three private builders.
 * The named overload and the RTS_Pad builder share the ellipsoid and geocentric-transformation
 * readers, while the two pad-based builders take their projection from pad coordinates instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.Geodesy
{
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        /// <summary>
        /// Creates a localizer from a named XPAD localization definition.
        /// </summary>
        /// <param name="reader">
        /// An XML reader positioned on the XM attribute.
        /// </param>
        /// <param name="name">
        /// The name of the coordinate reference system to load.
        /// </param>
        /// <returns>
        /// A new <see cref="Localizer"/> instance that represents the CRS identified by
        /// the name parameter; or a new <see cref="Localizer"/> instance if the XML could
        /// not be parsed or no such CRS was found.
        /// </returns>
        public static Localizer CreateFromXPadCoordinateSystem(XmlReader reader, string name)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            // A null, empty or all-whitespace name is rejected before any XML is read.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException(Strings.CoordinateReferenceSystemNameIsNotDefined, nameof(name));
            }

            // Setting XmlResolver to null stops the document from fetching external DTDs or
            // entities while it loads.
            var document = new XmlDocument { XmlResolver = null };

            try
            {
                // Loading reads from the reader's current position. Only XmlException is caught,
                // so other failures, such as I/O errors, still propagate.
                document.Load(reader);
            }
            catch (XmlException)
            {
                // As users may wish to use their own files where we do not
                // know the exact format / structure, we let parsign errors
                // be silent
                return new Localizer();
            }

            // If several Localization elements share the name, SelectSingleNode takes the first in
            // document order, and the match is case-sensitive.
            var xpadLocalizationNode = document.SelectSingleNode("XM/Localizations/Localization[@Name=\"" + name + "\"]");

            if (xpadLocalizationNode == null)
            {
                // Return identity localizer
                return new Localizer();
            }

            // From here on, each missing piece raises ArgumentException against the reader, unlike
            // the silent fallbacks above. A localization that was found but cannot be completed is
            // treated as a broken definition.
            var systemName = xpadLocalizationNode.Attributes?["System"]?.Value;

            if (string.IsNullOrWhiteSpace(systemName))
            {
                throw new ArgumentException(Strings.LocalizationDefinitionIsMissingSystemName, nameof(reader));
            }

            var coordinateSystemNode = document.SelectSingleNode("XM/CoordinateSystems/CoordinateSystem[@Name=\"" + systemName + "\"]");

            if (coordinateSystemNode == null)
            {
                throw new ArgumentException(Strings.LocalizationDefinitionIsMissingSystemName, nameof(reader));
            }

            // The ellipsoid is read from the attributes of the CoordinateSystem element itself. A
            // default value means that SemiMajor or the inverse flattening could not be read.
            var ellipsoidParameters = GeneratedGetEllipsoid(coordinateSystemNode);

            if (ellipsoidParameters == default(EllipsoidParameters))
            {
                throw new ArgumentException(Strings.LocalizationDefinitionIsMissingSystemName, nameof(reader));
            }

            // The projection is read from the Localization element, not from the CoordinateSystem
            // element, using the ellipsoid just parsed.
            var mapProjection = ConvertProjection(xpadLocalizationNode, ellipsoidParameters);

            if (mapProjection == null)
            {
                throw new ArgumentException(Strings.LocalizationDefinitionIsMissingSystemName, nameof(reader));
            }

            // The geographic transformation is found through the GeoTransformation attribute, in
            // the same way the system was found through System.
            var geographicTransformationName = xpadLocalizationNode.Attributes["GeoTransformation"]?.Value;

            if (string.IsNullOrWhiteSpace(geographicTransformationName))
            {
                throw new ArgumentException(Strings.LocalizationDefinitionIsMissingSystemName, nameof(reader));
            }

            var geoTransformationNode = document.SelectSingleNode("XM/GeoTransformations/GeoTransformation[@Name=\"" + geographicTransformationName + "\"]");

            if (geoTransformationNode == null)
            {
                throw new ArgumentException(Strings.LocalizationDefinitionIsMissingSystemName, nameof(reader));
            }

            // GeneratedGetGeographicTransformation throws NotSupportedException for a Type from 2
            // to 255, and that exception is not caught here.
            var geographicTransformation = GeneratedGetGeographicTransformation(geoTransformationNode, ellipsoidParameters);

            var localizer = new Localizer
            {
                Name = name,
                MapProjection = mapProjection,
                GeographicTransformation = geographicTransformation,
            };

            return localizer;
        }

        /// <summary>
        /// Creates a localizer from an XPAD coordinate system definition file.
        /// </summary>
        /// <param name="fileName">
        /// The file name to read the localization(s) from.
        /// </param>
        /// <returns>
        /// A new <see cref="Localizer"/> instance that represents the CRS defined in
        /// the file; or a new <see cref="Localizer"/> instance if the CRS could
        /// not be parsed or was undefined.
        /// </returns>
        public static Localizer CreateFromXPadCoordinateSystem(string fileName)
        {
            // The path is checked before opening, so an empty or absent path fails with
            // ArgumentException or FileNotFoundException rather than with an error from File.Open.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException(Strings.EmptyFileName, nameof(fileName));
            }

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(Strings.FileNameDoesNotExist, fileName);
            }

            // FileShare.Read lets other readers open the file while this one holds it. Both the
            // stream and the reader are disposed when the method leaves, including on exceptions.
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
            {
                // This delegates to the unnamed reader overload, so it reads the single
                // XM/CoordinateSystem form, not a named Localization.
                var localizer = CreateFromXPadCoordinateSystem(reader);

                // A localizer whose name is empty, such as one built from a nested
                // CoordinateSystem without a Name, takes the file name without its extension, so
                // "site.xml" gives "site".
                if (localizer.Name.Length == 0)
                {
                    localizer.Name = Path.GetFileNameWithoutExtension(fileName);
                }

                return localizer;
            }
        }

        /// <summary>
        /// Creates a localizer from an XPAD coordinate system definition encoded as XML.
        /// </summary>
        /// <param name="reader">
        /// The XML reader that is located on the CoordinateSystems element.
        /// </param>
        /// <returns>
        /// A new <see cref="Localizer"/> instance that represents the CRS identified by
        /// the reader instance; or a new <see cref="Localizer"/> instance if the CRS could
        /// not be parsed or was undefined.
        /// </returns>
        public static Localizer CreateFromXPadCoordinateSystem(XmlReader reader)
        {
            // The loading policy is the same as in the named overload: no external resolution, and
            // malformed XML returns a new Localizer.
            var document = new XmlDocument { XmlResolver = null };

            try
            {
                document.Load(reader);
            }
            catch (XmlException)
            {
                // As users may wish to use their own files where we do not
                // know the exact format / structure, we let parsign errors
                // be silent
                return new Localizer();
            }

            // Only the first XM/CoordinateSystem element is used. The plural CoordinateSystems
            // container, read by the named overload and by GetXPadCoordinateSystemNames, is not
            // consulted here.
            var coordinateSystemNode = document.SelectSingleNode("XM/CoordinateSystem");

            if (coordinateSystemNode == null)
            {
                return new Localizer();
            }

            // A missing or unreadable NODEHEIGHT becomes 0, so the builders add no offset for it.
            var nodeHeight = double.TryParse(coordinateSystemNode.Attributes?["NODEHEIGHT"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var height) ? height : 0d;

            var type = coordinateSystemNode.Attributes?["Type"]?.Value;

            // A string switch compares ordinally and case-sensitively, so "rts_pad", any other
            // value or a missing Type falls to the default and returns a new Localizer.
            switch (type)
            {
                case "RTS_Pad":
                    return GeneratedLocalizerFromCoordinateSystem(coordinateSystemNode, nodeHeight);

                case "RTS_Pads":
                    return GeneratedLocalizerFromMultipleRtsPads(coordinateSystemNode, nodeHeight);

                // Type "ProjectionGEF" is handled by the single-pad builder, which centres an
                // oblique stereographic projection on one pad.
                case "ProjectionGEF":
                    return GeneratedLocalizerFromSingleRtsPad(coordinateSystemNode, nodeHeight);

                default:
                    return new Localizer();
            }
        }

        /// <summary>
        /// Lists the Name attributes of the CoordinateSystems entries in a file, after the same
        /// path checks as the file-based factory.
        /// </summary>
        public static ICollection<string> GetXPadCoordinateSystemNames(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException(Strings.EmptyFileName, nameof(fileName));
            }

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(Strings.FileNameDoesNotExist, fileName);
            }

            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
            {
                return GetXPadCoordinateSystemNames(reader);
            }
        }

        /// <summary>
        /// Names come back in document order, leaving out entries without a Name attribute and
        /// keeping duplicates. On malformed XML the result is a fixed-size empty array, so Add on
        /// it throws, while the other paths return a List.
        /// </summary>
        public static ICollection<string> GetXPadCoordinateSystemNames(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            var document = new XmlDocument { XmlResolver = null };

            try
            {
                document.Load(reader);
            }
            catch (XmlException)
            {
                // As users may wish to use their own files where we do not
                // know the exact format / structure, we let parsign errors
                // be silent
                return Array.Empty<string>();
            }

            var nodeList = document.SelectNodes("XM/CoordinateSystems/CoordinateSystem");

            var list = new List<string>();

            if (nodeList == null)
            {
                return list;
            }

            list.AddRange(nodeList.Cast<XmlNode>().Select(a => a.Attributes?["Name"]?.Value).Where(a => a != null));

            return list;
        }

        private static Localizer GeneratedLocalizerFromMultipleRtsPads(XmlNode xmlNode, double height)
        {
            // Two pairs of parallel lists are filled. Pads flagged FactUpdated go into the first
            // pair and pads flagged FactUpdatedProj into the model pair, so geographic and
            // projected points stay index-aligned within each pair.
            var latitudes = new List<GeographicPoint>();
            var latitudesModel = new List<GeographicPoint>();
            var eastings = new List<TopocentricPoint>();
            var eastingsModel = new List<TopocentricPoint>();

            var countNode = xmlNode?.SelectSingleNode("Count");

            var count = int.TryParse(countNode?.Attributes?["Value"]?.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var xmlCount) ? xmlCount : 0;

            for (int i = 0; i < count; i++)
            {
                var numberedPad = $"Pad{i.ToString(CultureInfo.InvariantCulture)}";

                // The Geo and Proj nodes are looked up under the coordinate system node, not under
                // the pad node, so they must be siblings of the numbered pad element.
                var padNode = xmlNode?.SelectSingleNode(numberedPad);

                // bool.TryParse sets its out value to false when parsing fails, so each flag is
                // true only for an attribute reading "true" in any letter case. The result of the
                // & expression is discarded.
                _ = bool.TryParse(padNode?.Attributes?["FactUpdated"]?.Value, out var isGeographicDefined) & isGeographicDefined;
                _ = bool.TryParse(padNode?.Attributes?["FactUpdatedProj"]?.Value, out var isProjectionDefined) & isProjectionDefined;

                var geoNode = xmlNode?.SelectSingleNode(numberedPad + "Geo");

                // An unreadable latitude, longitude or height becomes NaN rather than zero, and
                // such a point is still added if its flags are set.
                var pointGeographic = new GeographicPoint(
                double.TryParse(geoNode?.Attributes?["Latitude"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var geoLatitude) ? geoLatitude : double.NaN,
                double.TryParse(geoNode?.Attributes?["Longitude"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var geoLongitude) ? geoLongitude : double.NaN,
                double.TryParse(geoNode?.Attributes?["GeoHeight"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var geoHeight) ? geoHeight : double.NaN);

                var projectionNode = xmlNode?.SelectSingleNode(numberedPad + "Proj");

                var pointProjection = new TopocentricPoint(
                double.TryParse(projectionNode?.Attributes?["Easting"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var projectionEasting) ? projectionEasting : double.NaN,
                double.TryParse(projectionNode?.Attributes?["Northing"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var projectionNorthing) ? projectionNorthing : double.NaN,
                double.TryParse(projectionNode?.Attributes?["ProjHeight"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var projectionHeight) ? projectionHeight : double.NaN);

                // A pad can land in both pairs, in one of them, or in neither when both flags are
                // false.
                if (isGeographicDefined)
                {
                    latitudes.Add(pointGeographic);
                    eastings.Add(pointProjection);
                }

                if (!isProjectionDefined)
                {
                    continue;
                }

                latitudesModel.Add(pointGeographic);
                eastingsModel.Add(pointProjection);
            }

            // All four lists are passed on as built, and any of them may be empty when no pad
            // carries the matching flag.
            var localizer = CreateFromIdenticalPoints(
                latitudes,
                eastings,
                latitudesModel,
                eastingsModel);

            // A missing NODEHEIGHT arrives as 0, so it adds no offset.
            if (height != 0)
            {
                // The offset is assigned over whatever transformation the point fit left on the
                // localizer, not chained with it.
                localizer.GeographicTransformation = new ZalriVia.Geodesy.GeographicTransformations.VerticalOffset(new ZalriVia.Geodesy.GeographicTransformations.VerticalOffsetParameters(height, string.Empty));
            }

            return localizer;
        }

        /// <summary>
        /// Builds one oblique stereographic projection on the WGS 84 ellipsoid, centred on the
        /// pad's latitude and longitude with unity scale. The MOPParameters easting and northing
        /// are passed as the projection's projected offset point.
        /// </summary>
        private static Localizer GeneratedLocalizerFromSingleRtsPad(XmlNode xmlNode, double height)
        {
            var padNode = xmlNode?.SelectSingleNode("Pad");

            // Each missing or unreadable value becomes NaN and is passed on as such into the
            // projection and the height sum.
            var padLatitude = double.TryParse(padNode?.Attributes?["Latitude"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude) ? latitude : double.NaN;
            var padLongitude = double.TryParse(padNode?.Attributes?["Longitude"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude) ? longitude : double.NaN;
            var padHeight = double.TryParse(padNode?.Attributes?["GeoHeight"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var geoHeight) ? geoHeight : double.NaN;

            var mopParameterNode = xmlNode?.SelectSingleNode("MOPParameters");

            var mopEasting = double.TryParse(mopParameterNode?.Attributes?["Easting"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var easting) ? easting : double.NaN;
            var mopNorthing = double.TryParse(mopParameterNode?.Attributes?["Northing"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var northing) ? northing : double.NaN;
            var mopHeight = double.TryParse(mopParameterNode?.Attributes?["ProjHeight"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var projectionHeight) ? projectionHeight : double.NaN;

            // The localizer name comes from the Pad element and is null when that attribute is
            // absent.
            var name = padNode?.Attributes?["Name"]?.Value;

            var localizer = new Localizer
            {
                Name = name,
                MapProjection = new ObliqueStereographicProjection(new ObliqueStereographicProjectionParameters(
                    new GeographicPoint(padLatitude, padLongitude),
                    ScaleFactor.Unity,
                    new TopocentricPoint(mopEasting, mopNorthing),
                    string.Empty),
                    ReferenceEllipsoid.Wgs84),
            };

            // The offset combines NODEHEIGHT with the pad's two heights. For NODEHEIGHT 0,
            // GeoHeight 45.2 and ProjHeight 10, the sum is 0 - 45.2 + 10 = -35.2.
            var heightSum = height - padHeight + mopHeight;

            // Only an exact zero skips the offset. If either pad height is missing, the sum is
            // NaN, which compares unequal to 0, so an offset of NaN is set.
            if (heightSum != 0d)
            {
                localizer.GeographicTransformation = new ZalriVia.Geodesy.GeographicTransformations.VerticalOffset(new ZalriVia.Geodesy.GeographicTransformations.VerticalOffsetParameters(heightSum, string.Empty));
            }

            return localizer;
        }

        /// <summary>
        /// Reads three children of the outer node: a nested CoordinateSystem for the name and
        /// projection, LocalEllipsoid for the ellipsoid, and GeoTransformation for the geocentric
        /// shift. A missing nested node, an unreadable ellipsoid or a projection that cannot be
        /// built yields a new Localizer.
        /// </summary>
        private static Localizer GeneratedLocalizerFromCoordinateSystem(XmlNode xmlNode, double height)
        {
            var coordinateSystemNode = xmlNode?.SelectSingleNode("CoordinateSystem");

            if (coordinateSystemNode == null)
            {
                return new Localizer();
            }

            // An absent Name gives an empty string, which the file-based factory replaces with the
            // file name.
            var name = coordinateSystemNode.Attributes?["Name"]?.Value ?? string.Empty;

            // xmlNode cannot be null here, because the child lookup above found a node under it.
            var localEllipsoidNode = xmlNode.SelectSingleNode("LocalEllipsoid");

            var ellipsoidParameters = GeneratedGetEllipsoid(localEllipsoidNode);

            if (ellipsoidParameters == default(EllipsoidParameters))
            {
                return new Localizer();
            }

            var mapProjection = ConvertProjection(coordinateSystemNode, ellipsoidParameters);

            if (mapProjection == null)
            {
                return new Localizer();
            }

            var geoNode = xmlNode.SelectSingleNode("GeoTransformation");

            // A missing GeoTransformation node still produces a transformation, since each read
            // falls back to a default: the position vector method, NaN shift, rotation and scale,
            // and a zero reference point.
            var geographicTransformation = GeneratedGetGeographicTransformation(geoNode, ellipsoidParameters);

            // GeographicTransformation is not set in the initializer, so the method test below
            // reads either its default value or the offset assigned next.
            var localizer = new Localizer
            {
                Name = name,
                MapProjection = mapProjection,
            };

            // A zero height, including one from a missing NODEHEIGHT, adds no offset. Any other
            // height does add one.
            if (height != 0d)
            {
                localizer.GeographicTransformation = new ZalriVia.Geodesy.GeographicTransformations.VerticalOffset(new ZalriVia.Geodesy.GeographicTransformations.VerticalOffsetParameters(height, string.Empty));
            }

            // When the current transformation reports an Unknown method, the geocentric
            // transformation replaces it. Otherwise a fresh vertical offset of the same height is
            // listed ahead of the geocentric step in a concatenated chain; for example, NODEHEIGHT
            // 2.5 gives offset 2.5 followed by the geocentric transformation.
            if (localizer.GeographicTransformation.Method == CoordinateOperationMethod.Unknown)
            {
                localizer.GeographicTransformation = geographicTransformation;
            }
            else
            {
                localizer.GeographicTransformation = new ConcatenatedTransformationCollection<GeographicPoint>
                {
                    new ZalriVia.Geodesy.GeographicTransformations.VerticalOffset(new ZalriVia.Geodesy.GeographicTransformations.VerticalOffsetParameters(height, string.Empty)),
                    geographicTransformation,
                };
            }

            return localizer;
        }

        /// <summary>
        /// Reads an ellipsoid from the SemiMajor and inverse flattening attributes. A null node, or
        /// either value missing, returns default(EllipsoidParameters), which every caller treats as
        /// failure.
        /// </summary>
        private static EllipsoidParameters GeneratedGetEllipsoid(XmlNode xmlNode)
        {
            var name = xmlNode?.Attributes?["Name"]?.Value ?? string.Empty;

            var localEllipsoidSemiMajor = double.TryParse(xmlNode?.Attributes?["SemiMajor"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var semiMajor) ? semiMajor : double.NaN;

            // XML attribute names are case-sensitive, so InvFlatt is tried first and INVFLATT
            // second. A node carrying only INVFLATT="298.257" next to SemiMajor still yields a
            // valid ellipsoid.
            if (!double.TryParse(xmlNode?.Attributes?["InvFlatt"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var localEllipsoidInverseFlattening)
                && !double.TryParse(xmlNode?.Attributes?["InvFlatt".ToUpperInvariant()]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out localEllipsoidInverseFlattening))
            {
                localEllipsoidInverseFlattening = double.NaN;
            }

            return (double.IsNaN(localEllipsoidSemiMajor) || double.IsNaN(localEllipsoidInverseFlattening)) ? default(EllipsoidParameters) : new EllipsoidParameters(localEllipsoidSemiMajor, localEllipsoidInverseFlattening, name);
        }

        private static ZalriVia.Geodesy.GeographicTransformations.GeocentricTransformation GeneratedGetGeographicTransformation(XmlNode xmlNode, EllipsoidParameters ellipsoid)
        {
            // byte.TryParse fails for missing text and for values outside 0 to 255, such as "-1"
            // or "300", and all of these become -1. Both -1 and 0 select the position vector
            // method, 1 selects Molodensky-Badekas, and 2 to 255 throw NotSupportedException.
            var typeInteger = byte.TryParse(xmlNode?.Attributes?["Type"]?.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out byte type) ? type : -1;

            var method = typeInteger switch
            {
                -1 => CoordinateOperationMethod.PositionVectorTransformationGeographic2D,
                0 => CoordinateOperationMethod.PositionVectorTransformationGeographic2D,
                1 => CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic2D,
                _ => throw new NotSupportedException(Strings.XPadDefinitionOnlyMolodenskyBadekasOrPositionVector),
            };

            // Missing shift, rotation and scale values become NaN, while a missing reference point
            // coordinate becomes 0.
            var tx = double.TryParse(xmlNode?.Attributes?["Tx"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var txValue) ? txValue : double.NaN;
            var ty = double.TryParse(xmlNode?.Attributes?["Ty"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var tyValue) ? tyValue : double.NaN;
            var tz = double.TryParse(xmlNode?.Attributes?["Tz"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var tzValue) ? tzValue : double.NaN;
            var rx = double.TryParse(xmlNode?.Attributes?["Rx"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var rxValue) ? rxValue : double.NaN;
            var ry = double.TryParse(xmlNode?.Attributes?["Ry"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var ryValue) ? ryValue : double.NaN;
            var rz = double.TryParse(xmlNode?.Attributes?["Rz"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var rzValue) ? rzValue : double.NaN;
            var scale = double.TryParse(xmlNode?.Attributes?["Scale"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var scaleValue) ? scaleValue : double.NaN;
            var referenceX = double.TryParse(xmlNode?.Attributes?["RefX"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var referenceXValue) ? referenceXValue : 0.0;
            var referenceY = double.TryParse(xmlNode?.Attributes?["RefY"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var referenceYValue) ? referenceYValue : 0.0;
            var referenceZ = double.TryParse(xmlNode?.Attributes?["RefZ"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var referenceZValue) ? referenceZValue : 0.0;

            // The scale is first read as parts per million and converted to a unity factor. If
            // that factor's magnitude is at most 1.00005, the value is treated as ppm and
            // re-expressed, negated, through a ScaleFactor; otherwise it is only negated. A NaN
            // scale fails the comparison and stays NaN after negation.
            if (Math.Abs(ScaleFactor.ToUnity(scale, ScaleFactorUnit.PartsPerMillion)) <= 1.00005)
            {
                scale = (double)new ScaleFactor(-scale, ScaleFactorUnit.PartsPerMillion);
            }
            else
            {
                scale *= -1;
            }

            // Every shift, rotation, scale and reference-point value is sign-flipped before use,
            // so the file's values are applied in the opposite sense, with rotations taken in arc
            // seconds. GRS 1980 and the parsed ellipsoid follow the parameters, in that order.
            return new GeocentricTransformation(
                new GeocentricTransformationParameters(
                    new GeocentricPoint(-tx, -ty, -tz),
                    new GeocentricRotation(-rx, -ry, -rz, AngleUnit.ArcSecond),
                    new ScaleFactor(scale, ScaleFactorUnit.Unity),
                    new GeocentricPoint(-referenceX, -referenceY, -referenceZ),
                    string.Empty),
                EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980],
                ellipsoid,
                method);
        }
    }
}
