/*
 * Holds the fixed inputs for a grid interpolation that uses an easting and northing difference
 * file: the file path, the interpolation method, the operation direction and a spatial reference
 * id. The constructor checks the direction and then stores all four values. The interface members
 * expose three of them, and Parameters, Equals and GetHashCode read those values through the
 * interface. The ToString overloads format the Parameters collection. Parameters and ToString show
 * only the bare file name, while equality and hashing use the whole path string as it was given.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations;

public readonly struct OrdnanceSurveyNationalTransformationFileInterpolationParameters : ICoordinateOperationParameters, IEquatable<OrdnanceSurveyNationalTransformationFileInterpolationParameters>, IFormattable, IGridInterpolationParameters
{
	/// <summary>
	/// Stored exactly as passed, including any directory part; only Parameters cuts it down to the
	/// file name.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly String fileName;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly GridInterpolationMethod interpolationMethod;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly CoordinateOperationDirection direction;
	/// <summary>
	/// Comes from the constructor, where it defaults to the empty string, and is exposed only by
	/// SpatialReferenceId; Parameters does not include it.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly String spatialReferenceId;

	public String SpatialReferenceId => spatialReferenceId;

	/// <summary>
	/// Builds a new collection on every read. Its entries follow constructor indices 0 to 2: file
	/// name, then method, then direction. A stored path "grids/shift.dat" is entered as
	/// "shift.dat".
	/// </summary>
	public CoordinateOperationParameterCollection Parameters
	{
		get
		{
			CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
			coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
			coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
			coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
			return coordinateOperationParameterCollection;
		}
	}

	/// <summary>
	/// These are explicit interface implementations, so the struct's own members cast this to the
	/// interface to read the stored values.
	/// </summary>
	String IGridInterpolationParameters.FileName => fileName;

	GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

	CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

	[CoordinateOperationMethod(CoordinateOperationMethod.OrdnanceSurveyNationalTransformationFileInterpolation)]
	[CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
	[CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
	[CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
	[CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
	public OrdnanceSurveyNationalTransformationFileInterpolationParameters(String fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, String spatialReferenceId = "")
	{
		// The cast to uint turns a negative value into a large number, so this one test lets
		// through only the underlying values 0 and 1. A direction of -1 becomes 4294967295 and
		// throws, as does 2.
		if ((uint)direction > 1u)
		{
			throw new ArgumentOutOfRangeException(StringTable.Get(-88293068));
		}
		this.fileName = fileName;
		this.interpolationMethod = interpolationMethod;
		this.direction = direction;
		this.spatialReferenceId = spatialReferenceId;
	}

	public static bool operator ==(OrdnanceSurveyNationalTransformationFileInterpolationParameters left, OrdnanceSurveyNationalTransformationFileInterpolationParameters right)
	{
		return left.Equals(right);
	}

	public static bool operator !=(OrdnanceSurveyNationalTransformationFileInterpolationParameters left, OrdnanceSurveyNationalTransformationFileInterpolationParameters right)
	{
		return !left.Equals(right);
	}

	/// <summary>
	/// Null or a boxed value of any other type fails the type test and gives false; a matching
	/// value is unboxed and compared by the typed overload.
	/// </summary>
	public override Boolean Equals(Object obj)
	{
		if (!(obj is OrdnanceSurveyNationalTransformationFileInterpolationParameters))
		{
			return false;
		}
		OrdnanceSurveyNationalTransformationFileInterpolationParameters ordnanceSurveyNationalTransformationFileInterpolationParameters = (OrdnanceSurveyNationalTransformationFileInterpolationParameters)obj;
		return Equals(ordnanceSurveyNationalTransformationFileInterpolationParameters);
	}

	/// <summary>
	/// Compares the file name with an ordinal, case-sensitive match, then the direction, then the
	/// method, and stops at the first difference. "Grid.dat" and "grid.dat" are unequal, and so are
	/// two different spellings of a path to the same file.
	/// </summary>
	public Boolean Equals(OrdnanceSurveyNationalTransformationFileInterpolationParameters other)
	{
		if (((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal))
		{
			CoordinateOperationDirection operationDirection = ((IGridInterpolationParameters)this).OperationDirection;
			if (operationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection))
			{
				GridInterpolationMethod interpolationMethod = ((IGridInterpolationParameters)this).InterpolationMethod;
				return interpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
			}
			return false;
		}
		return false;
	}

	public override Int32 GetHashCode()
	{
		GridInterpolationMethod interpolationMethod = ((IGridInterpolationParameters)this).InterpolationMethod;
		CoordinateOperationDirection operationDirection = ((IGridInterpolationParameters)this).OperationDirection;
		// The spatial reference id is left out of the hash, as it is left out of Equals.
		return ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ interpolationMethod.GetHashCode() ^ operationDirection.GetHashCode();
	}

	/// <summary>
	/// The three shorter overloads fill in an empty format, the current culture, or both, and then
	/// call the full overload.
	/// </summary>
	public override String ToString()
	{
		return ToString(string.Empty, CultureInfo.CurrentCulture);
	}

	public String ToString(String format)
	{
		return ToString(format, CultureInfo.CurrentCulture);
	}

	public String ToString(IFormatProvider formatProvider)
	{
		return ToString(string.Empty, formatProvider);
	}

	public String ToString(String format, IFormatProvider formatProvider)
	{
		// The provider is cast to CultureInfo to build the collection's format info. The caller's
		// format is placed between two fixed pieces, forming a composite format whose argument 0
		// is the Parameters collection.
		CoordinateOperationParameterCollectionFormatInfo formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
		String compositeFormat = StringTable.Get(-88285958) + format + StringTable.Get(-88285968);
		return string.Format(formatInfo, compositeFormat, Parameters);
	}
}
