/*
 * Builds a map projection from an XML node that describes a coordinate reference system.
 * ConvertProjection looks up the node's Method attribute in a fixed table, then collects the
 * numeric attributes under canonical parameter names, converting the angular ones to radians. It
 * then passes those values to the constructor of the matching projection class, together with the
 * ellipsoid parameters. Any value that is absent or unparsable reaches the constructor as NaN.
 * GetAxesOrder separately reads a yes/no attribute from a node and turns it into an east-first or
 * north-first flag.
 */
namespace ZalriVia.Geodesy
{
    using ZalriVia.Geodesy.MapProjections;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;
    using System.Xml.Serialization;

    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        #region Methods

        /// <summary>
        /// Converts an XML node into a map projection.
        /// </summary>
        /// <param name="node">The XML node from which the map projection will be extracted.</param>
        /// <param name="ellipsoidParameters">The coordinate reference system's ellipsoid parameters.</param>
        /// <returns>An <see cref="IMapProjection" />.</returns>
        /// <exception cref="NotSupportedException">
        /// The given XML node does not represent a known map projection.
        /// </exception>
        private static IMapProjection ConvertProjection(XmlNode node, EllipsoidParameters ellipsoidParameters)
        {
            // NOTE: Angular quantities must be in radians.

            // Convert the projection method string into a map projection method.
            String methodName = node?.Attributes?["Method"]?.Value ?? String.Empty;

            // Keys are matched with the dictionary's default ordinal, case-sensitive comparer, so
            // "transverseMercator" or "Transverse Mercator" is not found. The two conic 2SP names
            // map to different enum values even though they share one case in the switch below.
            Dictionary<String, CoordinateOperationMethod> methods = new Dictionary<String, CoordinateOperationMethod>
            {
                { "TransverseMercator", CoordinateOperationMethod.TransverseMercator },
                { "SwissObliqueCylindrical", CoordinateOperationMethod.SwissObliqueCylindrical },
                { "ObliqueStereographic", CoordinateOperationMethod.ObliqueStereographic },
                { "LambertConicConformal2SP", CoordinateOperationMethod.LambertConicConformal2SP },
                { "LambertConicConformal1SP", CoordinateOperationMethod.LambertConicConformal1SP },
                { "LambertConicConformal2SPBelgium", CoordinateOperationMethod.LambertConicConformal2SPBelgium },
                { "CassiniSoldner", CoordinateOperationMethod.CassiniSoldner },
                { "KrovakNorthOrientated", CoordinateOperationMethod.KrovakNorthOrientated },
            };

            // A null node, a node without attributes or a node without a Method attribute yields
            // an empty method name, which is not a key. Such a node therefore raises
            // NotSupportedException rather than a NullReferenceException.
            if (!methods.TryGetValue(methodName, out CoordinateOperationMethod projectionMethod))
            {
                throw new NotSupportedException("The given XML node does not represent a known map projection.");
            }

            // Attribute aliases and the projection parameter names they stand for.
            Dictionary<String, String> parameterAliases = new Dictionary<String, String>
            {
                { "Longitude-of-origin", "LongitudeOfOrigin" },
                { "Latitude-of-origin", "LatitudeOfOrigin" },
                { "False-easting", "FalseEasting" },
                { "False-northing", "FalseNorthing" },
                { "Scale-factor", "ScaleFactorAtOrigin" },
                { "Standard-parallel-1", "StandardParallel1Latitude" },
                { "Standard-parallel-2", "StandardParallel2Latitude" },
            };

            // Attributes may also be written directly under these canonical names, so
            // LatitudeOfOrigin and Latitude-of-origin are both accepted. Any attribute that is
            // neither an alias nor in this list, Method included, is skipped.
            List<String> knownParameterNames = new List<String>
            {
                "LongitudeOfOrigin",
                "LatitudeOfOrigin",
                "FalseNorthing",
                "FalseEasting",
                "ScaleFactorAtOrigin",
                "StandardParallel1Latitude",
                "StandardParallel2Latitude",
            };

            // Only these four entries are converted to radians. False easting, false northing and
            // scale factor are stored exactly as parsed.
            List<String> angularParameterNames = new List<String>
            {
                "LongitudeOfOrigin",
                "LatitudeOfOrigin",
                "StandardParallel1Latitude",
                "StandardParallel2Latitude",
            };

            // Convert the XML node attributes into a projection parameter dictionary.
            Dictionary<String, Double> parameters = new Dictionary<String, Double>();

            // When the node has no attributes the dictionary stays empty, and every projection
            // parameter below becomes NaN.
            if (node?.Attributes != null)
            {
                // Attributes are visited in document order, which decides which of two clashing
                // entries is added first.
                foreach (XmlAttribute parameter in node.Attributes)
                {
                    // An alias is translated to its canonical name here; a non-alias name falls
                    // through to the canonical-name check.
                    if (!parameterAliases.TryGetValue(parameter.Name, out String parameterName))
                    {
                        if (!knownParameterNames.Contains(parameter.Name))
                        {
                            continue;
                        }

                        // Reaching this line means the name is itself a canonical parameter name.
                        parameterName = parameter.Name;
                    }

                    // NumberStyles.Float with the invariant culture accepts forms such as "-12.5"
                    // and "1.5e3" but rejects "500,000" and "12,5". An attribute that fails to
                    // parse is skipped silently, so its parameter later defaults to NaN instead of
                    // causing an error.
                    if (Double.TryParse(parameter.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Double value))
                    {
                        // Values read under their canonical name or through an alias, such as
                        // Latitude-of-origin, are converted to radians when angular. For example,
                        // LatitudeOfOrigin="45" and Latitude-of-origin="45" are both stored as
                        // about 0.785398.
                        if (angularParameterNames.Contains(parameterName))
                        {
                            // The raw number is treated as degrees because AngleUnit.Degree is
                            // passed. A value already in radians would be converted a second time.
                            value = Angle.ToRadian(value, AngleUnit.Degree);
                        }

                        // Add throws ArgumentException on a repeated key. A node carrying both
                        // Scale-factor="0.9996" and ScaleFactorAtOrigin="0.9996" therefore fails
                        // on the second attribute, because both resolve to ScaleFactorAtOrigin.
                        parameters.Add(parameterName, value);
                    }
                }
            }

            // Apply a known pattern to the map projection, else, default.
            switch (projectionMethod)
            {
                // Every case reads its entries with TryGetValue and substitutes NaN for any that
                // are missing. Every case also passes String.Empty as the last argument of the
                // parameters object.
                case CoordinateOperationMethod.TransverseMercator:
                {
                    // For example, LongitudeOfOrigin="9", LatitudeOfOrigin="0",
                    // Scale-factor="0.9996" and False-easting="500000" with no northing give an
                    // origin of about (0.157080, 0) radians, a scale of 0.9996 and a false origin
                    // of (500000, NaN).
                    return new TransverseMercatorProjection(new TransverseMercatorProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        parameters.TryGetValue("ScaleFactorAtOrigin", out Double scaleFactorAtOrigin) ? scaleFactorAtOrigin : Double.NaN,
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters);
                }
                // The same five values as the transverse Mercator case are read, in the same
                // order, for the Swiss oblique cylindrical parameters.
                case CoordinateOperationMethod.SwissObliqueCylindrical:
                {
                    return new SwissObliqueCylindricalProjection(new SwissObliqueCylindricalProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        parameters.TryGetValue("ScaleFactorAtOrigin", out Double scaleFactorAtOrigin) ? scaleFactorAtOrigin : Double.NaN,
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters);
                }
                // The oblique stereographic case reads the same five values in the same order as
                // the two cases above.
                case CoordinateOperationMethod.ObliqueStereographic:
                {
                    return new ObliqueStereographicProjection(new ObliqueStereographicProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        parameters.TryGetValue("ScaleFactorAtOrigin", out Double scaleFactorAtOrigin) ? scaleFactorAtOrigin : Double.NaN,
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters);
                }
                // This case and the Belgium variant use one parameter type. No scale factor is
                // read here, so a Scale-factor attribute is parsed but ignored.
                case CoordinateOperationMethod.LambertConicConformal2SP:
                case CoordinateOperationMethod.LambertConicConformal2SPBelgium:
                {
                    // projectionMethod is passed on so that the constructor receives which of the
                    // two conic variants was requested.
                    return new LambertConicConformal2SPProjection(new LambertConicConformal2SPProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        parameters.TryGetValue("StandardParallel1Latitude", out Double standardParallel1Latitude) ? standardParallel1Latitude : Double.NaN,
                        parameters.TryGetValue("StandardParallel2Latitude", out Double standardParallel2Latitude) ? standardParallel2Latitude : Double.NaN,
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters,
                        projectionMethod);
                }
                // The one-standard-parallel form takes a scale factor in place of the two standard
                // parallels. Any Standard-parallel attributes on the node are ignored.
                case CoordinateOperationMethod.LambertConicConformal1SP:
                {
                    return new LambertConicConformal1SPProjection(new LambertConicConformal1SPProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        parameters.TryGetValue("ScaleFactorAtOrigin", out Double scaleFactorAtOrigin) ? scaleFactorAtOrigin : Double.NaN,
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters);
                }
                // Only the origin and the false easting and northing are read, so both scale
                // factor and standard parallels are ignored for Cassini-Soldner.
                case CoordinateOperationMethod.CassiniSoldner:
                {
                    return new CassiniSoldnerProjection(new CassiniSoldnerProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters);
                }
                // The Krovak argument named azimuthAtOrigin is filled from the
                // StandardParallel2Latitude entry, and the next argument from
                // StandardParallel1Latitude. Both entries were converted to radians during
                // parsing.
                case CoordinateOperationMethod.KrovakNorthOrientated:
                {
                    // The method is passed as a literal enum value here, which equals
                    // projectionMethod in this case.
                    return new KrovakProjection(new KrovakProjectionParameters(
                        new GeographicPoint(
                            parameters.TryGetValue("LongitudeOfOrigin", out Double longitudeOfOrigin) ? longitudeOfOrigin : Double.NaN,
                            parameters.TryGetValue("LatitudeOfOrigin", out Double latitudeOfOrigin) ? latitudeOfOrigin : Double.NaN),
                        parameters.TryGetValue("StandardParallel2Latitude", out Double azimuthAtOrigin) ? azimuthAtOrigin : Double.NaN,
                        parameters.TryGetValue("StandardParallel1Latitude", out Double standardParallel1Latitude) ? standardParallel1Latitude : Double.NaN,
                        parameters.TryGetValue("ScaleFactorAtOrigin", out Double scaleFactorAtOrigin) ? scaleFactorAtOrigin : Double.NaN,
                        new TopocentricPoint(parameters.TryGetValue("FalseEasting", out Double falseEasting) ? falseEasting : Double.NaN, parameters.TryGetValue("FalseNorthing", out Double falseNorthing) ? falseNorthing : Double.NaN),
                        string.Empty
                        ),
                        ellipsoidParameters,
                        CoordinateOperationMethod.KrovakNorthOrientated);
                }
                // Returns null for any method value that has no case above, instead of throwing as
                // the lookup step does.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the axes order must be ENU (<c>true</c>) or NEU (<c>false</c>) during the projection.
        /// </summary>
        /// <param name="node">The XML node from which the axes order will be extracted.</param>
        /// <returns><c>true</c>, if the axes order is ENU; <c>false</c>, if it is NEU.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The given XML node value is invalid.
        /// </exception>
        internal static Boolean GetAxesOrder(XmlNode node)
        {
            // The value is upper-cased with the invariant culture, so "yes", "Yes" and "YES" all
            // match. A missing attribute makes the switch value null, which falls to the default
            // case. A null node throws NullReferenceException before the switch, because
            // node.Attributes is read without a null check.
            switch (node.Attributes?["Easting-northing"]?.Value.ToUpperInvariant())
            {
                // true selects easting-before-northing (ENU) order.
                case "YES":
                    return true;
                case "NO":
                    return false;
                default:
                    // Any other text, such as "TRUE", "1" or an empty string, is rejected here
                    // rather than being given a default order.
                    throw new ArgumentOutOfRangeException(nameof(node));
            }
        }

        #endregion
    }
}
