/*
 * Holds the inputs for a NADCON or VERTCON grid interpolation: either a pair of latitude and
 * longitude shift files or one vertical offset file, plus the interpolation method, the direction
 * and a spatial reference id. The interpolation reads these through IGridInterpolationParameters.
 * There, FileName joins the non-empty paths with commas, which is the form
 * NadconFileInterpolation.Initialize splits apart again. Parameters, equality, hashing and the
 * string form are all computed from the stored fields on each call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
	/// <summary>Parameters for initializing a <see cref="NadconFileInterpolation" />.</summary>
	public readonly struct NadconFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<NadconFileInterpolationParameters>
	{
		/// <summary>
		/// Latitude shift file path; empty when the VERTCON constructor is used.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string latitudeDifferenceFileName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string longitudeDifferenceFileName;

		/// <summary>
		/// Vertical offset file path; empty when the NADCON constructor is used.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string altitudeFileName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GridInterpolationMethod interpolationMethod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly CoordinateOperationDirection direction;

		/// <summary>
		/// Returned by SpatialReferenceId; Parameters does not list it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceIdentifier;

		/// <inheritdoc cref="ICoordinateOperationParameters" />
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="direction" /> must be <see cref="CoordinateOperationDirection.Forward"/> or <see cref="CoordinateOperationDirection.Reverse"/>.</exception>
		[CoordinateOperationMethod(CoordinateOperationMethod.NadconBinaryFileInterpolation)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeDifferenceFile)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeDifferenceFile)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.InterpolationMethod)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.OperationDirection)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.SpatialReferenceId)]
		public NadconFileInterpolationParameters(string latitudeFileName, string longitudeFileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
		{
			// Only Forward and Reverse are accepted; any other value throws before a field is set.
			if(direction is not (CoordinateOperationDirection.Forward or CoordinateOperationDirection.Reverse))
				throw new ArgumentOutOfRangeException(nameof(direction));
			latitudeDifferenceFileName = latitudeFileName;
			longitudeDifferenceFileName = longitudeFileName;
			// The unused name is set to empty rather than null, because FileName and Parameters
			// test each name's Length.
			altitudeFileName = string.Empty;
			this.interpolationMethod = interpolationMethod;
			this.direction = direction;
			spatialReferenceIdentifier = spatialReferenceId;
		}

		/// <inheritdoc cref="ICoordinateOperationParameters" />
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="direction" /> must be <see cref="CoordinateOperationDirection.Forward"/> or <see cref="CoordinateOperationDirection.Reverse"/>.</exception>
		[CoordinateOperationMethod(CoordinateOperationMethod.VertconFileInterpolation)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.VerticalOffsetFile)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
		public NadconFileInterpolationParameters(string altitudeFileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
		{
			if(direction is not (CoordinateOperationDirection.Forward or CoordinateOperationDirection.Reverse))
				throw new ArgumentOutOfRangeException(nameof(direction));
			// Both shift file names stay empty, so only the altitude path is reported.
			latitudeDifferenceFileName = string.Empty;
			longitudeDifferenceFileName = string.Empty;
			this.altitudeFileName = altitudeFileName;
			this.interpolationMethod = interpolationMethod;
			this.direction = direction;
			spatialReferenceIdentifier = spatialReferenceId;
		}

		/// <summary><inheritdoc /></summary>
		public string SpatialReferenceId => spatialReferenceIdentifier;

		/// <inheritdoc cref="IGridInterpolationParameters.FileName" />
		string IGridInterpolationParameters.FileName
		{
			get
			{
				// Names are added in latitude, longitude, altitude order and empty ones are
				// skipped. The NADCON pair therefore keeps latitude first, and Initialize takes
				// the first name as the latitude file.
				var fileNames = new List<string>();
				if(latitudeDifferenceFileName.Length > 0)
					fileNames.Add(latitudeDifferenceFileName);
				if(longitudeDifferenceFileName.Length > 0)
					fileNames.Add(longitudeDifferenceFileName);
				if(altitudeFileName.Length > 0)
					fileNames.Add(altitudeFileName);

				// The invariant culture's list separator is a comma, so "a.las" and "a.los" become
				// "a.las,a.los". A single VERTCON path is returned unchanged.
				var fileName = string.Empty;
				foreach(var x in fileNames)
				{
					if(fileName.Length > 0)
						fileName += System.Globalization.CultureInfo.InvariantCulture.TextInfo.ListSeparator;
					fileName += x;
				}
				return fileName;
			}
		}

		GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

		CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				var parameters = new CoordinateOperationParameterCollection();

				// Entries carry only the file name part of each path, so the same files in
				// different folders give the same entries.
				if(latitudeDifferenceFileName.Length > 0)
					parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeDifferenceFile, Path.GetFileName(latitudeDifferenceFileName)));
				if(longitudeDifferenceFileName.Length > 0)
					parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeDifferenceFile, Path.GetFileName(longitudeDifferenceFileName)));
				if(altitudeFileName.Length > 0)
					parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffsetFile, Path.GetFileName(altitudeFileName)));

				// Read through the interface properties, which return the stored fields.
				parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
				parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));

				return parameters;
			}
		}

		public static bool operator ==(NadconFileInterpolationParameters left, NadconFileInterpolationParameters right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(NadconFileInterpolationParameters left, NadconFileInterpolationParameters right)
		{
			return !left.Equals(right);
		}

		public override bool Equals(object obj)
		{
			return obj is NadconFileInterpolationParameters other && Equals(other);
		}

		/// <summary>
		/// FileName is compared ordinally, so full paths and letter case count. Direction and
		/// interpolation method must also match.
		/// </summary>
		public bool Equals(NadconFileInterpolationParameters other)
		{
			return ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
		}

		public override int GetHashCode()
		{
			// Combines the hashes of the joined file name, method, direction and spatial reference
			// id with XOR.
			return ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode() ^ SpatialReferenceId.GetHashCode();
		}

		public override string ToString()
		{
			// The shorter overloads pass an empty format and the current culture when they are not
			// given.
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			// formatProvider is cast to CultureInfo, so any other provider type throws
			// InvalidCastException. The doubled braces wrap the formatted Parameters in one pair
			// of literal braces, as in "{...}".
			return string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{{{0}}}", Parameters);
		}
	}
}
