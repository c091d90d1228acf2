using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	///   Parameters for Hotine Oblique Mercator (Variant A) coordinate operation.
	/// </summary>
	/// <seealso href="https://epsg.org/coord-operation-method-details/1046/hotine-oblique-mercator-variant-a.html"/>
	/// <seealso href="https://epsg.org/coord-operation-method-details/1047/hotine-oblique-mercator-variant-b.html"/>
	public readonly struct HotineObliqueMercatorAProjectionParameters
		: ICoordinateOperationParameters, IFormattable, IEquatable<HotineObliqueMercatorAProjectionParameters>
	{
		/// <summary>
		///   Construct parameters for Hotine Oblique Mercator (Variant A) projection operation.
		/// </summary>
		/// <param name="projectionCenter">
		///   Center <see cref="GeographicPoint"/> of projected map defined as longitude-latitude.
		/// </param>
		/// <param name="azimuthOfInitialLine">
		///   Type: Angle 
		///   Domain value: any valid angle
		///   The rotation of the skewed projection from true north. Notwithstanding the use of the expression "oblique" Mercator, the rotation is almost always zero.
		///   Azimuth of initial line measured clockwise at latitude of the point that minimizes distortion.
		///   Note / EPSG Registry name: "Azimuth of initial line".
		/// </param>
		/// <param name="angleFromRectifiedToSkewGrid">
		///   Type: Angle 
		///   Domain value: any valid angle
		///   The clockwise angle from axis of the projection to rectified grid to axis of the map to skewed grid where the axis of the projection (map) is 
		///   the initial line. Because this axis is the initial line, for most applications this parameter is set to zero.
		///   Note / EPSG Registry name: "Angle from Rectified to Skew Grid".
		/// </param>
		/// <param name="scaleFactorOnInitialLine">
		///   Type: ScaleFactor 
		///   Domain value: any valid scale factor including unity and zero
		///   At centerline of projection.
		///   Note / EPSG Registry name: "Scale factor on initial line".
		/// </param>
		/// <param name="offset">
		///   Offset <see cref="TopocentricPoint"/> defining easting and northing.
		/// </param>
		/// <param name="spatialReferenceId">
		///   Type: TextString 
		///   Domain value: any valid string
		///   Official citation unique identifier for spatial reference.
		/// </param>
		public HotineObliqueMercatorAProjectionParameters(GeographicPoint projectionCenter, Angle azimuthOfInitialLine, Angle angleFromRectifiedToSkewGrid, ScaleFactor scaleFactorOnInitialLine, TopocentricPoint offset, string spatialReferenceId = "")
		{
			// The projection center is stored as given. The projection reads its latitude and
			// longitude, so both must be in radians.
			this.projectionCenter = projectionCenter;
			// Angle and ScaleFactor are stored as plain doubles through their explicit
			// conversions. Equality and hashing below compare those doubles.
			this.azimuthOfInitialLine = (double)azimuthOfInitialLine;
			this.angleFromRectifiedToSkewGrid = (double)angleFromRectifiedToSkewGrid;
			this.scaleFactorOnInitialLine = (double)scaleFactorOnInitialLine;
			this.offset = offset;
			// The default spatial reference id is an empty string. It is stored unchecked.
			this.spatialReferenceId = spatialReferenceId;
		}

		/// <summary>
		/// The set from the values the coordinate operation factory hands on (a localisation file):
		/// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
		/// </summary>
		[CoordinateOperationMethod(CoordinateOperationMethod.HotineObliqueMercatorA)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfProjectionCenter)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfProjectionCenter)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.AzimuthOfInitialLine)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.AngleFromRectifiedToSkewGrid)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.ScaleFactorOnInitialLine)]
		[CoordinateOperationParameter(5, CoordinateOperationParameter.FalseEasting)]
		[CoordinateOperationParameter(6, CoordinateOperationParameter.FalseNorthing)]
		[CoordinateOperationParameter(7, CoordinateOperationParameter.SpatialReferenceId)]
		internal HotineObliqueMercatorAProjectionParameters(double latitudeOfProjectionCenter, double longitudeOfProjectionCenter, double azimuthOfInitialLine, double angleFromRectifiedToSkewGrid, double scaleFactorOnInitialLine, double falseEasting, double falseNorthing, string spatialReferenceId)
			: this(new GeographicPoint(latitudeOfProjectionCenter, longitudeOfProjectionCenter), azimuthOfInitialLine, angleFromRectifiedToSkewGrid, scaleFactorOnInitialLine, new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
		{
		}

		/// <summary>
		/// A set whose angle from the rectified to the skew grid equals the azimuth of the initial line.
		/// </summary>
		public HotineObliqueMercatorAProjectionParameters(GeographicPoint projectionCenter, Angle azimuthOfInitialLine, ScaleFactor scaleFactorOnInitialLine, TopocentricPoint offset, string spatialReferenceId = "")
			: this(projectionCenter, azimuthOfInitialLine, azimuthOfInitialLine, scaleFactorOnInitialLine, offset, spatialReferenceId)
		{
		}



		/// <summary>
		/// This returns the identifier exactly as it was passed to the constructor.
		/// </summary>
		public string SpatialReferenceId => spatialReferenceId;


		/// <summary>
		///   Get collection of parameters for coordinate operation.
		/// </summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				// A new collection is built on each read, listing seven entries in a fixed order.
				// ToString prints them in this order.
				CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection
				{
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfProjectionCenter, ProjectionCenter.Latitude),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfProjectionCenter, ProjectionCenter.Longitude),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.AzimuthOfInitialLine, AzimuthOfInitialLine),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.AngleFromRectifiedToSkewGrid, AngleFromRectifiedToSkewGrid),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorOnInitialLine, ScaleFactorOnInitialLine),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, Offset.Easting),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, Offset.Northing)
				};
				return parameters;
			}
		}

		/// <summary>
		/// The projection reads these internal accessors directly, not through the Parameters
		/// collection.
		/// </summary>
		internal GeographicPoint ProjectionCenter => projectionCenter;

		internal double AzimuthOfInitialLine => azimuthOfInitialLine;

		internal double AngleFromRectifiedToSkewGrid => angleFromRectifiedToSkewGrid;

		internal double ScaleFactorOnInitialLine => scaleFactorOnInitialLine;

		internal TopocentricPoint Offset => offset;


		#region Equality

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static bool operator ==(HotineObliqueMercatorAProjectionParameters left, HotineObliqueMercatorAProjectionParameters right) => left.Equals(right);


		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static bool operator !=(HotineObliqueMercatorAProjectionParameters left, HotineObliqueMercatorAProjectionParameters right) => !left.Equals(right);


		/// <summary>
		///   Test for equality.
		/// </summary>
		/// <param name="obj">
		///   Instance to test for equality.
		/// </param>
		/// <returns>
		///   <see langword="true"/> if <see langword="this"/> and <paramref name="obj"/> are "equal" to each other; 
		///   otherwise <see langword="false"/>.
		/// </returns>
		public override bool Equals(object obj)
			=> obj is HotineObliqueMercatorAProjectionParameters parameters && Equals(parameters);


		/// <summary>
		///   Test for equality.
		/// </summary>
		/// <param name="other">
		///   Instance to test for equality.
		/// </param>
		/// <returns>
		///   <see langword="true"/> if <see langword="this"/> and <paramref name="other"/> are "equal" to each other; otherwise <see langword="false"/>.
		/// </returns>
		public bool Equals(HotineObliqueMercatorAProjectionParameters other)
			=> ProjectionCenter.Equals(other.ProjectionCenter) && AzimuthOfInitialLine.Equals(other.AzimuthOfInitialLine) && AngleFromRectifiedToSkewGrid.Equals(other.AngleFromRectifiedToSkewGrid) && ScaleFactorOnInitialLine.Equals(other.ScaleFactorOnInitialLine) && Offset.Equals(other.Offset);

		/// <summary>
		///    Serves as a hash function for this instance.
		/// </summary>
		/// <returns>
		///   <para>
		///     A hash code for the current instance.
		///   </para>
		/// </returns>
		public override int GetHashCode() => ProjectionCenter.GetHashCode() ^ AzimuthOfInitialLine.GetHashCode() ^ AngleFromRectifiedToSkewGrid.GetHashCode() ^ ScaleFactorOnInitialLine.GetHashCode() ^ Offset.GetHashCode();



		#endregion

		#region ToString Methods

		/// <summary>
		///   Get culture specific string representation.
		/// </summary>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);


		/// <summary>
		///   Get string representation.
		/// </summary>
		/// <param name="format">
		///   Format applied to the collection of parameters, written as the text that follows the colon
		///   of the format item "{0:format}".
		/// </param>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		/// <exception cref="FormatException">
		///   <paramref name="format" /> is invalid.
		/// </exception>
		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);


		/// <summary>
		///   Get culture specific string representation.
		/// </summary>
		/// <param name="formatProvider">
		///   An object that supplies culture-specific formatting information.
		/// </param>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);


		/// <summary>
		///   Get culture specific formatted string representation.
		/// </summary>
		/// <param name="format">
		///   Format applied to the collection of parameters, written as the text that follows the colon
		///   of the format item "{0:format}".
		/// </param>
		/// <param name="formatProvider">
		///   An object that supplies culture-specific formatting information.
		/// </param>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		/// <exception cref="FormatException">
		///   <paramref name="format" /> is invalid.
		/// </exception>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// The provider must be a CultureInfo; any other IFormatProvider throws
			// InvalidCastException on the cast.
			IFormatProvider colParameterFormat = formatProvider;
			CoordinateOperationParameterCollectionFormatInfo colParameterFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)colParameterFormat);

			// For example, format "G" builds the pattern "{0:G}", and an empty format gives
			// "{0:}".
			string formatParameters = "{0:" + format + "}";

			// The whole collection is formatted as the single argument {0} by the collection's own
			// format info.
			string result = string.Format(colParameterFormatInfo, formatParameters, Parameters);

			return result;
		}

		#endregion

		#region Internal Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint projectionCenter;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double azimuthOfInitialLine;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double angleFromRectifiedToSkewGrid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaleFactorOnInitialLine;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint offset;

		#endregion
	}
}
