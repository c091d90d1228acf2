/*
 * Builds Localizer instances from the CoordinateSystem element of a LandXML document and from the
 * line-based LOK format. For LandXML, GetLandXmlLocalizations reports which definition kinds a
 * document offers (WKT or spatial reference id). CreateFromLandXml builds a localizer from the
 * chosen kind, and GetLandXmlSpatialReferenceId returns only the normalized "EPSG:..." code.
 * Reference ids are resolved through LocalizationManager presets: first as written, then by
 * UTM-zone detection, then from the east/north fragment attributes and an NTV2 grid list kept in
 * resources. The LOK reader walks bracketed sections in one pass and then combines projection,
 * geocentric shift and datum transformation. Each file-name overload opens the file read-only and
 * delegates to its reader overload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.Wkt;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Implements a class for georeferencing.
    /// </summary>
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        /// <summary>
        /// Creates a localization from a LandXml file.
        /// </summary>
        /// <param name="fileName">The LandXml file name</param>
        /// <param name="definition">Definition of coordinate system.</param>
        /// <param name="countryCode">Country code of localization</param>
        /// <returns></returns>
        public static Localizer CreateFromLandXml(string fileName, LandXmlCoordinateSystem definition, string countryCode)
        {
            // The file is opened read-only with shared read access and disposed before returning,
            // so the reader overload does all parsing.
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = XmlReader.Create(fs, new XmlReaderSettings { XmlResolver = null /* to disable DTD processing */}))
            {
                var localization = CreateFromLandXml(reader, definition, countryCode);
                // A definition that carries no name of its own takes the file name without
                // extension, e.g. "site.xml" gives "site".
                if (localization.Name.Length == 0)
                {
                    localization.Name = Path.GetFileNameWithoutExtension(fileName);
                }

                return localization;
            }
        }

        /// <summary>
        /// Creates a localization from a LandXml definition.
        /// </summary>
        /// <param name="reader">The xml reader with LandXml definition.</param>
        /// <param name="definition">Definition of coordinate system.</param>
        /// <param name="countryCode">Country code of localization</param>
        public static Localizer CreateFromLandXml(XmlReader reader, LandXmlCoordinateSystem definition, string countryCode)
        {
            const string projectedRefenceSystemNodeName = "CoordinateSystem";

            const string wktAttributeName = "horizontalCoordinateSystemDatum";
            const string sridAttributeName = "spatialReferenceId";

            const string geographicEastAttributeName = "horizontalDatumZero2DxAdjust";
            const string geographicNorthAttributeName = "horizontalDatumZero2DyAdjust";

            const string geogCSNodeName = "//GovtalkDictionaryRecord/Geog-CS/Authority";

            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // The caller must pick a concrete kind, normally one of the values returned by
            // GetLandXmlLocalizations.
            if (definition == LandXmlCoordinateSystem.Unknown)
            {
                throw new ArgumentException(Resources.ResourceKeys.ExceptionWhileReadingLandXmlFile, "definition");
            }

            var document = new XmlDocument { XmlResolver = null /* to disable DTD processing */ };
            try
            {
                // Malformed XML does not throw here. It yields a default Localizer, whereas a
                // well-formed document lacking the expected data throws ArgumentException further
                // down.
                document.Load(reader);
            }
            catch (XmlException)
            {
                return new Localizer();
            }

            var manager = new XmlNamespaceManager(document.NameTable);
            if (document.DocumentElement != null)
            {
                // The "gml" prefix is bound to whatever namespace the root element uses.
                manager.AddNamespace("gml", document.DocumentElement.NamespaceURI);
            }

            // Both branches read attributes from this single CoordinateSystem node. Without it no
            // definition of either kind can be built.
            var projectedRefenceSystemNode = document.SelectSingleNode(projectedRefenceSystemNodeName, manager);
            if (projectedRefenceSystemNode == null)
            {
                throw new ArgumentException(Resources.ResourceKeys.ExceptionWhileReadingLandXmlFile, "reader");
            }

            switch (definition)
            {
                case LandXmlCoordinateSystem.Wkt:
                    // LandXml declaration should be like this:
                    // <CoordinateSystem name="Unknown" horizontalCoordinateSystemDatum="WKT:GEOGCS[&quot;ETRS89 / UTM zone 33N&quot;,DATUM[&quot;WGS 84&quot;,SPHEROID[&quot;WGS 84&quot;,6378137,298.257223563,AUTHORITY[&quot;EPSG&quot;,&quot;7030&quot;]],TOWGS84[0,0,0,0,0,0,0],AUTHORITY[&quot;EPSG&quot;,&quot;6326&quot;]],PRIMEM[&quot;Greenwich&quot;,0,AUTHORITY[&quot;EPSG&quot;,&quot;8901&quot;]],UNIT[&quot;degree&quot;,0.0174532925199433,AUTHORITY[&quot;EPSG&quot;,&quot;9102&quot;]],AUTHORITY[&quot;EPSG&quot;,&quot;4326&quot;]]" grid="Grid 1" group="Grid 1" horizontalDatumZero2DxAdjust="456" horizontalDatumZero2DyAdjust="456" spatialReferenceId="EPSG:25833">
                    var wktDeclaration = projectedRefenceSystemNode.Attributes?[wktAttributeName];
                    if (wktDeclaration == null)
                    {
                        throw new ArgumentException(Resources.ResourceKeys.ExceptionWhileReadingLandXmlFile, "reader");
                    }

                    var wktDocument = new WktDocument();
                    // The attribute value is HTML-decoded before parsing, so entity-encoded quotes
                    // such as &quot; become real quotes that the WKT parser expects.
                    wktDocument.LoadWkt(System.Net.WebUtility.HtmlDecode(wktDeclaration.Value));
                    // Exactly one top-level WKT token is accepted. Zero or several tokens are
                    // rejected rather than picking one.
                    if (wktDocument.Tokens.Count != 1)
                    {
                        throw new ArgumentException(Resources.ResourceKeys.ExceptionWhileReadingLandXmlFile, "reader");
                    }

                    // Include only one element: PROJCS / GEOGCS
                    var firstToken = wktDocument.Tokens[0].GetTokenType().ToKeyword();
                    if (firstToken != TokenType.ProjectedCoordinateSystem && firstToken != TokenType.GeographicCoordinateSystem)
                    {
                        throw new ArgumentException(Resources.ResourceKeys.ExceptionWhileReadingLandXmlFile, "reader");
                    }
                    // The cast is valid only because the token type was just checked to be PROJCS
                    // or GEOGCS.
                    var localization = CreateFromWkt((ICrsToken)wktDocument.Tokens[0]);
                    wktDeclaration = projectedRefenceSystemNode.Attributes[sridAttributeName];
                    // A non-blank spatialReferenceId attribute overrides whatever identifier the
                    // WKT produced. A blank one leaves the WKT result unchanged.
                    if (wktDeclaration != null && !string.IsNullOrWhiteSpace(wktDeclaration.Value))
                    {
                        localization.SpatialReferenceId = wktDeclaration.Value;
                    }

                    return localization;
                case LandXmlCoordinateSystem.SpatialReferenceId:
                    // LandXml declaration should be like this:
                    // <CoordinateSystem name="Unknown" horizontalDatumZero2DxAdjust="456" horizontalDatumZero2DyAdjust="456" spatialReferenceId="EPSG:25833">

                    // Check, if SRID value is known:
                    var sridDeclaration = projectedRefenceSystemNode.Attributes?[sridAttributeName];
                    // Resolution order is: the full spatialReferenceId, then the east/north
                    // fragments, then an NTV2 grid lookup. The first success wins, and if all fail
                    // the method throws after the switch.
                    if (!string.IsNullOrWhiteSpace(sridDeclaration?.Value))
                    {
                        var (success, presetLocalization) = CreateLocalizationFromSrid(sridDeclaration.Value, countryCode);
                        if (success)
                        {
                            return presetLocalization;
                        }
                    }

                    // Check, if SRID fragments are known:
                    var geographicEastDeclaration = projectedRefenceSystemNode.Attributes?[geographicEastAttributeName];
                    var geographicNorthDeclaration = projectedRefenceSystemNode.Attributes?[geographicNorthAttributeName];
                    if (!string.IsNullOrWhiteSpace(geographicEastDeclaration?.Value) && 
                        !string.IsNullOrWhiteSpace(geographicNorthDeclaration?.Value))
                    {
                        var (success, fragmentLocalization) = CreateLocalizationFromSridFragments(geographicEastDeclaration.Value, geographicNorthDeclaration.Value, countryCode);
                        if (success)
                        {
                            return fragmentLocalization;
                        }

                        // Additionally check, if it is an NTV2 grid:
                        var nodeGeogCSNew = document.SelectSingleNode(geogCSNodeName, manager);
                        var geogCSValue = nodeGeogCSNew?.Attributes?["Value"]?.Value ?? string.Empty;
                        if (geogCSValue.ToUpperInvariant().Contains("NTV2"))
                        {
                            var (success2, localization2) = CreateLocalizationFromNtv2(geographicEastDeclaration.Value.ToUpperInvariant(), geographicNorthDeclaration.Value.ToUpperInvariant(), countryCode);
                            if (success2)
                            {
                                return localization2;
                            }
                        }
                    }

                    // Falling out of the switch means no strategy produced a localizer, which ends
                    // in the ArgumentException below.
                    break;
            }

            throw new ArgumentException(Resources.ResourceKeys.ExceptionWhileReadingLandXmlFile, "reader");
        }

        /// <summary>
        /// Normalizes an identifier to "EPSG:&lt;code&gt;" and resolves it to a preset. The result
        /// is a (success, localizer) pair with a null localizer on failure.
        /// </summary>
        private static (bool success, Localizer localization) CreateLocalizationFromSrid(string sridDeclaration, string countryCode)
        {
            // Only the last colon-separated piece is kept; empty pieces are dropped. For example
            // "urn:ogc:def:crs:EPSG::25833" yields "25833", which becomes "EPSG:25833".
            var tokens = sridDeclaration.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            var code = tokens[tokens.Length - 1].ToUpperInvariant();
            // A code with no colon but an "EPSG" prefix, such as "EPSG25833", gets the colon
            // inserted after the fourth character, giving "EPSG:25833".
            if (code.StartsWith("EPSG:".Substring(0, 4), StringComparison.Ordinal))
            {
                code = code.Insert(4, ":");
            }
            else
            {
                code = "EPSG:" + code;
            }

            // Is it a UTM zone presets?
            if (LocalizationManager.ContainsPreset(code, countryCode))
            {
                return (true, CreateFromPreset(code, countryCode));
            }

            // Is it an unknown derived UTM zone presets?
            if (LocalizationManager.TryDetectUtmZoneSrid(code, out var replacementCode))
            {
                return (true, CreateFromPreset(replacementCode, countryCode));
            }

            return (false, null);
        }

        /// <summary>
        /// Combines the east and north fragments into one compound code and resolves it the same
        /// way as a plain identifier: preset first, then UTM-zone detection.
        /// </summary>
        private static (bool success, Localizer localization) CreateLocalizationFromSridFragments(string geographicEastDeclaration, string geographicNorthDeclaration, string countryCode)
        {
            var sridDeclaration = CreateSridFromFragments(geographicEastDeclaration, geographicNorthDeclaration);
            if (LocalizationManager.ContainsPreset(sridDeclaration, countryCode))
            {
                return (true, CreateFromPreset(sridDeclaration, countryCode));
            }

            return LocalizationManager.TryDetectUtmZoneSrid(sridDeclaration, out var code) 
                ? (true, CreateFromPreset(code, countryCode)) 
                : (false, null);
        }

        /// <summary>
        /// Resolves NTV2 fragments through Resources.SourceGridList. Each line of that list is
        /// split on ';' and its second field is compared with "EPSG:" plus a fragment, so every
        /// line must contain at least one semicolon.
        /// </summary>
        private static (bool success, Localizer localization) CreateLocalizationFromNtv2(string geographicEastDeclaration, string geographicNorthDeclaration, string countryCode)
        {
            var epsg = $"EPSG:{geographicNorthDeclaration}";
            var epsg2 = $"EPSG:{geographicEastDeclaration}";
            var strings = Resources.SourceGridList.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Takes the first field of the first line whose second field equals "EPSG:" plus the
            // north value. If no line matches, the result is empty.
            var code = strings.Select(z => new { z, parts = z.Split(new[] { ';' }) }).Where(z => z.parts[1] == epsg).Select(z => z.parts[0]).FirstOrDefault() ?? string.Empty;
            var code2 = strings.Select(z => new { z, parts = z.Split(new[] { ';' }) }).Where(z => z.parts[1] == epsg2).Select(z => z.parts[1]).FirstOrDefault() ?? string.Empty;
            // Both lookups must succeed; if either fragment is missing from the grid list, the
            // NTV2 attempt fails.
            if (code.Length <= 0 || code2.Length <= 0)
            {
                return (false, null);
            }

            var sridDeclaration = code + ":" + code2;
            if (LocalizationManager.ContainsPreset(sridDeclaration, countryCode))
            {
                return (true, CreateFromPreset(sridDeclaration, countryCode));
            }

            if (LocalizationManager.TryDetectUtmZoneSrid(sridDeclaration, out var lookUpCode))
            {
                return (true, CreateFromPreset(lookUpCode, countryCode));
            }

            // Only a second code with the "EPSG:" prefix gets a retry, in which leading characters
            // are cut from it before the same preset and UTM checks run again.
            if (!code2.StartsWith("EPSG:", StringComparison.Ordinal))
            {
                return (false, null);
            }
                   
            // ReSharper disable once PossibleOverlookedConcatenationCheck
            sridDeclaration = code + ":" + code2.Remove(0, 6);
            if (LocalizationManager.ContainsPreset(sridDeclaration, countryCode))
            {
                return (true, CreateFromPreset(sridDeclaration, countryCode));
            }

            return LocalizationManager.TryDetectUtmZoneSrid(sridDeclaration, out var shortcode) 
                ? (true, CreateFromPreset(shortcode, countryCode)) 
                : (false, null);
        }

        /// <summary>
        /// Builds "EPSG:&lt;east&gt;:&lt;north&gt;" from the last colon-separated piece of each
        /// fragment, with any leading "EPSG" dropped. For example "EPSG:25833" and "5783" give
        /// "EPSG:25833:5783".
        /// </summary>
        private static string CreateSridFromFragments(string geographicEastDeclaration, string geographicNorthDeclaration) {
            var offset = geographicEastDeclaration.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            var offset2 = geographicNorthDeclaration.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            var code1 = offset[offset.Length - 1].ToUpperInvariant();
            var code2 = offset2[offset2.Length - 1].ToUpperInvariant();

            // Remove "EPSG"
            if (code1.StartsWith("EPSG:".Substring(0, 4), StringComparison.Ordinal))
            {
                code1 = code1.Remove(0, 4);
            }

            // Remove "EPSG"
            if (code2.StartsWith("EPSG:".Substring(0, 4), StringComparison.Ordinal))
            {
                code2 = code2.Remove(0, 4);
            }

            // The result is empty only when both codes end up empty. A single empty side still
            // produces a string such as "EPSG::5783".
            return code1.Length == 0 && code2.Length == 0 ? string.Empty : $"{"EPSG:"}{code1}{":"}{code2}";
        }

        /// <summary>
        /// Gets a list of the available localizations within the LandXml.
        /// </summary>
        /// <returns>Collection of localizations</returns>
        public static ICollection<LandXmlCoordinateSystem> GetLandXmlLocalizations(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            // Like CreateFromLandXml, this opens the file read-only and leaves parsing to the
            // reader overload.
            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = XmlReader.Create(fs, new XmlReaderSettings {XmlResolver = null /* to disable DTD processing */ }))
            {
                return GetLandXmlLocalizations(reader);
            }
        }

        /// <summary>
        /// Gets a list of the available localizations within the LandXml.
        /// </summary>
        /// <returns>Collection of localizations</returns>
        /// <param name="reader">The landxml to read localization definitions from.</param>
        public static ICollection<LandXmlCoordinateSystem> GetLandXmlLocalizations(XmlReader reader)
        {
            const string projectedRefenceSystemNodeName = "CoordinateSystem";
            const string wktAttributeName = "horizontalCoordinateSystemDatum";
            const string geographicEastAttributeName = "horizontalDatumZero2DxAdjust";
            const string geographicNorthAttributeName = "horizontalDatumZero2DyAdjust";
            const string sridAttributeName = "spatialReferenceId";

            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // An empty list means no usable definition was found. Malformed XML and a missing
            // CoordinateSystem node both return it instead of throwing.
            var ret = new List<LandXmlCoordinateSystem>();
            var document = new XmlDocument { XmlResolver = null /* to disable DTD processing */ };
            try
            {
                document.Load(reader);
            }
            catch (XmlException)
            {
                return ret;
            }
            
            var manager = new XmlNamespaceManager(document.NameTable);
            if (document.DocumentElement != null)
            {
                manager.AddNamespace("gml", document.DocumentElement.NamespaceURI);
            }

            var projectedRefenceSystemNode = document.SelectSingleNode(projectedRefenceSystemNodeName, manager);
            if (projectedRefenceSystemNode == null)
            {
                return ret;
            }

            // Check a WKT declaration. If it contains right type of WKT (PROJCS / GEOGCS) add it to the collection.
            var wktDeclaration = projectedRefenceSystemNode.Attributes?[wktAttributeName];
            if (wktDeclaration != null)
            {
                var wktDocument = new WktDocument();
                // The WKT is HTML-decoded and checked exactly as in CreateFromLandXml, so a
                // definition listed here passes the same token tests there.
                wktDocument.LoadWkt(System.Net.WebUtility.HtmlDecode(wktDeclaration.Value));
                if (wktDocument.Tokens.Count == 1)
                {
                    // Include only one element: PROJCS / GEOGCS
                    var firstToken = wktDocument.Tokens[0].GetTokenType().ToKeyword();
                    if (firstToken == TokenType.ProjectedCoordinateSystem || (firstToken == TokenType.GeographicCoordinateSystem))
                    {
                        ret.Add(LandXmlCoordinateSystem.Wkt);
                    }
                }
            }

            // Check a SRID spatial reference or its east / north fragments. If one is set, add it to the collection.
            var sridDeclaration = projectedRefenceSystemNode.Attributes?[sridAttributeName];
            // SpatialReferenceId is added at most once: for a non-blank spatialReferenceId, or
            // else when both fragment attributes are non-empty. The list can therefore hold one or
            // two entries.
            if (!string.IsNullOrWhiteSpace(sridDeclaration?.Value))
            {
                ret.Add(LandXmlCoordinateSystem.SpatialReferenceId);
            }
            else
            {
                var geographicEastDeclaration = projectedRefenceSystemNode.Attributes?[geographicEastAttributeName]?.Value;
                var geographicNorthDeclaration = projectedRefenceSystemNode.Attributes?[geographicNorthAttributeName]?.Value;
                if (!string.IsNullOrEmpty(geographicEastDeclaration) && !string.IsNullOrEmpty(geographicNorthDeclaration))
                {
                    ret.Add(LandXmlCoordinateSystem.SpatialReferenceId);
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the identifier of the spatial reference system.
        /// </summary>
        /// <returns>The spatial reference system identifier.</returns>
        /// <param name="fileName">Name of the land xml file.</param>
        public static string GetLandXmlSpatialReferenceId(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = XmlReader.Create(fs, new XmlReaderSettings { XmlResolver = null /* to disable DTD processing */ }))
            {
                return GetLandXmlSpatialReferenceId(reader);
            }
        }

        /// <summary>
        /// Gets the spatial reference system identifier.
        /// </summary>
        /// <returns>The landxml spatial reference system identifier.</returns>
        /// <param name="reader">The landxml to read localization definitions from.</param>
        public static string GetLandXmlSpatialReferenceId(XmlReader reader)
        {
            const string projectedRefenceSystemNodeName = "CoordinateSystem";
            const string geographicEastAttributeName = "horizontalDatumZero2DxAdjust";
            const string geographicNorthAttributeName = "horizontalDatumZero2DyAdjust";
            const string sridAttributeName = "spatialReferenceId";
            const string nodeGeogCSNewName = "//GovtalkDictionaryRecord/Geog-CS/Authority";

            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            var document = new XmlDocument { XmlResolver = null /* to disable DTD processing */ };
            try
            {
                document.Load(reader);
            }
            catch (XmlException)
            {
                // Malformed XML yields an empty string, but a well-formed document without a
                // CoordinateSystem node throws.
                return string.Empty;
            }

            var manager = new XmlNamespaceManager(document.NameTable);
            if (document.DocumentElement != null)
            {
                manager.AddNamespace("gml", document.DocumentElement.NamespaceURI);
            }

            var projectedRefenceSystemNode = document.SelectSingleNode(projectedRefenceSystemNodeName, manager);
            if (projectedRefenceSystemNode == null)
            {
                throw new ArgumentException("Landxml does not contain a known spatial reference system declaration.", "reader");
            }

            var geographicEastDeclaration = projectedRefenceSystemNode.Attributes?[geographicEastAttributeName];
            var geographicNorthDeclaration = projectedRefenceSystemNode.Attributes?[geographicNorthAttributeName];
            var nodeGeogCSNew = document.SelectSingleNode(nodeGeogCSNewName, manager);
            var geogCSValue = nodeGeogCSNew?.Attributes?["Value"]?.Value ?? string.Empty;

            string spatialReferenceId;
            // Here the fragments take priority over the spatialReferenceId attribute, which is the
            // reverse of the order used by CreateFromLandXml.
            if (!string.IsNullOrWhiteSpace(geographicEastDeclaration?.Value) && !string.IsNullOrWhiteSpace(geographicNorthDeclaration?.Value))
            {
                if (!geogCSValue.ToUpperInvariant().Contains("NTV2"))
                {
                    spatialReferenceId = CreateSridFromFragments(geographicEastDeclaration.Value, geographicNorthDeclaration.Value);
                }
                else
                {
                    // For NTV2 documents the grid-list identifier is preferred. If that lookup
                    // comes back empty, the plain fragment code is used.
                    var combined = CreateNtv2SridFromFragments(geographicEastDeclaration.Value.ToUpperInvariant(), geographicNorthDeclaration.Value.ToUpperInvariant());
                    spatialReferenceId = combined.Length > 0 ? combined : CreateSridFromFragments(geographicEastDeclaration.Value, geographicNorthDeclaration.Value);
                }
            }
            else
            {
                var sridDeclaration = projectedRefenceSystemNode.Attributes?[sridAttributeName];
                if (string.IsNullOrWhiteSpace(sridDeclaration?.Value))
                {
                    spatialReferenceId = string.Empty;
                }
                else
                {
                    // Normalizes to upper-case "EPSG:<code>". "epsg:25833" stays "EPSG:25833",
                    // "EPSG25833" gets a colon inserted, and a bare "25833" gets the prefix added.
                    var code = sridDeclaration.Value.ToUpperInvariant();
                    if (code.StartsWith("EPSG:", StringComparison.Ordinal))
                    {
                        spatialReferenceId = code;
                    }
                    else if (code.StartsWith("EPSG:".Substring(0, 4), StringComparison.Ordinal))
                    {
                        spatialReferenceId = code.Insert(4, ":");
                    }
                    else
                    {
                        spatialReferenceId = $"{"EPSG:"}{code}";
                    }
                }
            }

            return spatialReferenceId;
        }

        /// <summary>
        /// Performs the same grid-list lookup as CreateLocalizationFromNtv2 but only builds the
        /// identifier string, returning empty when either fragment is not found.
        /// </summary>
        private static string CreateNtv2SridFromFragments(string geographicEastDeclaration, string geographicNorthDeclaration)
        {
            var epsg = $"EPSG:{geographicNorthDeclaration}";
            var epsg2 = $"EPSG:{geographicEastDeclaration}";
            var strings = Resources.SourceGridList.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var code = strings.Select(z => new { z, parts = z.Split(new[] { ';' }) }).Where(z => z.parts[1] == epsg).Select(z => z.parts[0]).FirstOrDefault() ?? string.Empty;
            var code2 = strings.Select(z => new { z, parts = z.Split(new[] { ';' }) }).Where(z => z.parts[1] == epsg2).Select(z => z.parts[1]).FirstOrDefault() ?? string.Empty;
            string identifier;
            if (code.Length > 0 && code2.Length > 0)
            {
                // The two codes are joined with ':'. When both start with "EPSG:", leading
                // characters of the second are cut so the prefix does not repeat.
                identifier = code + ":" + (code2.StartsWith("EPSG:", StringComparison.InvariantCulture) && code.StartsWith("EPSG:", StringComparison.InvariantCulture) ? code2.Remove(0, 6) : code2);
            }
            else
            {
                identifier = string.Empty;
            }

            return identifier;
        }

        /// <summary>
        /// Creates the lok localization from a file.
        /// </summary>
        /// <param name="fileName">The name of the lok file.</param>
        public static Localizer CreateFromLok(string fileName)
        {
            // Blank names and missing files are rejected up front with specific exceptions before
            // the file is opened.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException(Resources.ResourceKeys.ErrorFilenameIsWhitespace, "fileName");
            }

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(Resources.ResourceKeys.ErrorFilenameDoesNotExist, fileName);
            }

            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fs))
            {
                return CreateFromLok(reader);
            }
        }

        /// <summary>
        /// Creates the lok localization.
        /// </summary>
        /// <returns>
        /// The lok localization.
        /// </returns>
        /// <param name="reader">The textreader with lok definition.</param>
        public static Localizer CreateFromLok(TextReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentException(Resources.ResourceKeys.ErrorFilenameIsWhitespace, "reader");
            }

            // Header, should be: [LOK]
            var headerLineText = reader.ReadLine();
            if (headerLineText?.Trim().ToUpperInvariant() != @"[LOK]")
            {
                throw new FormatException();
            }

            // "Version of the LOK-file - 1 or 2"
            if (!byte.TryParse(reader.ReadLine()?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var version))
            {
                throw new FormatException();
            }

            // name of coordinate system
            string systemName = reader.ReadLine()?.Trim();

            IMapProjection gridDefinition = null;
            // Without a [TRANSPARAMETER] section the default parameter set is used for the shift
            // built after the loop.
            var parameterDefinition = new GeocentricTransformationParameters();
            var parameterReverse = false;
            ICoordinateOperation<GeographicPoint, GeographicPoint> geographicTransformation = null;

            // The section readers consume their own lines from the same reader. This loop sees
            // only section headers and other lines outside sections, and it ignores lines it does
            // not recognize.
            while (reader.Peek() != -1)
            {
                var lineText = reader.ReadLine()?.Trim().ToUpperInvariant();

                // assume that all key words are not case sensitive
                switch (lineText)
                {
                    // The map projection definition
                    case "[METHODE]":
                        gridDefinition = ReadMapProjectionDefinition(reader);

                        // Definition of map projection is missing or empty
                        if (gridDefinition == null)
                        {
                            throw new NotSupportedException();
                        }

                        break;

                    // Datum translation definition
                    case "[TRANSINFO]":
                        geographicTransformation = ReadLokGeographic(reader);
                        break;

                    case "[TRANSPARAMETER]":
                        parameterDefinition = ReadLokTransformation(reader);
                        break;

                    case "[TRANSPARAMETERS]":
                        parameterReverse = ReadLokTransformationParameter(reader);
                        break;

                    case "[ROTATION]":
                    case "[SCALE]":
                    case "[UNSUPPORTED]":
                        // These sections are tolerated only when their reader returns false. A
                        // true result makes the whole file unsupported.
                        if (ReadLokTransformationParameter(reader))
                        {
                            throw new NotSupportedException();
                        }

                        break;
                }
            }

            // The reverse flag is applied after the loop, so [TRANSPARAMETERS] may appear before
            // or after [TRANSPARAMETER].
            if (parameterReverse)
            {
                parameterDefinition = GeocentricTransformationParameters.GetReverseParameters(parameterDefinition);
            }

            GeocentricTransformation transformationFromLocal = null;
            if (gridDefinition != null)
            {
                // The shift runs from GRS 1980 to the first ellipsoid of the projection, using 2D
                // coordinate-frame rotation. It exists only when a [METHODE] section was read.
                transformationFromLocal = new GeocentricTransformation(parameterDefinition, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980], gridDefinition.Ellipsoids[0].Parameters, CoordinateOperationMethod.CoordinateFrameRotationGeographic2D);
            }

            var localization = new Localizer { Name = systemName };
            if (transformationFromLocal != null)
            {
                localization.GeographicTransformation = transformationFromLocal;
            }

            if (gridDefinition != null)
            {
                localization.MapProjection = gridDefinition;
            }

            // A missing TRANSINFO section, or one whose method is Unknown, ends processing here. The localization
            // keeps only the projection and the shift built above.
            if (geographicTransformation == null || geographicTransformation.Method == CoordinateOperationMethod.Unknown)
            {
                return localization;
            }

            // When the localizer holds no known transformation, the TRANSINFO transformation
            // replaces it. Otherwise both are chained, with the TRANSINFO transformation placed
            // before the shift from the local parameters.
            if (localization.GeographicTransformation.Method == CoordinateOperationMethod.Unknown)
            {
                localization.GeographicTransformation = geographicTransformation;
            }
            else
            {
                localization.GeographicTransformation = new ConcatenatedTransformationCollection<GeographicPoint>
                {
                    geographicTransformation,
                    transformationFromLocal
                };
            }

            return localization;
        }
    }
}
