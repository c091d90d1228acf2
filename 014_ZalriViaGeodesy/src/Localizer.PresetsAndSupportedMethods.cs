using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.TopocentricTransformations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    ///   <para>Converts geographic and topocentric coordinates of source reference system to topocentric coordinates of target reference system.</para>
    /// </summary>
    public sealed partial class Localizer : ILocalizer, IXmlSerializable, IDisposable
    {
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> from the specified preset.</para>
        /// </summary>
        /// <param name="preset">The localization preset: its spatial reference identifier and country code.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to the preset.</returns>
        /// <exception cref="ArgumentException">Fail to find the preset.</exception>
        public static Localizer CreateFromPreset(LocalizationPreset preset) => CreateFromPreset(preset.SpatialReferenceId, preset.CountryCode);
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> from the specified preset; a zone that depends on the place is taken at latitude and longitude zero.</para>
        /// </summary>
        /// <param name="spatialReferenceId">A spatial reference system identifier according to supported presets.</param>
        /// <param name="countryCode">A ISO 3166-1 two-letter country code which denotes a region of the auxiliary presets.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to the specified preset.</returns>
        /// <exception cref="ArgumentException">Fail to find the preset with the specified spatial reference identifier.</exception>
        public static Localizer CreateFromPreset(string spatialReferenceId, string countryCode = "") => CreateFromPreset(spatialReferenceId, new GeographicPoint(), countryCode);
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> from the specified preset for a neighborhood of the specified point.</para>
        /// </summary>
        /// <param name="spatialReferenceId">A spatial reference system identifier according to supported presets. <see cref="ILocalizer.SpatialReferenceId"/></param>
        /// <param name="point">A geographic point denoting an average or a center of the neighborhood.</param>
        /// <param name="countryCode">A ISO 3166-1 two-letter country code which denotes a region of the auxiliary presets. <see cref="LocalizationManager.GetSupportedCountries"/></param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to the specified preset and a geographic point of the neighborhood.</returns>
        /// <exception cref="ArgumentNullException">countryCode</exception>
        /// <exception cref="ArgumentException">Fail to find the preset with the specified spatial reference identifier. -or- Empty or whitespace string is specified for parameter spatialReferenceId.</exception>
        public static Localizer CreateFromPreset(string spatialReferenceId, GeographicPoint point, string countryCode = "")
        {
            if (string.IsNullOrWhiteSpace(spatialReferenceId))
            {
                throw new ArgumentException(Resources.EmptyOrWhitespaceString, "spatialReferenceId");
            }
            if (countryCode == null)
            {
                throw new ArgumentNullException("countryCode");
            }
            countryCode = countryCode.ToUpperInvariant();

            // The built-in EPSG shortcut only runs when no country code is given; with a country
            // code every identifier goes straight to the catalogs.
            if (countryCode.Length == 0 && spatialReferenceId.StartsWith("EPSG:", StringComparison.Ordinal))
            {
                // An identifier may carry a vertical part after '+', as in "EPSG:32633+5773"; the
                // first part is the horizontal system.
                string[] parts = spatialReferenceId.Split('+');
                parts[0] = parts[0].Replace("EPSG:", string.Empty);

                int reference = 0;
                // The regex accepts an optional sign and digits only; an overflowing value is
                // caught and leaves reference at 0, which matches no preset and falls through to
                // the catalogs.
                if (Regex.IsMatch(parts[0], @"^[+-]?\d+$"))
                {
                    try { reference = int.Parse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture); } catch (FormatException) { } catch (OverflowException) { }
                }

                Localizer mapProjection = null;
                // Codes 32600 and 32700 carry no zone, so the zone is chosen from the supplied
                // point.
                if (reference == 32600 || reference == 32700)
                {
                    mapProjection = CreateUniversalTransverseMercator(point);
                }
                // Codes 32601..32660 give zone 1..60 north; a fixed latitude of 10 degrees only
                // selects the hemisphere and false northing.
                if (reference > 32600 && reference <= 32660)
                {
                    byte zone = (byte)(reference - 32600);

                    mapProjection = CreateUniversalTransverseMercator(new Angle(10.0, AngleUnit.Degree), zone);
                }
                // Codes 32701..32760 mirror the northern range, with -10 degrees selecting the
                // southern hemisphere.
                if (reference > 32700 && reference <= 32760)
                {
                    byte zone = (byte)(reference - 32700);

                    mapProjection = CreateUniversalTransverseMercator(new Angle(-10.0, AngleUnit.Degree), zone);
                }
                // Codes 32661 and 32761 are the polar stereographic presets, so this switch must
                // come after the range checks for zones, which end at 60.
                mapProjection = reference switch
                {
                    32661 => CreateUniversalPolarStereographic(GeographicPoint.NorthPole),
                    32761 => CreateUniversalPolarStereographic(GeographicPoint.SouthPole),
                    _ => mapProjection,
                };
                if (mapProjection != null)
                {
                    if (parts.Length <= 1)
                    {
                        return mapProjection;
                    }
                    // A non-numeric vertical part is ignored and the horizontal preset is returned
                    // alone.
                    if (!Regex.IsMatch(parts[1], @"^[+-]?\d+$"))
                    {
                        return mapProjection;
                    }
                    try
                    {
                        reference = int.Parse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture);
                        // Only vertical code 5773 is recognised; it attaches the geoid grid
                        // transformation and extends name and identifier. Any other number returns
                        // the horizontal preset unchanged.
                        if (reference == 5773)
                        {
                            ICoordinateOperation<GeographicPoint, GeographicPoint> geographicTransformation = null;
                            try
                            {
                                geographicTransformation = CreateGeographicTransformation(CoordinateOperationMethod.EarthGravitationalModelFileInterpolation,
                                    "egm96_900.pck", GridInterpolationMethod.BicubicSpline);
                                // Name and identifier are changed only after the grid was created,
                                // so a failed load leaves the preset unaltered before the
                                // exception propagates.
                                mapProjection.Name += ", EGM96-2.5';900";
                                mapProjection.SpatialReferenceId += "+EPSG:" + parts[1];
                                mapProjection.GeographicTransformation = geographicTransformation;
                            }
                            catch
                            {
                                ((IDisposable)geographicTransformation)?.Dispose();

                                throw;
                            }
                        }
                    }
                    catch (FormatException) { } catch (OverflowException) { }

                    return mapProjection;
                }
            }

            // Catalogs are searched in the order returned, and the first matching localization
            // wins.
            IList<string> filePaths = LocalizationManager.GetPresetsFileNames(countryCode);
            foreach (string filePath in filePaths)
            {
                // External entities are disabled on both document and reader so catalog files
                // cannot pull in other resources.
                XmlDocument document = new XmlDocument { XmlResolver = null };
                using (StreamReader file = new StreamReader(File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
                using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { XmlResolver = null }))
                {
                    try
                    {
                        document.Load(reader);
                    }
                    catch (XmlException) { continue; }
                }

                // Pass 0 matches the srid on a Localization element itself; pass 1 matches it on
                // that element's parent, so a group identifier also resolves.
                for (int i = 0; i < 2; i++)
                {
                    string spatialReferenceXPath = string.Empty;
                    for (int j = 0; j < i; j++)
                    {
                        spatialReferenceXPath += "/parent::*";
                    }

                    string countryCodeXPath = string.Empty;
                    // The built-in catalog is never filtered by country, so its presets stay
                    // available whatever country code is passed.
                    if (countryCode.Length > 0 && filePath != LocalizationManager.LocalizationPresetFilePath())
                    {
                        countryCodeXPath = $"/parent::*[@country-code='{countryCode}']";
                    }

                    string xPath = $"//Localizations{countryCodeXPath}/descendant::Localization{spatialReferenceXPath}[@srid='{spatialReferenceId}']";
                    XmlNode localization = document.SelectSingleNode(xPath);
                    if (localization == null)
                    {
                        continue;
                    }

                    Localizer localizer = null;
                    try
                    {
                        localizer = DeserializeFromXmlNode(localization);
                        // The country code comes from the catalog root, not from the argument, so
                        // an empty argument still yields the catalog's country.
                        localizer.CountryCode = document.SelectSingleNode("//Localizations")?.Attributes?["country-code"]?.Value ?? string.Empty;
                    }
                    catch
                    {
                        // The partly built localizer is disposed before rethrowing so its owned
                        // resources do not leak.
                        localizer?.Dispose();

                        throw;
                    }

                    return localizer;
                }
            }

            // Reached when no catalog holds the identifier, including when the EPSG code was
            // numeric but not a preset.
            throw new ArgumentException(Resources.LocalizationIdentifierNotFound, "spatialReferenceId");
        }
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> from the specified XML file with the specified spatial reference system identifier.</para>
        /// </summary>
        /// <param name="fileName">A XML file representing a collection of <see cref="Localizer"/> localizers.</param>
        /// <param name="spatialReferenceId">A spatial reference system identifier.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to the localization data stored in the specified XML file.</returns>
        /// <exception cref="ArgumentNullException">fileName</exception>
        /// <exception cref="ArgumentException">Fail to find the localization with the specified spatial reference system identifier. -or- Empty or whitespace string is specified for parameter spatialReferenceId.</exception>
        public static Localizer CreateFromXml(string fileName, string spatialReferenceId)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            if (string.IsNullOrWhiteSpace(spatialReferenceId))
            {
                throw new ArgumentException(Resources.EmptyOrWhitespaceString, "spatialReferenceId");
            }

            try
            {
                using (FileStream file = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { XmlResolver = null }))
                {
                    return CreateFromXml(reader, spatialReferenceId);
                }
            }
            catch (ArgumentException)
            {
                throw new ArgumentException(Resources.LocalizationIdentifierNotFound, "spatialReferenceId");
            }
        }
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> from the specified XML stream with the specified spatial reference system identifier.</para>
        /// </summary>
        /// <param name="reader">A XML stream representing a collection of <see cref="Localizer"/> localizers.</param>
        /// <param name="spatialReferenceId">A spatial reference system identifier.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to the localization data stored in the specified XML stream.</returns>
        /// <exception cref="ArgumentNullException">reader</exception>
        /// <exception cref="ArgumentException">Fail to find the localization with the specified spatial reference system identifier. -or- Empty or whitespace string is specified for parameter spatialReferenceId.</exception>
        public static Localizer CreateFromXml(XmlReader reader, string spatialReferenceId)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            if (string.IsNullOrWhiteSpace(spatialReferenceId))
            {
                throw new ArgumentException(Resources.EmptyOrWhitespaceString, "spatialReferenceId");
            }

            XmlDocument document = new XmlDocument { XmlResolver = null };
            try
            {
                document.Load(reader);
            }
            catch (XmlException e) { throw new ArgumentException(Resources.LocalizationIdentifierNotFound, "spatialReferenceId", e); }
            // The identifier is inserted into the XPath literally, so a value containing an
            // apostrophe breaks the expression.
            XmlNode localization = document.SelectSingleNode("//Localization[@srid='" + spatialReferenceId + "']");
            if (localization == null)
            {
                throw new ArgumentException(Resources.LocalizationIdentifierNotFound, "spatialReferenceId");
            }

            return DeserializeFromXmlNode(localization);
        }
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> from the local coordinate system parameters.</para>
        /// </summary>
        /// <param name="parameters">The parameters of the local coordinate system.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to the parameters of the specified local coordinate system.</returns>
        /// <exception cref="ArgumentException">Parameter parameters is invalid.</exception>
        public static Localizer CreateFromLocalCoordinateSystem(LocalCoordinateSystemParameters parameters)
        {
            Localizer localizer = new Localizer();
            try
            {
                localizer.Name = Resources.LocalCoordinateSystem;

                if (parameters.Method != CoordinateOperationMethod.Unknown)
                {
                    // A transformation method without a file path is rejected before anything is
                    // loaded.
                    if (parameters.GeoidFileName == null || parameters.GeoidFileName.Length == 0)
                    {
                        throw new ArgumentException(Resources.DataIsNotSpecified, "geographicTransformationFilePath");
                    }
                    try
                    {
                        localizer.GeographicTransformation = CreateGeographicTransformation(parameters.Method,
                            parameters.GeoidFileName, GridInterpolationMethod.Bilinear);
                    }
                    catch (ArgumentException) { throw new ArgumentException(Resources.InvalidDecapitalizedParameterValue, "geographicTransformationFilePath"); }
                    catch (FormatException) { throw new ArgumentException(Resources.InvalidDecapitalizedParameterValue, "geographicTransformationFilePath"); }

                    // The grid must initialize successfully here; otherwise construction fails
                    // instead of failing later on first use.
                    if (((IGridInterpolation<GeographicPoint>)localizer.GeographicTransformation).Initialize() != GridInitializationResult.Success)
                    {
                        throw new ArgumentException(Resources.LocalizationDataInitializationFailed, "geographicTransformationFilePath");
                    }
                }

                // The stereographic plane is centred on the configured origin with unit scale and
                // no false offsets; bias, twist and scale are all applied afterwards.
                localizer.MapProjection = new ObliqueStereographicProjection(new ObliqueStereographicProjectionParameters(
                        new GeographicPoint(parameters.Origin.Latitude, parameters.Origin.Longitude), ScaleFactor.Unity,
                        TopocentricPoint.Origin, string.Empty), ReferenceEllipsoid.Wgs84
                    );

                // Order matters: the similarity transform sets plan position first, then the
                // inclined plane adjusts heights using the same bias as its origin.
                localizer.TopocentricTransformation = new ConcatenatedTransformationCollection<TopocentricPoint>
                {
                    new SimilarityGeometricTransformation(
                        new SimilarityGeometricTransformationParameters(
                            new TopocentricPoint(parameters.Offset.Easting, parameters.Offset.Northing), parameters.ScaleFactor,
                            parameters.Rotation, string.Empty
                            )
                        ),
                    new InclinedPlane(
                        new InclinedPlaneParameters(
                            new TopocentricPoint(parameters.Offset.Easting, parameters.Offset.Northing),
                            parameters.VerticalOffset, parameters.InclinationInEasting, parameters.InclinationInNorthing,
                            string.Empty
                            )
                        )
                };
            }
            catch
            {
                // Any failure disposes the new localizer, which may already own a loaded grid.
                localizer.Dispose();

                throw;
            }

            return localizer;
        }

        /// <summary>
        ///   <para>Creates the <see cref="Localizer"/>, that accurately transforms the horizontal and vertical target points with closed-form solution.</para>
        /// </summary>
        /// <param name="sourcePoints">The source geographic coordinates of the point locations with known transformed local coordinates.</param>
        /// <param name="targetPoints">The target topocentric coordinates of transformed point locations with known source geographic coordinates.</param>
        /// <returns>The created <see cref="Localizer"/> instance.</returns>
        /// <exception cref="ArgumentNullException">horizontalSourcePoints -or- horizontalTargetPoints -or- verticalSourcePoints -or- verticalTargetPoints</exception>
        /// <exception cref="ArgumentException">The number of horizontal and vertical source points doesn't equal number of horizontal and vertical target points. -or- Number of horizontal and vertical source points is less than 1. -or- The horizontal scale of estimated similarity geometric transformation is invalid. -or- The vertical scale of estimated inclined plane parameters is zero.</exception>
        public static Localizer CreateFromIdenticalPoints(ICollection<GeographicPoint> sourcePoints, ICollection<TopocentricPoint> targetPoints)
        {
            // The same points drive both the horizontal and the vertical fit.
            return CreateFromIdenticalPoints(sourcePoints, targetPoints, sourcePoints, targetPoints);
        }
        /// <summary>
        ///   <para>Creates the <see cref="Localizer"/>, that accurately transforms the horizontal and vertical target points with closed-form solution.</para>
        /// </summary>
        /// <param name="horizontalSourcePoints">The source geographic coordinates of the horizontal point locations with known transformed horizontal local coordinates.</param>
        /// <param name="horizontalTargetPoints">The target topocentric coordinates of transformed horizontal point locations with known source geographic coordinates.</param>
        /// <param name="verticalSourcePoints">The source geographic coordinates of the vertical point locations with known transformed vertical local coordinates.</param>
        /// <param name="verticalTargetPoints">The target topocentric coordinates of transformed vertical point locations with known source geographic coordinates.</param>
        /// <returns>The created <see cref="Localizer"/> instance.</returns>
        /// <exception cref="ArgumentNullException">horizontalSourcePoints -or- horizontalTargetPoints -or- verticalSourcePoints -or- verticalTargetPoints</exception>
        /// <exception cref="ArgumentException">The number of horizontal and vertical source points doesn't equal number of horizontal and vertical target points. -or- Number of horizontal and vertical source points is less than 1. -or- The horizontal scale of estimated similarity geometric transformation is invalid. -or- The vertical scale of estimated inclined plane parameters is zero.</exception>
        public static Localizer CreateFromIdenticalPoints(ICollection<GeographicPoint> horizontalSourcePoints, ICollection<TopocentricPoint> horizontalTargetPoints, ICollection<GeographicPoint> verticalSourcePoints, ICollection<TopocentricPoint> verticalTargetPoints)
        {
            if (horizontalSourcePoints == null)
            {
                throw new ArgumentNullException("horizontalSourcePoints");
            }
            if (horizontalTargetPoints == null)
            {
                throw new ArgumentNullException("horizontalTargetPoints");
            }
            if (verticalSourcePoints == null)
            {
                throw new ArgumentNullException("verticalSourcePoints");
            }
            if (verticalTargetPoints == null)
            {
                throw new ArgumentNullException("verticalTargetPoints");
            }

            // Latitudes and longitudes are averaged arithmetically to centre the projection; an
            // empty horizontal set divides by zero and gives NaN. Points straddling the
            // antimeridian average to a centre far from all of them.
            double latitude = 0.0, longitude = 0.0;
            foreach ((double horizontalSourcePointLatitude, double horizontalSourcePointLongitude) in horizontalSourcePoints)
            {
                latitude += horizontalSourcePointLatitude;
                longitude += horizontalSourcePointLongitude;
            }
            latitude /= horizontalSourcePoints.Count;
            longitude /= horizontalSourcePoints.Count;

            IMapProjection mapProjection = new ObliqueStereographicProjection(
                new ObliqueStereographicProjectionParameters(
                    new GeographicPoint(latitude, longitude), ScaleFactor.Unity, TopocentricPoint.Origin, string.Empty),
                    ReferenceEllipsoid.Wgs84
                );

            // Source points are projected onto the local plane first, so the similarity fit works
            // in metres rather than angles.
            IList<TopocentricPoint> horizontalLocalPoints = horizontalSourcePoints.Select(x => mapProjection.ConvertForward(x)).ToList();
            SimilarityGeometricTransformationParameters similarityGeometricTransformationParameters = EstimateSimilarityGeometricTransformationParameters(horizontalLocalPoints, horizontalTargetPoints);
            Localizer localizer = new Localizer
            {
                MapProjection = mapProjection,
                TopocentricTransformation = new SimilarityGeometricTransformation(similarityGeometricTransformationParameters)
            };

            // With no vertical points only the horizontal transformation is kept.
            if (verticalSourcePoints.Count == 0)
            {
                return localizer;
            }

            // Vertical lists are copied so they can be indexed; the vertical collections must be
            // the same length or indexing fails.
            List<TopocentricPoint> sourceVerticalPoints = new List<TopocentricPoint>();
            IList<double> verticalDivergences = new List<double>();
            List<GeographicPoint> verticalSourceGeographicPoints = new List<GeographicPoint>(verticalSourcePoints);
            List<TopocentricPoint> verticalTargetPoints_ = new List<TopocentricPoint>(verticalTargetPoints);
            for (int i = 0; i < verticalSourcePoints.Count; i++)
            {
                // Each vertical sample uses the target plan position with the negated ellipsoidal
                // altitude, and the negated target height is the divergence the plane is fitted
                // to.
                sourceVerticalPoints.Add(new TopocentricPoint(verticalTargetPoints_[i].Easting, verticalTargetPoints_[i].Northing, -verticalSourceGeographicPoints[i].Altitude));
                verticalDivergences.Add(-verticalTargetPoints_[i].Height);
            }
            InclinedPlaneParameters inclinedPlaneParameters = EstimateInclinedPlaneParameters(sourceVerticalPoints, verticalDivergences);
            // The inclined plane is chained after the similarity transform, so it acts on
            // coordinates that are already horizontally transformed.
            localizer.TopocentricTransformation = new ConcatenatedTransformationCollection<TopocentricPoint>
            {
                localizer.TopocentricTransformation,
                new InclinedPlane(inclinedPlaneParameters)
            };

            return localizer;
        }

        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> with a polar stereographic map projection for an area of northern or southern latitudes with a specific topocentric system.</para>
        /// </summary>
        /// <param name="point">A geographic point of the required area, whose latitude would be a key to determining the latitude of natural origin.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to a polar stereographic projection for the required area.</returns>
        /// <exception cref="ArgumentNullException">point</exception>
        public static Localizer CreateUniversalPolarStereographic(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }
            return CreateUniversalPolarStereographic(point.Latitude);
        }
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> with a polar stereographic map projection for an area of northern or southern latitudes with a specific topocentric system.</para>
        /// </summary>
        /// <param name="latitude">A latitude of the required area to determine the latitude of natural origin.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to a polar stereographic projection for the required area.</returns>
        public static Localizer CreateUniversalPolarStereographic(Angle latitude)
        {
            // A latitude of exactly zero selects the north pole as natural origin.
            GeographicPoint latitudeOfNaturalOrigin = latitude >= 0 ? GeographicPoint.NorthPole : GeographicPoint.SouthPole;

            Localizer localizer = new Localizer();
            try
            {
                // Scale 0.994 at the pole and a 2,000,000 m false easting and northing fix the
                // grid for both hemispheres; only the origin pole differs.
                localizer.MapProjection = new PolarStereographicAProjection(
                        new PolarStereographicAProjectionParameters(latitudeOfNaturalOrigin, new ScaleFactor(0.994), new TopocentricPoint(2e+6, 2e+6), string.Empty), ReferenceEllipsoid.Wgs84
                    );

                localizer.Name = Resources.UniversalPolarStereographicPrefix + " " + (latitudeOfNaturalOrigin.IsNorthPole ? Resources.NorthernHemisphere : Resources.SouthernHemisphere);
                localizer.SpatialReferenceId = "EPSG:" + (latitudeOfNaturalOrigin.IsNorthPole ? "32661" : "32761");

                // Axes are listed northing first, so output order differs from the easting-first
                // order used by the other factories.
                localizer.TopocentricSystemParameters = new TopocentricSystemParameters(LengthUnit.Meter,
                    new List<TopocentricAxis> { TopocentricAxis.Northing, TopocentricAxis.Easting, TopocentricAxis.Height }
                    );
            }
            catch
            {
                localizer.Dispose();

                throw;
            }

            return localizer;
        }
        /// <summary>
        ///   <para>Creates a normal <see cref="Localizer"/> with a Universal Transverse Mercator map projection for an area of specific longitude zone with a specific topocentric system.</para>
        /// </summary>
        /// <param name="point">A geographic point of the required area, whose longitude of natural origin would be determined.</param>
        /// <param name="zone">A zone of the required area. A zone number can range between 1 and 60.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to a Universal Transverse Mercator projection for the required area of the specific longitude zone.</returns>
        /// <exception cref="ArgumentNullException">point</exception>
        public static Localizer CreateUniversalTransverseMercator(GeographicPoint point, byte zone)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            return CreateUniversalTransverseMercator(point.Latitude, zone);
        }
        /// <summary>
        ///   <para>Creates a special <see cref="Localizer"/> with a Universal Transverse Mercator map projection for an area of specific longitude zone with a specific topocentric system.</para>
        /// </summary>
        /// <param name="point">A geographic point of the required area, whose longitude of natural origin would be determined.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to a Universal Transverse Mercator projection for the required area of the specific longitude zone.</returns>
        /// <exception cref="ArgumentNullException">point</exception>
        public static Localizer CreateUniversalTransverseMercator(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            double latitude = Angle.FromRadian(point.Latitude, AngleUnit.Degree), longitude = Angle.FromRadian(point.Longitude, AngleUnit.Degree);
            // Zone index counts 6-degree bands east from -180; the -180 offset and +6 shift make
            // the cast truncate to 1..60, with longitude 180 held at 60. Example: longitude 15.0
            // gives (195 + 6) / 6 = 33.5, so 33.
            byte reference = (byte)Math.Min(((longitude - -180.0) + 6.0) / 6.0, 60.0);
            // Between 56 and 64 degrees north, longitudes over 3 and up to 12 degrees are forced
            // into zone 32 instead of 31 or 32 by the plain formula.
            if (latitude > 56.0 && latitude <= 64.0)
            {
                if (longitude > 3.0 && longitude <= 12.0)
                {
                    reference = 32;
                }
            }

            // Only the band above 72 and up to 84 degrees north gets the widened odd zones below;
            // every other latitude returns with the zone computed so far.
            if (!(latitude > 72.0 && latitude <= 84.0))
            {
                return CreateUniversalTransverseMercator(point.Latitude, reference);
            }
            // In the high band, zones 31, 33, 35 and 37 take over the neighbouring even zones, so
            // a longitude of 15.0 maps to 33 and 25.0 maps to 35.
            if (longitude > 0.0 && longitude <= 9.0)
            {
                reference = 31;
            }

            if (longitude > 9.0 && longitude <= 21.0)
            {
                reference = 33;
            }

            if (longitude > 21.0 && longitude <= 33.0)
            {
                reference = 35;
            }

            if (longitude > 33.0 && longitude <= 42.0)
            {
                reference = 37;
            }

            return CreateUniversalTransverseMercator(point.Latitude, reference);
        }
        /// <summary>
        ///   <para>Creates a <see cref="Localizer"/> with a Universal Transverse Mercator map projection for an area of specific longitude zone with a specific topocentric system.</para>
        /// </summary>
        /// <param name="latitude">A latitude of the required area to determine the latitude of natural origin.</param>
        /// <param name="zone">A zone of the required area. A zone number can range between 1 and 60.</param>
        /// <returns>The created <see cref="Localizer"/> instance corresponding to a Universal Transverse Mercator projection for the required area of the specific longitude zone.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Value of parameter zone is out of valid range. -or- Value of parameter latitude is out of valid range.</exception>
        public static Localizer CreateUniversalTransverseMercator(Angle latitude, byte zone)
        {
            // Zone 0 and anything above 60 are rejected before any projection is built.
            if (zone == 0 || zone > 60)
            {
                throw new ArgumentOutOfRangeException("zone", Resources.InvalidZoneNumber);
            }
            // The latitude window runs from -80 to 84 degrees; polar areas beyond it belong to the
            // polar stereographic factory.
            if ((double)latitude < new Angle(-80.0, AngleUnit.Degree) || (double)latitude > new Angle(84.0, AngleUnit.Degree))
            {
                throw new ArgumentOutOfRangeException("latitude", Resources.InvalidAreaLatitude);
            }

            // Central meridian of the zone in radians, the middle of its 6-degree band. Example:
            // zone 33 gives 32 * 6 - 177 = 15 degrees.
            double longitude = Angle.ToRadian((zone - 1) * 6 - 177, AngleUnit.Degree);
            // Southern hemisphere points get a false northing of 10,000,000 m so northings stay
            // positive; latitude exactly 0 counts as northern.
            double falseNorthing = (double)latitude < 0.0 ? 1e+7 : 0.0;

            Localizer localizer = new Localizer();
            try
            {
                localizer.MapProjection = new TransverseMercatorProjection(new TransverseMercatorProjectionParameters(new GeographicPoint(0, longitude), new ScaleFactor(0.9996), new TopocentricPoint(5e+5, falseNorthing), string.Empty), ReferenceEllipsoid.Wgs84);
                localizer.Name = Resources.UniversalTransverseMercatorPrefix + " " + Resources.Zone + " " + zone.ToString() + ((double)latitude >= 0.0 ? ", " + Resources.Northern : ", " + Resources.Southern);
                // The identifier is 326 or 327 followed by a two-digit zone, so zone 5 south
                // yields EPSG:32705; CreateFromPreset parses this same form back.
                localizer.SpatialReferenceId = "EPSG:" + ((double)latitude >= 0.0 ? "326" : "327") + zone.ToString("00", CultureInfo.InvariantCulture);
            }
            catch
            {
                localizer.Dispose();

                throw;
            }

            return localizer;
        }
        /// <summary>
        ///   <para>Gets all map projection methods supported by this library.</para>
        /// </summary>
        /// <returns>The list of supported map projection methods.</returns>
        public static ICollection<MapProjectionInformation> GetSupportedMapProjectionMethods()
        {
            return GetCoordinateOperations(CoordinateOperationKind.Projection).Cast<MapProjectionInformation>().ToList();
        }
        /// <summary>
        ///   <para>Gets all geocentric transformation methods supported by this library.</para>
        /// </summary>
        /// <returns>The list of supported geocentric transformation methods.</returns>
        public static ICollection<CoordinateOperationInformation> GetSupportedGeocentricTransformationMethods()
        {
            return GetCoordinateOperations(CoordinateOperationKind.Geocentric).Cast<CoordinateOperationInformation>().ToList();
        }
        /// <summary>
        ///   <para>Gets all geographic transformation methods supported by this library.</para>
        /// </summary>
        /// <returns>The list of supported geographic transformation methods.</returns>
        public static ICollection<CoordinateOperationInformation> GetSupportedGeographicTransformationMethods()
        {
            return GetCoordinateOperations(CoordinateOperationKind.Geographic).Cast<CoordinateOperationInformation>().ToList();
        }
        /// <summary>
        ///   <para>Gets all topocentric transformation methods supported by this library.</para>
        /// </summary>
        /// <returns>The list of supported topocentric transformation methods.</returns>
        public static ICollection<CoordinateOperationInformation> GetSupportedTopocentricTransformationMethods()
        {
            return GetCoordinateOperations(CoordinateOperationKind.Topocentric).Cast<CoordinateOperationInformation>().ToList();
        }
        /// <summary>
        ///   <para>Gets all grid interpolation methods supported by this library.</para>
        /// </summary>
        /// <returns>The list of grid interpolation methods.</returns>
        public static ICollection<GridInterpolationMethodInformation> GetSupportedGridInterpolationMethods()
        {
            // Enum members are read by reflection, so new GridInterpolationMethod values show up
            // here without changes; Unknown is filtered out.
            FieldInfo[] enumeratorFields = typeof(GridInterpolationMethod).GetFields(BindingFlags.Static | BindingFlags.Public);
            Enum[] methods = new Enum[enumeratorFields.Length];
            for (int i = 0; i < enumeratorFields.Length; i++)
            {
                methods[i] = (Enum)enumeratorFields[i].GetValue(GridInterpolationMethod.Unknown);
            }

            List<GridInterpolationMethodInformation> informations = methods.Cast<GridInterpolationMethod>().Where(x => x != GridInterpolationMethod.Unknown).Select(x => new GridInterpolationMethodInformation(x)).ToList();
            informations.Sort();

            return informations;
        }
        /// <summary>
        ///   <para>Gets all coordinate operation parameters supported by the specified method.</para>
        /// </summary>
        /// <returns>The list of the parameters.</returns>
        public static ICollection<CoordinateOperationParameterInformation> GetCoordinateOperationParameters(CoordinateOperationMethod method)
        {
            // Only the first public constructor of the operation type is inspected, and its first
            // parameter is taken as the parameters type.
            Type type = CoordinateOperationBase.GetCoordinateOperationType(method);
            ConstructorInfo[] constructors = type.GetConstructors();
            if (constructors.Length == 0)
            {
                throw new ArgumentException(Resources.ConstructorNotFound, "method");
            }

            ParameterInfo[] constructorParameters = constructors[0].GetParameters();
            List<CoordinateOperationParameterInformation> informations = new List<CoordinateOperationParameterInformation>();
            if (constructorParameters.Length == 0)
            {
                return informations;
            }

            // Non-public constructors of the parameters type are preferred; public ones are used
            // only when none exist.
            constructors = constructorParameters[0].ParameterType.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic);
            if (constructors.Length == 0)
            {
                constructors = constructorParameters[0].ParameterType.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
                if (constructors.Length == 0)
                {
                    return informations;
                }
            }

            // The first constructor tagged with the requested method supplies the parameter list,
            // and the method returns there.
            foreach (ConstructorInfo constructor in constructors)
            {
                List<CoordinateOperationMethodAttribute> methodAttributes = new List<CoordinateOperationMethodAttribute>((CoordinateOperationMethodAttribute[])Attribute.GetCustomAttributes(constructor, typeof(CoordinateOperationMethodAttribute)));
                if (methodAttributes.All(x => x.Method != method))
                {
                    continue;
                }

                foreach (CoordinateOperationParameterAttribute parameterAttribute in (CoordinateOperationParameterAttribute[])Attribute.GetCustomAttributes(constructor, typeof(CoordinateOperationParameterAttribute)))
                {
                    ParameterKind kind = parameterAttribute.Kind;
                    string symbol = parameterAttribute.Symbol;

                    if (kind == ParameterKind.Undefined)
                    {
                        // An undefined kind or empty symbol falls back to the per-parameter
                        // defaults.
                        kind = CoordinateOperationParameterInformation.Kinds[parameterAttribute.Parameter];
                    }
                    if (symbol.Length == 0)
                    {
                        symbol = CoordinateOperationParameterInformation.Suffixes[parameterAttribute.Parameter];
                    }

                    informations.Add(new CoordinateOperationParameterInformation(parameterAttribute.Parameter, parameterAttribute.Order, kind, symbol)
                    );
                }

                informations.Sort();
                return informations;
            }

            // When no constructor is tagged with the method, the first constructor's parameter
            // attributes are used instead.
            foreach (CoordinateOperationParameterAttribute parameterAttribute in (CoordinateOperationParameterAttribute[])Attribute.GetCustomAttributes(constructors[0], typeof(CoordinateOperationParameterAttribute)))
            {
                ParameterKind kind = parameterAttribute.Kind;
                string symbol = parameterAttribute.Symbol;

                if (kind == ParameterKind.Undefined)
                {
                    kind = CoordinateOperationParameterInformation.Kinds[parameterAttribute.Parameter];
                }
                if (symbol.Length == 0)
                {
                    symbol = CoordinateOperationParameterInformation.Suffixes[parameterAttribute.Parameter];
                }

                informations.Add(new CoordinateOperationParameterInformation(parameterAttribute.Parameter, parameterAttribute.Order, kind, symbol)
                );
            }

            informations.Sort();
            return informations;
        }
        /// <summary>
        ///   <para>Gets supported ellipsoids for the specified method of coordinate components transformation between cartesian and geodetic reference systems.</para>
        /// </summary>
        /// <param name="method">The method of coordinate component transformation.</param>
        /// <returns>The list of supported ellipsoids.</returns>
        public static ICollection<CoordinateOperationEllipsoidInformation> GetCoordinateOperationEllipsoids(CoordinateOperationMethod method)
        {
            Type type = CoordinateOperationBase.GetCoordinateOperationType(method);
            CoordinateOperationEllipsoidAttribute[] ellipsoidAttributes = (CoordinateOperationEllipsoidAttribute[])Attribute.GetCustomAttributes(type, typeof(CoordinateOperationEllipsoidAttribute));

            // Ellipsoids come from attributes on the operation type in attribute order; no sorting
            // is applied.
            return ellipsoidAttributes.Select(x => new CoordinateOperationEllipsoidInformation(x.Ellipsoid)).ToList();
        }
        /// <summary>
        ///   <para>Creates a <see cref="IMapProjection"/> from the specified method and the default reference ellipsoid.</para>
        /// </summary>
        /// <param name="method">A method of map projection, that would be used for converting geographic point to topocentric point.</param>
        /// <returns>The created <see cref="IMapProjection"/> instance.</returns>
        /// <exception cref="ArgumentException">Method is undefined. -or- Method is not supported.</exception>
        public static IMapProjection CreateMapProjection(CoordinateOperationMethod method) { return CreateMapProjection(method, new object[0], new EllipsoidParameters()); }
    }
}
