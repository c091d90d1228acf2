/*
 * Holds the immutable settings for interpolating a geoid model grid file: the file path,
 * interpolation method, operation direction and a spatial reference identifier. The constructor
 * checks only the direction and stores the other values as given. The file path, method and
 * direction are exposed through explicit IGridInterpolationParameters members. Equals, GetHashCode
 * and the Parameters collection all read those members. The spatial reference identifier takes no
 * part in equality, hashing or the collection, and the text output formats that collection.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations {
	public readonly struct EarthGravitationalModelFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<EarthGravitationalModelFileInterpolationParameters> {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string _FileName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GridInterpolationMethod _InterpolationMethod;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly CoordinateOperationDirection _OperationDirection;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string _SpatialReferenceId;

		[CoordinateOperationMethod(CoordinateOperationMethod.EarthGravitationalModelFileInterpolation)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
		public EarthGravitationalModelFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "") {
			// Only Forward and Reverse pass here; any other value, such as an undefined integer
			// cast to the enum, throws before any field is assigned.
			switch (direction) {
				case CoordinateOperationDirection.Forward:
				case CoordinateOperationDirection.Reverse:
					break;

				default:
					throw new ArgumentOutOfRangeException("Unknown operation direction");
			}
			// fileName, interpolationMethod and spatialReferenceId are stored without checks;
			// spatialReferenceId defaults to an empty string.
			_FileName = fileName;
			_InterpolationMethod = interpolationMethod;
			_OperationDirection = direction;
			_SpatialReferenceId = spatialReferenceId;
		}
		/// <summary>
		///   <para>Returns the spatial reference identifier the parameter set was created with.</para>
		/// </summary>
		public string SpatialReferenceId => _SpatialReferenceId;

		/// <summary>Returns a collection of <see cref="CoordinateOperationParameterEntry">CoordinateOperationParameterEntry</see> of the <see cref="EarthGravitationalModelFileInterpolationParameters">EarthGravitationalModelFileInterpolationParameters</see></summary>
		public CoordinateOperationParameterCollection Parameters {
			// Builds a new collection on every read, with three entries in the order file, method,
			// direction. Path.GetFileName drops any directory part, so only the bare file name is
			// listed while the full path stays in the field.
			get {
				CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection {
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters) this).FileName)),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters) this).InterpolationMethod),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters) this).OperationDirection)
				};
				return parameters;
			}
		}

		/// <summary>
		/// These are explicit interface implementations, reachable only through an
		/// IGridInterpolationParameters reference, which is why the members of this struct cast
		/// this before reading them.
		/// </summary>
		string IGridInterpolationParameters.FileName => _FileName;

		GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => _InterpolationMethod;

		CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => _OperationDirection;

		#region Global instance operators

		public static bool operator ==(EarthGravitationalModelFileInterpolationParameters left, EarthGravitationalModelFileInterpolationParameters right) => left.Equals(right);

		public static bool operator !=(EarthGravitationalModelFileInterpolationParameters left, EarthGravitationalModelFileInterpolationParameters right) => !left.Equals(right);
		#endregion

		#region Public instance methods
		public override bool Equals(object obj) => obj is EarthGravitationalModelFileInterpolationParameters other && Equals(other);

		/// <summary>
		/// File names compare ordinally, so case and the full path must match exactly; two
		/// instances that differ only in spatial reference identifier compare equal.
		/// </summary>
		public bool Equals(EarthGravitationalModelFileInterpolationParameters other) => ((IGridInterpolationParameters) this).FileName.Equals(((IGridInterpolationParameters) other).FileName, StringComparison.Ordinal)
			&& ((IGridInterpolationParameters) this).OperationDirection.Equals(((IGridInterpolationParameters) other).OperationDirection)
			&& ((IGridInterpolationParameters) this).InterpolationMethod.Equals(((IGridInterpolationParameters) other).InterpolationMethod);

		/// <summary>
		/// The three hashes are combined with XOR, and every one of them must be non-null to be
		/// hashed.
		/// </summary>
		public override int GetHashCode() => ((IGridInterpolationParameters) this).FileName.GetHashCode()
			^ ((IGridInterpolationParameters) this).InterpolationMethod.GetHashCode()
			^ ((IGridInterpolationParameters) this).OperationDirection.GetHashCode();

		/// <summary>
		/// The three shorter overloads fill in an empty format, the current culture, or both, and
		/// forward to the full overload.
		/// </summary>
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

		public string ToString(string format, IFormatProvider formatProvider) {
			// formatProvider is cast directly to CultureInfo, so it must be one. The format is
			// wrapped into a composite item: format "X" becomes "{0:X}" and an empty format
			// becomes "{0:}". That item is then applied to the Parameters collection through the
			// collection's format info.
			CoordinateOperationParameterCollectionFormatInfo formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
			string strFormat = "{0:" + format + "}";
			string output = string.Format(formatInfo, strFormat, Parameters);
			return output;
		}
		#endregion
	}
}
