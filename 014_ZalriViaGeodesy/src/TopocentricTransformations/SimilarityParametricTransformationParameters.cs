using System;
using System.Diagnostics;
using System.Globalization;
namespace ZalriVia.Geodesy.TopocentricTransformations
{
	/// <summary>Defines a set of parameters for <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityParametricTransformation" />.</summary>
	public readonly struct SimilarityParametricTransformationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<SimilarityParametricTransformationParameters>
	{
		/// <summary>
		/// Stored under a misspelled field name; the public SpatialReferenceId property reads it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialRefericeId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double coefficientA0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double coefficientB0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double coefficientA1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double coefficientB1;

		/// <summary>Gets the spatial reference identifier.</summary>
		public string SpatialReferenceId
		{
			get
			{
				return spatialRefericeId;
			}
		}

		/// <summary>Gets the parameters.</summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				// A new collection is built on every read, so callers may change it without
				// affecting this instance. The order A0, A1, B0, B1 is the order in which ToString
				// prints the values.
				CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
				// Only the shifts A0 and B0 are tagged as lengths. A1 and B1 are added without a
				// kind because they are unitless rotation and scale terms.
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.A0, CoefficientA0(), ParameterKind.Length, string.Empty, string.Empty));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.A1, CoefficientA1()));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.B0, CoefficientB0(), ParameterKind.Length, string.Empty, string.Empty));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.B1, CoefficientB1()));
				return coordinateOperationParameterCollection;
			}
		}

		/// <summary>Initializes a new instance of the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityParametricTransformationParameters" /> structure.</summary>
		/// <param name="coefficientA0">The shift in the Easting, known as A0.</param>
		/// <param name="coefficientA1"> proportional to rotation.</param>
		/// <param name="coefficientB0">The shift in the Northing, known as B0.</param>
		/// <param name="coefficientB1">the proportion of scale change.</param>
		/// <param name="spatialReferenceId">The spatial reference identifier.</param>
		[CoordinateOperationMethod(CoordinateOperationMethod.SimilarityParametricTransformation)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.A0)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.A1)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.B0)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.B1)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.SpatialReferenceId)]
		public SimilarityParametricTransformationParameters(double coefficientA0, double coefficientA1, double coefficientB0, double coefficientB1, string spatialReferenceId = "")
		{
			this.coefficientA0 = coefficientA0;
			this.coefficientA1 = coefficientA1;
			this.coefficientB0 = coefficientB0;
			this.coefficientB1 = coefficientB1;
			spatialRefericeId = spatialReferenceId;
		}

		/// <summary>Gets the shift in the Easting, known as A0.</summary>
		internal double CoefficientA0()
		{
			return coefficientA0;
		}

		/// <summary>Gets the shift in the Northing, known as B0.</summary>
		internal double CoefficientB0()
		{
			return coefficientB0;
		}

		/// <summary>Gets the A1, proportional to rotation.</summary>
		internal double CoefficientA1()
		{
			return coefficientA1;
		}

		/// <summary>Gets proportion of scale change.</summary>
		internal double CoefficientB1()
		{
			return coefficientB1;
		}

		/// <summary>Implements the operator ==.</summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator ==(SimilarityParametricTransformationParameters left, SimilarityParametricTransformationParameters right)
		{
			return left.Equals(right);
		}

		/// <summary>Implements the operator !=.</summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator !=(SimilarityParametricTransformationParameters left, SimilarityParametricTransformationParameters right)
		{
			return !left.Equals(right);
		}

		/// <summary>Create a copy of <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityParametricTransformationParameters" /> from <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityGeometricTransformationParameters" />.</summary>
		/// <param name="parameters">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityGeometricTransformationParameters" />.</param>
		public static SimilarityParametricTransformationParameters CreateFromGeometric(SimilarityGeometricTransformationParameters parameters)
		{
			// The local variable is reused: it first holds the rotation angle, then A1.
			double horizontalRotation = parameters.RotationAngleOfSourceCoordinateReferenceSystemAxes();
			// A1 = -sin(rotation) * scale. For example, a rotation of 0 and a scale of 1 give A1 =
			// -0.0, which double.Equals treats as equal to 0.0.
			horizontalRotation = 0.0 - Math.Sin(horizontalRotation) * parameters.ScaleDifference();
			double horizontalRotation2 = parameters.RotationAngleOfSourceCoordinateReferenceSystemAxes();
			// B1 = cos(rotation) * scale. For a rotation of 0 and a scale of 1, B1 = 1.
			double num = Math.Cos(horizontalRotation2) * parameters.ScaleDifference();
			// No spatial reference id is passed, so the result always has the default empty id,
			// whatever the source parameters carry.
			SimilarityParametricTransformationParameters result = new SimilarityParametricTransformationParameters(parameters.Offset().Easting, horizontalRotation, parameters.Offset().Northing, num);
			return result;
		}

		/// <summary>
		///   Determines whether the specified <see cref="T:System.Object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
		public override bool Equals(object obj)
		{
			bool result;
			if (obj is SimilarityParametricTransformationParameters)
			{
				SimilarityParametricTransformationParameters other = (SimilarityParametricTransformationParameters)obj;
				result = Equals(other);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>Determines whether the specified <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityParametricTransformationParameters" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SimilarityParametricTransformationParameters" /> to compare with this instance.</param>
		public bool Equals(SimilarityParametricTransformationParameters other)
		{
			// Equality compares only the four coefficients. The spatial reference id is ignored,
			// so sets that differ only by id are equal. double.Equals treats NaN as equal to NaN.
			return CoefficientA0().Equals(other.CoefficientA0()) && CoefficientA1().Equals(other.CoefficientA1()) && CoefficientB0().Equals(other.CoefficientB0()) && CoefficientB1().Equals(other.CoefficientB1());
		}

		/// <summary>
		///   Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// XOR of the four coefficient hashes. It stays consistent with Equals because the id
			// is left out here too. Two equal coefficients cancel each other in the XOR, which is
			// legal but causes collisions.
			int num = CoefficientA0().GetHashCode();
			double num2 = CoefficientA1();
			int hashCode = num ^ num2.GetHashCode();
			double num3 = CoefficientB0();
			int hashCode2 = hashCode ^ num3.GetHashCode();
			num2 = CoefficientB1();
			return hashCode2 ^ num2.GetHashCode();
		}

		/// <summary>Returns a <see cref="T:System.String" /> that represents this instance.</summary>
		public override string ToString()
		{
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		/// <summary>Converts the numeric value of this instance to its equivalent string representation using the specified format.</summary>
		/// <param name="format">A numeric format string.</param>
		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>Converts the numeric value of this instance to its equivalent string representation using the specified culture-specific format information.</summary>
		/// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		/// <summary>Converts the numeric value of this instance to its equivalent string representation using the specified format and culture-specific format information.</summary>
		/// <param name="format">A numeric format string.</param>
		/// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// formatProvider is cast to CultureInfo, so any other provider type throws
			// InvalidCastException. An empty format yields the pattern "{0:}", and the collection
			// formatter decides what that prints.
			return string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);
		}
	}
}
