using ZalriVia.Geodesy.GeocentricTransformations;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.TopocentricTransformations;
using ZalriVia.Geodesy.Wkt;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy;

/// <summary>
/// Represents a localization that defines the reference system and reference frame for coordinate transformations.
/// </summary>
public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
{
    #region Public Methods

    /// <summary>
    /// Creates a new map projection that uses the <see cref="ReferenceEllipsoid.EarthWgs84"/> as the underlying reference ellipsoid.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the map projection. </param>
    /// <param name="parameters">
    /// <para>
    /// The parameter list for the map projection method. Parameters must be specified in the required order and with the required units,
    /// using plain values provided for a unit of measure type (numbers, <see cref="double"/> instances, etc.).
    /// If an optional parameter is not needed the corresponding array slot must contain <see langword="null"/>.
    /// </para>
    /// </param>
    /// <returns> The created map projection. </returns>
    /// <seealso cref="ReferenceEllipsoid.EarthWgs84"/>
    public static IMapProjection CreateMapProjection(CoordinateOperationMethod method, object[] parameters) =>
        CreateMapProjection(method, parameters, default(EllipsoidParameters));

    /// <summary>
    /// Creates a new map projection with the specified reference ellipsoid properties.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the map projection. </param>
    /// <param name="parameters">
    /// The parameter list for the map projection method. Parameters must be specified in the required order and with the required units,
    /// using plain values provided for a unit of measure type (numbers, <see cref="double"/> instances, etc.).
    /// If an optional parameter is not needed the corresponding array slot must contain <see langword="null"/>.
    /// </param>
    /// <param name="referenceEllipsoid"> The reference ellipsoid of the map projection. </param>
    /// <returns> The created map projection. </returns>
    public static IMapProjection CreateMapProjection(CoordinateOperationMethod method, object[] parameters,
        ReferenceEllipsoid referenceEllipsoid) =>
        CreateMapProjection(method, parameters, EllipsoidParameters.ReferenceEllipsoids[referenceEllipsoid]);

    /// <summary>
    /// Creates a new geographic transformation that uses the <see cref="ReferenceEllipsoid.EarthWgs84"/> as the underlying ellipsoid.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <returns> The created geographic transformation. </returns>
    /// <seealso cref="ReferenceEllipsoid.EarthWgs84"/>
    public static ICoordinateOperation<GeographicPoint, GeographicPoint> CreateGeographicTransformation(
        CoordinateOperationMethod method) =>
        CreateGeographicTransformation(method, Array.Empty<object>(),
            default(EllipsoidParameters), default(EllipsoidParameters));

    /// <summary>
    /// Creates a new geographic transformation that uses the <see cref="ReferenceEllipsoid.EarthWgs84"/> as the underlying ellipsoid.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <param name="parameters">
    /// The parameter list for the geographic transformation method. Parameters must be specified in the required order and with the
    /// required units, using plain values provided for a unit of measure type (numbers, <see cref="double"/> instances, etc.).
    /// If an optional parameter is not needed the corresponding array slot must contain <see langword="null"/>.
    /// </param>
    /// <returns> The created geographic transformation. </returns>
    /// <seealso cref="ReferenceEllipsoid.EarthWgs84"/>
    public static ICoordinateOperation<GeographicPoint, GeographicPoint> CreateGeographicTransformation(
        CoordinateOperationMethod method, params object[] parameters) =>
        CreateGeographicTransformation(method, parameters,
            default(EllipsoidParameters), default(EllipsoidParameters));

    /// <summary>
    /// Creates a new geographic transformation with the specified reference ellipsoid properties.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <param name="parameters">
    /// The parameter list for the geographic transformation method. Parameters must be specified in the required order and with the
    /// required units, using plain values provided for a unit of measure type (numbers, <see cref="double"/> instances, etc.).
    /// If an optional parameter is not needed the corresponding array slot must contain <see langword="null"/>.
    /// </param>
    /// <param name="ellipsoid">
    /// The ellipsoid of the geographic transformation for the source and target geographic coordinate reference systems.
    /// </param>
    /// <returns> The created geographic transformation. </returns>
    public static ICoordinateOperation<GeographicPoint, GeographicPoint> CreateGeographicTransformation(
        CoordinateOperationMethod method, object[] parameters, EllipsoidParameters ellipsoid) =>
        CreateGeographicTransformation(method, parameters, ellipsoid, ellipsoid);

    /// <summary>
    /// Creates a new geographic transformation with the specified reference ellipsoid properties.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <param name="parameters">
    /// The parameter list for the geographic transformation method. Parameters must be specified in the required order and with the
    /// required units, using plain values provided for a unit of measure type (numbers, <see cref="double"/> instances, etc.).
    /// If an optional parameter is not needed the corresponding array slot must contain <see langword="null"/>.
    /// </param>
    /// <param name="referenceEllipsoid">
    /// The ellipsoid of the geographic transformation for the source and target geographic coordinate reference systems.
    /// </param>
    /// <returns> The created geographic transformation. </returns>
    public static ICoordinateOperation<GeographicPoint, GeographicPoint> CreateGeographicTransformation(
        CoordinateOperationMethod method, object[] parameters, ReferenceEllipsoid referenceEllipsoid) =>
        CreateGeographicTransformation(method, parameters,
            EllipsoidParameters.ReferenceEllipsoids[referenceEllipsoid],
            EllipsoidParameters.ReferenceEllipsoids[referenceEllipsoid]);

    /// <summary>
    /// Creates a new geographic transformation with the specified reference ellipsoid properties.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <param name="parameters">
    /// The parameter list for the geographic transformation method. Parameters must be specified in the required order and with the
    /// required units, using plain values provided for a unit of measure type (numbers, <see cref="double"/> instances, etc.).
    /// If an optional parameter is not needed the corresponding array slot must contain <see langword="null"/>.
    /// </param>
    /// <param name="sourceEllipsoid"> The ellipsoid of the geographic transformation for the source geographic coordinate reference system. </param>
    /// <param name="targetEllipsoid"> The ellipsoid of the geographic transformation for the target geographic coordinate reference system. </param>
    /// <returns> The created geographic transformation. </returns>
    public static ICoordinateOperation<GeographicPoint, GeographicPoint> CreateGeographicTransformation(
        CoordinateOperationMethod method, object[] parameters, ReferenceEllipsoid sourceEllipsoid,
        ReferenceEllipsoid targetEllipsoid) =>
        CreateGeographicTransformation(method, parameters,
            EllipsoidParameters.ReferenceEllipsoids[sourceEllipsoid],
            EllipsoidParameters.ReferenceEllipsoids[targetEllipsoid]);

    /// <summary>
    /// Creates a new topocentric transformation whose parameters are defined using an international standard.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <returns> The created topocentric transformation. </returns>
    public static ICoordinateOperation<TopocentricPoint, TopocentricPoint> CreateTopocentricTransformation(
        CoordinateOperationMethod method) =>
        CreateTopocentricTransformation(method, Array.Empty<object>());

    /// <summary>
    /// Creates a new map projection with the specified reference ellipsoid.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the map projection. </param>
    /// <param name="parameters"> The parameter list for the map projection method, in the required order. </param>
    /// <param name="ellipsoid"> The reference ellipsoid of the map projection. </param>
    /// <returns> The created map projection. </returns>
    /// <exception cref="ArgumentException"> Method is undefined. -or- Method is not supported. </exception>
    public static IMapProjection CreateMapProjection(CoordinateOperationMethod method, object[] parameters,
        EllipsoidParameters ellipsoid) =>
        CoordinateOperationBase.CreateOperation<IMapProjection>(method, parameters, ellipsoid, ellipsoid);

    /// <summary>
    /// Creates a new geographic transformation with the specified reference ellipsoids.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <param name="parameters"> The parameter list for the geographic transformation method, in the required order. </param>
    /// <param name="sourceEllipsoid"> The ellipsoid of the source geographic coordinate reference system. </param>
    /// <param name="targetEllipsoid"> The ellipsoid of the target geographic coordinate reference system. </param>
    /// <returns> The created geographic transformation. </returns>
    /// <exception cref="ArgumentException"> Method is undefined. -or- Method is not supported. </exception>
    public static ICoordinateOperation<GeographicPoint, GeographicPoint> CreateGeographicTransformation(
        CoordinateOperationMethod method, object[] parameters, EllipsoidParameters sourceEllipsoid,
        EllipsoidParameters targetEllipsoid) =>
        CoordinateOperationBase.CreateOperation<ICoordinateOperation<GeographicPoint, GeographicPoint>>(method, parameters,
            sourceEllipsoid, targetEllipsoid);

    /// <summary>
    /// Creates a new topocentric transformation.
    /// </summary>
    /// <param name="method"> The coordinate operation method that performs the transformation. </param>
    /// <param name="parameters"> The parameter list for the topocentric transformation method, in the required order. </param>
    /// <returns> The created topocentric transformation. </returns>
    /// <exception cref="ArgumentException"> Method is undefined. -or- Method is not supported. </exception>
    public static ICoordinateOperation<TopocentricPoint, TopocentricPoint> CreateTopocentricTransformation(
        CoordinateOperationMethod method, object[] parameters) =>
        CoordinateOperationBase.CreateOperation<ICoordinateOperation<TopocentricPoint, TopocentricPoint>>(method, parameters,
            default(EllipsoidParameters), default(EllipsoidParameters));

    private static Localizer DeserializeFromXmlNode ( XmlNode node )
    {
        Localizer localizer = default;
        var reader = new XmlNodeReader ( node );
        try
        {
            // The node is read through the same XmlSerializer path as a normal document; the
            // reader is always disposed, even when deserialization throws.
            var deserialized = ( Localizer ) new XmlSerializer ( typeof ( Localizer ) ).Deserialize ( reader );
            localizer = deserialized;
        }
        finally { reader.Dispose ( ); }

        return localizer;
    }

    /// <summary>
    /// Returns the information about every operation of the requested kind found in the resource
    /// assemblies; the result is empty when none are found.
    /// </summary>
    private static ICollection<ICoordinateOperationInformation> GetCoordinateOperations ( CoordinateOperationKind kind )
    {
        CoordinateOperationAttribute operationAttribute;
        MapProjectionAttribute projectionAttribute;
        List<ICoordinateOperationInformation> operations;
        Type attributeType;
        switch ( kind )
        {
            case CoordinateOperationKind.Geocentric: attributeType = typeof ( GeocentricTransformationAttribute ); break;
            case CoordinateOperationKind.Geographic: attributeType = typeof ( GeographicTransformationAttribute ); break;
            case CoordinateOperationKind.Projection: attributeType = typeof ( MapProjectionAttribute ); break;
            case CoordinateOperationKind.Topocentric: attributeType = typeof ( TopocentricTransformationAttribute ); break;
            // Only the four known kinds are accepted; any other value throws before any file is
            // scanned.
            default: throw new ArgumentOutOfRangeException ( nameof ( kind ) );
        }

        Type [ ] types;
        operations = new List<ICoordinateOperationInformation>();
        // Operation types are discovered by reflection over every resource assembly that matches
        // the versioned file pattern in the assembly directory.
        var files = Directory.GetFiles ( LocalizationManager.GetResourcesPath ( ), "LocalizationResources.v*.dll" );
        var executingLocation = Assembly.GetExecutingAssembly ( ).Location;
        foreach ( string file in files )
        {
            // When the file is this assembly itself, its module types are read directly instead of
            // loading the file a second time.
            var isExecutingAssembly = file.Equals ( executingLocation, StringComparison.OrdinalIgnoreCase );
            if ( isExecutingAssembly ) { types = typeof ( Localizer ).Module.GetTypes ( ); }

            else
            {
                try { types = Assembly.Load ( AssemblyName.GetAssemblyName ( file ) ).GetTypes ( ); }
                catch ( ReflectionTypeLoadException ) { continue; }
            }

            foreach ( Type type in types )
            {
                operationAttribute = (CoordinateOperationAttribute)Attribute.GetCustomAttribute(type, attributeType);
                var isMissing = operationAttribute == null;
                if (isMissing) { continue; }

                // One type may carry several method attributes, and each yields its own
                // information entry sharing the type's operation attribute.
                foreach ( CoordinateOperationMethodAttribute methodAttribute in type.GetCustomAttributes<CoordinateOperationMethodAttribute>())
                {
                    switch ( kind )
                    {
                        case CoordinateOperationKind.Projection:
                            projectionAttribute = (MapProjectionAttribute)operationAttribute;
                            // A method attribute with an empty name uses the constructor without a
                            // name; otherwise the explicit name is passed on.
                            operations.Add ( methodAttribute.Name.Length == 0
                                ? new MapProjectionInformation ( projectionAttribute.Surface, projectionAttribute.Property, projectionAttribute.Forward, operationAttribute.Reverse, projectionAttribute.GridConvergence, projectionAttribute.ScaleFactor, methodAttribute.Method )
                                : new MapProjectionInformation ( projectionAttribute.Surface, projectionAttribute.Property, projectionAttribute.Forward, operationAttribute.Reverse, projectionAttribute.GridConvergence, projectionAttribute.ScaleFactor, methodAttribute.Method, methodAttribute.Name ) );
                            break;
                        case CoordinateOperationKind.Geographic:
                            if ( operationAttribute is GeographicTransformationAttribute gta )
                            { operations.Add ( new CoordinateOperationInformation ( operationAttribute.Forward, operationAttribute.Reverse, gta.GridInterpolation, methodAttribute.Method, methodAttribute.Name ) ); }

                            break;
                        case CoordinateOperationKind.Topocentric:
                            if ( operationAttribute is TopocentricTransformationAttribute tta )
                            { operations.Add ( new CoordinateOperationInformation ( operationAttribute.Forward, operationAttribute.Reverse, tta.GridInterpolation, methodAttribute.Method, methodAttribute.Name ) ); }

                            break;
                        // Geocentric operations have no grid interpolation, so false is passed.
                        default: operations.Add ( new CoordinateOperationInformation ( operationAttribute.Forward, operationAttribute.Reverse, false, methodAttribute.Method, methodAttribute.Name ) ); break;
                    }
                }
            }
        }

        // The list is sorted so callers see a stable order no matter how the assemblies were
        // enumerated.
        operations.Sort();
        ICollection<ICoordinateOperationInformation> result = operations;
        return result;
    }

    /// <summary>
    /// Creates a new localization instance from a well-known text (WKT) coordinate reference system. 
    /// </summary>
    /// <param name="wkt"> The content of the WKT text to be parsed. </param>
    /// <param name="name"> The explicit name of the WKT operation to read. </param>
    /// <returns> The created localization instance. </returns>
    public static Localizer CreateFromWktText ( string wkt, string name = "" )
    {
        // Blank or null text throws before any parsing.
        if ( string.IsNullOrWhiteSpace ( wkt ) )
        { throw new ArgumentException ( SR.WktText, nameof ( wkt ) ); }

        ICrsToken crsToken;
        var document = new WktDocument();
        document.LoadWkt(wkt);
        // Only CRS tokens are considered. With no name, the first CRS token wins; with a name, the
        // first CRS whose name equals the trimmed name wins.
        foreach (IToken token in document.Tokens)
        {
            crsToken = token as ICrsToken;
            var isNotCrs = crsToken == null;
            if (isNotCrs) { continue; }

            Localizer localizer;
            var hasNoName = string.IsNullOrWhiteSpace(name);
            if (hasNoName) { localizer = CreateFromWkt(crsToken); }

            else
            {
                var isMatch = crsToken.Name == name.Trim();
                if (!isMatch) { continue; }

                localizer = CreateFromWkt(crsToken);
            }

            return localizer;
        }

        // Reached when the text has no CRS token or none matches the name.
        throw new ArgumentException ( SR.WktOperationNotFound, nameof ( name ) );
    }

    /// <summary>
    /// Gets the collection of available localization names in a WKT file.
    /// </summary>
    /// <param name="fileName"> The file name to be examined. </param>
    /// <returns> The collection of available localization names. </returns>
    public static ICollection<string> GetWktLocalizationNames ( string fileName )
    {
        if ( string.IsNullOrWhiteSpace ( fileName ) )
        { throw new ArgumentException ( SR.FileNameNullOrWhiteSpace, nameof ( fileName ) ); }

        var isMissing = !File.Exists ( fileName );
        if ( isMissing ) { throw new FileNotFoundException ( SR.FileNotFound, fileName ); }

        var document = new WktDocument();
        document.Load(fileName);
        var names = new List<string>();
        foreach (var item in document.Tokens)
        {
            IToken token = item;
            // Both compound and projected CRS names are collected here, in document order.
            var compound = (token as CompoundCrsToken);
            if (compound == null)
            {
                var projected = (token as ProjectedCrsToken);
                if (projected != null) { names.Add(projected.Name); }
            }

            else { names.Add ( compound.Name ); }
        }

        ICollection<string> result = names;
        return result;
    }

    /// <summary>
    /// Gets the collection of available localization names in a WKT file.
    /// </summary>
    /// <param name="reader"> The reader text to be examined.</param>
    /// <returns> The collection of available localization names. </returns>
    public static ICollection<string> GetWktLocalizationNames ( TextReader reader )
    {
        // A null reader throws an ArgumentException, not an ArgumentNullException.
        if ( reader == null ) { throw new ArgumentException ( SR.FileNameNullOrWhiteSpace, nameof ( reader ) ); }

        var document = new WktDocument();
        document.Load(reader);
        var names = new List<string>();
        foreach (var token in document.Tokens)
        {
            // Both compound and projected CRS names are collected here, as in the file overload.
            var citation = (token as CompoundCrsToken);
            if (citation != null) { names.Add(citation.Name); }
            else if (token is ProjectedCrsToken projected) { names.Add(projected.Name); }
        }

        ICollection<string> result = names;
        return result;
    }

    /// <summary>
    /// Creates a new localization instance from the underlying coordinate reference systems defined in a Well-Known Text (WKT) file.
    /// </summary>
    /// <param name="fileName"> The name of the WKT file that contains the coordinate systems tokens. </param>
    /// <param name="name"> The explicit name of the WKT operation to read. </param>
    /// <returns> The created localization. </returns>
    public static Localizer CreateFromWkt ( string fileName, string name = "" )
    {
        if ( string.IsNullOrWhiteSpace ( fileName ) )
        { throw new ArgumentException ( SR.FileNameNullOrWhiteSpace, nameof ( fileName ) ); }

        var isMissing = !File.Exists(fileName);
        if (isMissing) { throw new FileNotFoundException ( SR.FileNotFound, fileName ); }

        // The file is opened read-only with read sharing and is disposed after the reader overload
        // returns.
        using var stream = File.Open ( fileName, FileMode.Open, FileAccess.Read, FileShare.Read );
        using var reader = new StreamReader ( stream );
        return CreateFromWkt ( reader, name );
    }

    /// <summary>
    /// Creates a new localization instance from the underlying coordinate reference systems defined in a Well-Known Text (WKT) file.
    /// </summary>
    /// <param name="reader"> The reader of the WKT file that contains the coordinate systems tokens. </param>
    /// <param name="name"> The explicit name of the WKT operation to read. </param>
    /// <returns> The created localization. </returns>
    public static Localizer CreateFromWkt ( TextReader reader, string name = "" )
    {
        if ( reader == null ) { throw new ArgumentException ( SR.FileNameNullOrWhiteSpace, nameof ( reader ) ); }

        ICrsToken crsToken;
        var document = new WktDocument();
        document.Load(reader);
        // Same selection rule as for WKT text: the first CRS, or the first one whose name equals
        // the trimmed name.
        foreach (IToken token in document.Tokens)
        {
            crsToken = token as ICrsToken;
            var isNotCrs = crsToken == null;
            if (isNotCrs) { continue; }

            Localizer localizer;
            var hasNoName = string.IsNullOrWhiteSpace(name);
            if (hasNoName) { localizer = CreateFromWkt(crsToken); }

            else
            {
                var isMatch = crsToken.Name == name.Trim();
                if (!isMatch) { continue; }

                localizer = CreateFromWkt(crsToken);
            }

            return localizer;
        }

        // Reached when the reader holds no CRS token or none matches the name.
        throw new ArgumentException ( SR.WktOperationNotFound, nameof ( name ) );
    }

    /// <summary>
    /// Creates a new localization instance from the underlying coordinate reference systems defined in a Well-Known Text (WKT) file.
    /// </summary>
    /// <param name="token"> The Well-Known Text (WKT) file that contains the localization definitions. </param>
    /// <returns> The created localization. </returns>
    public static Localizer CreateFromWkt ( ICrsToken token )
    {
        if ( token == null ) { throw new ArgumentNullException ( nameof ( token ) ); }

        Localizer localizer;
        var compound = token as CompoundCrsToken;
        if ( compound != null )
        {
            // Only the first projected CRS inside the compound is used; the compound's name and
            // identifier replace those of the projected part.
            foreach ( ICrsToken crs in compound.CoordinateReferenceSystems )
            {
                var projected = (crs as ProjectedCrsToken);
                if (projected == null) { continue; }

                localizer = CreateFromProjectedCrs(projected);
                localizer.Name = compound.Name;
                var hasIdentifiers = compound.Identifiers?.Count > 0;
                if (hasIdentifiers)
                { localizer.SpatialReferenceId = new List<IdentifierToken> ( compound.Identifiers ) [ 0 ].ToString ( ); }

                return localizer;
            }

            // A compound CRS without a projected member cannot be turned into a localization.
            throw new ArgumentException ( SR.WktTokenNotSupported );
        }

        var projectedCrs = token as ProjectedCrsToken;
        if ( projectedCrs != null )
        {
            localizer = CreateFromProjectedCrs(projectedCrs);
            localizer.Name = projectedCrs.Name;
            var hasIdentifiers = projectedCrs.Identifiers?.Count > 0;
            if (hasIdentifiers)
            { localizer.SpatialReferenceId = new List<IdentifierToken> ( projectedCrs.Identifiers ) [ 0 ].ToString ( ); }

            return localizer;
        }

        // Only compound and projected CRS tokens are supported.
        throw new ArgumentException ( SR.WktTokenNotSupported );
    }

    /// <summary>
    /// Creates a localization whose map projection is the one of a projected CRS: WKT 2 for a
    /// PROJCRS element, WKT 1 otherwise.
    /// </summary>
    private static Localizer CreateFromProjectedCrs ( ProjectedCrsToken token )
    {
        var localizer = new Localizer();
        try
        {
            localizer.MapProjection = token.GetNode().Keyword() == WktConsts.ProjCrs ? CreateWkt2MapProjection(token) : CreateWkt1MapProjection(token);
        }
        catch
        {
            localizer.Dispose();
            throw;
        }

        return localizer;
    }

    private static ICollection<CoordinateOperationParameterEntry> GetParameterEntries ( ProjectedCrsToken token )
    {
        List<CoordinateOperationParameterEntry> entries;
        // A Hotine oblique Mercator (variant A) definition with exactly six WKT parameters is
        // mapped by position instead of by name, so the order of the six values matters.
        bool isHotineWithSixParameters = token.MapProjectionMethod.Method == CoordinateOperationMethod.HotineObliqueMercatorA
                    && token.Parameters.Count == 6;
        entries = new List<CoordinateOperationParameterEntry>();
        if ( isHotineWithSixParameters )
        {
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.LatitudeOfProjectionCenter, token.Parameters.ToList ( ) [ 0 ].Value ) );
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.LongitudeOfProjectionCenter, token.Parameters.ToList ( ) [ 1 ].Value ) );
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.AzimuthOfInitialLine, token.Parameters.ToList ( ) [ 2 ].Value ) );
            // The azimuth value at position 2 is reused as the angle from the rectified to the
            // skew grid, which is why seven entries come from six parameters.
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.AngleFromRectifiedToSkewGrid, token.Parameters.ToList ( ) [ 2 ].Value ) );
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.ScaleFactorOnInitialLine, token.Parameters.ToList ( ) [ 3 ].Value ) );
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.FalseEasting, token.Parameters.ToList ( ) [ 4 ].Value ) );
            entries.Add ( new CoordinateOperationParameterEntry ( CoordinateOperationParameter.FalseNorthing, token.Parameters.ToList ( ) [ 5 ].Value ) );
            return entries;
        }

        // Every other method maps each WKT parameter by its name for the given method; the entries
        // keep the WKT order, and the caller reorders them.
        entries.AddRange ( token.Parameters.Select ( parameterToken => new { Token = parameterToken, Parameter = parameterToken.Parameter } ).Select ( item => new CoordinateOperationParameterEntry ( item.Parameter, item.Token.Value ) ) );
        return entries;
    }

    private static IMapProjection CreateWkt1MapProjection ( ProjectedCrsToken token )
    {
        ICollection<CoordinateOperationParameterInformation> parameterInfos;
        // The ellipsoid, the method and the parameters must all be present for a WKT1 projection.
        if ( token?.BaseGeodeticCrs?.Datum?.Ellipsoid == null
              || token.MapProjectionMethod == null
              || token.Parameters == null )
        { throw new NotSupportedException ( SR.WktTokenNotSupported ); }

        if ( token.MapProjectionMethod?.Method == CoordinateOperationMethod.Unknown )
        { throw new NotSupportedException ( SR.WktUnknownMapProjectionOperationMethod ); }

        parameterInfos = GetCoordinateOperationParameters(token.MapProjectionMethod.Method);
        object[] parameters;
        parameters = new object[parameterInfos.Count];
        // The last slot is preset to an empty string so that, when every parameter matches, it is
        // overwritten by a number, and when fewer entries match than there are slots, the trailing
        // slot still holds a non-null value instead of null.
        parameters [ parameterInfos.Count - 1 ] = string.Empty;
        int index;
        index = 0;
        ICollection<CoordinateOperationParameterEntry> entries;
        entries = GetParameterEntries(token);
        IMapProjection projection;
        // Matched values are written in the order of parameterInfos, not the order they appear in
        // the WKT, because the projection factory expects its fixed parameter order. A parameter
        // with no matching entry does not advance the index, so later values shift left into its
        // slot.
        foreach ( var info in parameterInfos )
        {
            foreach ( var entry in entries )
            {
                var isMatch = info.Parameter == entry.Parameter;
                if ( !isMatch ) { continue; }

                double value;
                switch ( info.Kind )
                {
                    // WKT1 parameter values are taken as degrees for every angle and converted to
                    // radians, for example 45 becomes about 0.7854; lengths and scales pass
                    // through unchanged because no unit is read from the token here.
                    case ParameterKind.Angle: value = Angle.ToRadian ( entry.Value, AngleUnit.Degree ); break;
                    default: value = entry.Value; break;
                }

                parameters [ index++ ] = value;
                break;
            }
        }

        // The WKT1 ellipsoid is always built from its written values, with the semi-major axis
        // taken as meters.
        projection = CreateMapProjection ( token.MapProjectionMethod.Method, parameters,
            new EllipsoidParameters ( new Length ( token.BaseGeodeticCrs.Datum.Ellipsoid.SemiMajorAxis, LengthUnit.Meter ),
                token.BaseGeodeticCrs.Datum.Ellipsoid.InverseFlattening, token.BaseGeodeticCrs.Datum.Ellipsoid.Name ) );
        return projection;
    }

    private static IMapProjection CreateWkt2MapProjection ( ProjectedCrsToken token )
    {
        // WKT2 keeps the method and parameters under the conversion; if any required part is
        // absent, this method throws.
        if ( token?.BaseGeodeticCrs?.Datum?.Ellipsoid != null
              && token.Conversion?.MapProjectionMethod != null
              && token.Conversion?.Parameters != null )
        {
            if ( token.Conversion.MapProjectionMethod.Method == CoordinateOperationMethod.Unknown )
            { throw new NotSupportedException ( SR.WktUnknownMapProjectionOperationMethod ); }

            var parameterInfos = GetCoordinateOperationParameters(token.Conversion.MapProjectionMethod.Method);
            object[] parameters;
            parameters = new object[parameterInfos.Count];
            // The last slot is preset to an empty string; a matched parameter overwrites it,
            // otherwise it stays as the trailing placeholder while any other unmatched slots
            // remain null.
            parameters [ parameterInfos.Count - 1 ] = string.Empty;
            int index;
            index = 0;
            // Values are packed in the order of parameterInfos; a parameter missing from the WKT
            // does not advance the index, so subsequent values move one slot earlier.
            foreach ( var info in parameterInfos )
            {
                foreach (ParameterToken parameterToken in token.Conversion.Parameters)
                {
                    var isMatch = info.Parameter == parameterToken.Parameter;
                    if (!isMatch)
                    {
                        continue;
                    }

                    switch ( info.Kind )
                    {
                        case ParameterKind.Angle:
                        case ParameterKind.Length:
                        case ParameterKind.ScaleFactor:
                            // WKT2 values carry their own unit, so each is multiplied by its
                            // conversion factor, for example 45 degrees times about 0.01745 gives
                            // about 0.7854 radians; without a unit the raw value is used as is.
                            if ( parameterToken.Unit != null ) { parameters [ index++ ] = parameterToken.Value * parameterToken.Unit.ConversionFactor; }
                            else { parameters [ index++ ] = parameterToken.Value; }

                            break;
                        default: parameters [ index++ ] = parameterToken.Value; break;
                    }

                    break;
                }
            }

            // A named reference ellipsoid whose name equals the WKT ellipsoid name is preferred,
            // so its stored axis and flattening are used rather than the values written in the
            // WKT.
            foreach ( var referenceEllipsoid in EllipsoidParameters.ReferenceEllipsoids )
            {
                var isMatch = referenceEllipsoid.Value.Name == token.BaseGeodeticCrs.Datum.Ellipsoid.Name;
                if (!isMatch)
                {
                    continue;
                }

                return CreateMapProjection(token.Conversion.MapProjectionMethod.Method, parameters, referenceEllipsoid.Key);
            }

            double semiMajorAxis;
            semiMajorAxis = token.BaseGeodeticCrs.Datum.Ellipsoid.SemiMajorAxis;
            var hasLengthUnit = token.BaseGeodeticCrs.Datum.Ellipsoid.LengthUnit != null;
            // The semi-major axis is converted with the ellipsoid's length unit only when one is
            // given; otherwise the raw value is taken as is.
            if (hasLengthUnit) { semiMajorAxis *= token.BaseGeodeticCrs.Datum.Ellipsoid.LengthUnit.ConversionFactor; }

            return CreateMapProjection(token.Conversion.MapProjectionMethod.Method, parameters, new EllipsoidParameters ( (Length)semiMajorAxis,
                token.BaseGeodeticCrs.Datum.Ellipsoid.InverseFlattening, token.BaseGeodeticCrs.Datum.Ellipsoid.Name ));
        }

        throw new NotSupportedException ( SR.WktTokenNotSupported );
    }

    /// <summary>
    /// Creates a new localization instance from the underlying coordinate reference systems
    /// defined in an XPad coordinate system file.
    /// </summary>
    /// <param name="fileName"> The name of the XPad coordinate system file that contains the localization definitions. </param>
    /// <param name="name"> The explicit name of the XPad coordinate system operation to read. </param>
    /// <returns> The created localization. </returns>
    public static Localizer CreateFromXPadCoordinateSystem ( string fileName, string name )
    {
        if ( string.IsNullOrWhiteSpace ( fileName ) )
        { throw new ArgumentException ( SR.FileNameNullOrWhiteSpace, nameof ( fileName ) ); }

        var isMissing = !File.Exists(fileName);
        if (isMissing) { throw new FileNotFoundException ( SR.FileNotFound, fileName ); }

        using var stream = File.Open ( fileName, FileMode.Open, FileAccess.Read, FileShare.Read );
        // A null XML resolver keeps external entities and DTD references from being resolved while
        // the file is read.
        using var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null });
        return CreateFromXPadCoordinateSystem ( reader, name );
    }

    #endregion
}
