/*
 * An immutable value that holds the settings for a grid-based easting and northing conversion: a
 * difference file path, a transformation identifier, a direction and a spatial reference id. The
 * constructor checks only the direction; it stores the other arguments as given. Parameters builds
 * a new collection on each read, and every ToString overload formats that collection through a
 * culture-specific format info. Equality and hashing use the file, the identifier and the
 * direction, but not the spatial reference id.
 */
using System;
using System.Globalization;
using Sd = System.Diagnostics;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
	public readonly struct ProjDoubleHornersMethodConversionParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<ProjDoubleHornersMethodConversionParameters>
	{
		[Sd::DebuggerBrowsable(Sd::DebuggerBrowsableState.Never)]
		private readonly string file;
		[Sd::DebuggerBrowsable(Sd::DebuggerBrowsableState.Never)]
		private readonly CoordinateOperationDirection direction;
		[Sd::DebuggerBrowsable(Sd::DebuggerBrowsableState.Never)]
		private readonly string srid;
		[Sd::DebuggerBrowsable(Sd::DebuggerBrowsableState.Never)]
		private readonly string transformationIdentifier;
		/// <summary>
		/// The attributes tie each constructor argument position, 0 to 3, to the parameter kind it
		/// supplies.
		/// </summary>
		[CoordinateOperationMethod(CoordinateOperationMethod.ProjDoubleHornersMethodConversion)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.TransformationIdentifier)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
		public ProjDoubleHornersMethodConversionParameters(string fileName, string transformationIdentifier, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
		{
			// The range test assumes Forward and Reverse are the lowest and highest allowed enum
			// values. Any value outside them, such as a cast integer, is rejected before any field
			// is set.
			if (direction < CoordinateOperationDirection.Forward || direction > CoordinateOperationDirection.Reverse)
				throw new ArgumentOutOfRangeException(nameof(direction));

			this.file = fileName;
			this.transformationIdentifier = transformationIdentifier;
			this.direction = direction;
			this.srid = spatialReferenceId;
		}
		public string SpatialReferenceId => srid;
		public string TransformationIdentifier => transformationIdentifier;
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				var coll = new CoordinateOperationParameterCollection();
				// Only the file-name part of the path is listed, so two paths in different folders
				// with the same name list alike, while Equals still compares the full paths.
				coll.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
				coll.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.TransformationIdentifier, TransformationIdentifier));
				// The spatial reference id is not added here, although the constructor takes it.
				coll.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
				return coll;
			}
		}
		string IGridInterpolationParameters.FileName => file;
		/// <summary>
		/// This value names no specific interpolation method.
		/// </summary>
		GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => GridInterpolationMethod.Unknown;
		CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

		public static bool operator ==(ProjDoubleHornersMethodConversionParameters left, ProjDoubleHornersMethodConversionParameters right) => left.Equals(right);
		public static bool operator !=(ProjDoubleHornersMethodConversionParameters left, ProjDoubleHornersMethodConversionParameters right) => !left.Equals(right);

		public override bool Equals(object obj) => obj is ProjDoubleHornersMethodConversionParameters o && Equals(o);
		public bool Equals(ProjDoubleHornersMethodConversionParameters other) =>
			((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal)
			&& TransformationIdentifier.Equals(other.TransformationIdentifier, StringComparison.Ordinal)
			&& ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection);

		/// <summary>
		/// The three hashes are combined with XOR and match the three fields that Equals compares,
		/// so equal values hash alike.
		/// </summary>
		public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode()
			^ TransformationIdentifier.GetHashCode()
			^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode()
			;
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);
		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);
		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);
		/// <summary>
		/// The format is placed inside a composite item, so an empty format gives "{0:}". The
		/// formatProvider is cast to CultureInfo, so a non-null provider of any other type throws
		/// InvalidCastException.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);

	}
}
