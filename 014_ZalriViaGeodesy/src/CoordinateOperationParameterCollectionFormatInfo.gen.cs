using System;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GridInterpolations;

/// <summary>
/// Immutable settings for a grid-based coordinate operation; the interpolation method is always
/// reported as Unknown and the direction as Forward.
/// </summary>
internal readonly struct GridOperationParameters : ICoordinateOperationParameters, System.IFormattable, IGridInterpolationParameters
{
    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly string schemaVersion;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly string fileName;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly string spatialReferenceId;

    [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
    private readonly string code;

    /// <summary>
    /// The 2D schema version is stored in invariant-culture text, so the code does not change with
    /// the thread culture; schemaVersion must not be null or ToString throws.
    /// </summary>
    public GridOperationParameters( string fileName
                                  , System.Version schemaVersion
                                  , short coordinateSystem2dSchemaVersion
                                  )
    {
        this.schemaVersion = schemaVersion.ToString();
        this.fileName = fileName;
        code =
            coordinateSystem2dSchemaVersion
               .ToString( CultureInfo.InvariantCulture );

        // The spatial reference id is always empty for this operation.
        spatialReferenceId = string.Empty;
    }

    string IGridInterpolationParameters.FileName
      => fileName;

    GridInterpolationMethod IGridInterpolationParameters
         .InterpolationMethod
      => GridInterpolationMethod.Unknown;

    CoordinateOperationDirection IGridInterpolationParameters
         .OperationDirection
      => CoordinateOperationDirection.Forward;

    public string SpatialReferenceId
      => spatialReferenceId;

    public string GetCode()
      => code;

    public CoordinateOperationParameterCollection Parameters
    {
        get
        {
            // The collection is rebuilt on every read, so callers may change the returned instance
            // without touching this struct.
            var parameters =
                new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry( CoordinateOperationParameter
                                                              .FileName
                                                         , fileName
                                                         )

                  , new CoordinateOperationParameterEntry( CoordinateOperationParameter
                                                              .CoordinateXDescription
                                                         , schemaVersion
                                                         )

                  , new CoordinateOperationParameterEntry
                    ( CoordinateOperationParameter.CoordinateSystemXsdVersion
                    , GetCode()
                    , ParameterKind.Text
                    , d.gk( -88292389 )
                    ,  string.Empty
                    )
                };

            return parameters;
        }
    }

    /// <summary>
    /// Combines the three stored strings with XOR; a default instance has null fields and would
    /// throw here.
    /// </summary>
    public override int GetHashCode()
      => fileName.GetHashCode()
       ^ schemaVersion.GetHashCode()
       ^ GetCode()
        .GetHashCode();

    public override string ToString()
      => ToString( string.Empty, CultureInfo.CurrentCulture );

    public string ToString( string formatSpecification )
      => ToString( formatSpecification, CultureInfo.CurrentCulture );

    public string ToString( IFormatProvider formatProvider )
      => ToString( formatSpecification: string.Empty, formatProvider );

    /// <summary>
    /// The provider is cast straight to CultureInfo, so any other IFormatProvider, or null passed
    /// through, throws InvalidCastException.
    /// </summary>
    public string ToString( string                 formatSpecification
                          , IFormatProvider formatProvider
                          )
    {
        var formatInfo =
            new CoordinateOperationParameterCollectionFormatInfo
                (  ( CultureInfo ) formatProvider
                );

        // The caller's format specification is wrapped between two fixed pieces to build a
        // composite format with one argument, the parameter collection.
        var format =
              d.gk( -88285958 )
            + formatSpecification
            + d.gk( -88285968 );

        return string.Format( formatInfo, format, Parameters );
    }
}
