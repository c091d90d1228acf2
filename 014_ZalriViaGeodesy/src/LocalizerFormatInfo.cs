using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Implements the <see cref="IFormatProvider"/> interface for use with <see cref="ILocalizer"/> types, and also the <see cref="ICustomFormatter"/> interface,
	/// allowing formatting <see cref="ILocalizer"/> objects using e.g. <see cref="String.Format(IFormatProvider,String,Object[])"/> and
	/// related methods. 
	/// </summary>
	public sealed class LocalizerFormatInfo : IFormatProvider, ICustomFormatter
	{
		/// <summary>
		/// Backing field for <see cref="Culture"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CultureInfo culture;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizerFormatInfo"/> class.
		/// </summary>
		/// <param name="culture">The culture whose formatting is to be used. Must not be <see langword="null"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="culture"/> is <see langword="null"/>.</exception>
		public LocalizerFormatInfo(CultureInfo culture)
		{
			// The null check runs before assignment because the Culture setter itself accepts
			// null; after construction a null culture is only possible through that setter.
			this.Culture = culture ?? throw new ArgumentNullException(nameof(culture));
		}

		/// <summary>
		/// Gets or sets the culture whose formatting is to be used.
		/// </summary>
		/// <returns>The culture whose formatting is to be used.</returns>
		/// <value>The culture whose formatting is to be used. Default value is the value of the constructor parameter <paramref name="culture"/>.</value>
		public CultureInfo Culture
		{
			get
			{
				return this.culture;
			}
			set
			{
				this.culture = value;
			}
		}

		/// <summary>
		/// Converts the specified <see cref="ILocalizer"/> object to its equivalent string representation, including the descriptions
		/// of all of its coordinate operations.
		/// </summary>
		/// <remarks>
		/// This method always ignores <paramref name="format"/>.
		/// </remarks>
		/// <param name="format">Ignored.</param>
		/// <param name="arg">An object to format.</param>
		/// <param name="formatProvider">An <see cref="IFormatProvider"/> object that supplies formatting information about the current instance.</param>
		/// <returns>The description of <paramref name="arg"/> if it is an <see cref="ILocalizer"/>, otherwise the result of <see cref="Object.ToString()"/>.
		/// Returns <see langword="null"/>, if <paramref name="formatProvider"/> has not been set to the same <see cref="LocalizerFormatInfo"/> object
		/// that this method was invoked on.</returns>
		/// <exception cref="ArgumentNullException">The value of <paramref name="arg"/> is <see langword="null"/>.</exception>
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (arg is null)
			{
				throw new ArgumentNullException(nameof(arg));
			}

			// String.Format may hand this formatter a provider other than the one it came from;
			// returning null then lets the caller fall back to default formatting of the argument.
			if (!Object.ReferenceEquals(this, formatProvider))
			{
				return null;
			}

			// Only ILocalizer values get the full description; any other argument is formatted
			// with its own ToString, ignoring both format and culture.
			return arg is ILocalizer localizer ? this.GetString(localizer) : arg.ToString();
		}

		/// <summary>
		/// Gets an object that provides formatting services for the specified type.
		/// </summary>
		/// <param name="formatType">An object that specifies the type of format object to return.</param>
		/// <returns>If <paramref name="formatType"/> is <see langword="typeof"/>(<see cref="ICustomFormatter"/>), this method returns a 
		/// <see cref="LocalizerFormatInfo"/> object; if <paramref name="formatType"/> is any other type, returns <see langword="null"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="formatType"/> is <see langword="null"/>.</exception>
		public object GetFormat(Type formatType)
		{
			if (formatType is null)
			{
				throw new ArgumentNullException(nameof(formatType));
			}

			// Returning this for ICustomFormatter is what makes String.Format route every argument
			// through Format above.
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		/// <summary>
		/// Performs conversion of a geodetic coordinate operation to text.
		/// </summary>
		/// <typeparam name="TSource">The source type of the coordinate operation.</typeparam>
		/// <typeparam name="TTarget">The target type of the coordinate operation.</typeparam>
		/// <param name="operation">The coordinate operation.</param>
		/// <returns>The text describing the coordinate operation, including its sub-operations.</returns>
		private string GetString<TSource, TTarget>(ICoordinateOperation<TSource, TTarget> operation) where TSource : IPoint where TTarget : IPoint
		{
			// A map projection transformation has no parameters or ellipsoids of its own, so it is
			// described by its two projections instead, each through the generic overload.
			if ((object)operation is MapProjectionTransformation transformation)
			{
				var builder = new StringBuilder();
				builder.Append(this.GetString(transformation.SourceMapProjection));
				builder.Append(this.GetString(transformation.TargetMapProjection));

				return builder.ToString();
			}

			// Each operation block is name, parameters, ellipsoid lines, optional comment and a
			// closing empty line; the caller relies on that trailing blank line to separate
			// blocks.
			var stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(operation.Name);

			// Operations without parameters would otherwise print an empty line that looks like a
			// block separator.
			if (operation.Parameters.Parameters.Count > 0)
			{
				stringBuilder.AppendLine(operation.Parameters.ToString(this.Culture));
			}

			foreach (CoordinateOperationEllipsoidEntry ellipsoid in operation.Ellipsoids)
			{
				stringBuilder.AppendLine(ellipsoid.Parameters.ToString(this.Culture));
			}

			if (operation.Comment?.Length > 0)
			{
				stringBuilder.AppendLine(operation.Comment);
			}

			stringBuilder.AppendLine();

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Performs conversion of a geodetic coordinate system transformation to text.
		/// </summary>
		/// <param name="system">The geodetic coordinate system.</param>
		/// <returns>The text describing the coordinate system including all of its sub-operations recursively.</returns>
		private string GetString(ILocalizer system)
		{
			var stringBuilder = new StringBuilder();

			ICoordinateOperation<GeographicPoint, GeographicPoint> geographicBaseOperation = system.GeographicTransformation;
			// A NoCoordinateOperation stands for no geographic step and contributes nothing to the
			// text.
			if (!(geographicBaseOperation is NoCoordinateOperation<GeographicPoint>))
			{
				if (geographicBaseOperation is ConcatenatedTransformationCollection<GeographicPoint> concatenatedCollection)
				{
					// Concatenated steps are printed one block each so every sub-operation shows
					// its own name and parameters.
					foreach (ICoordinateOperation<GeographicPoint, GeographicPoint> operation in concatenatedCollection)
					{
						stringBuilder.Append(this.GetString(operation));
					}
				}
				else if (geographicBaseOperation is GeographicTransformations.ConcatenatedGeocentricTransformationCollection geocentricBaseConcatenatedCollection)
				{
					// The geocentric chain is framed by its source ellipsoid before the steps and
					// its target ellipsoid after them, so this assumes Ellipsoids holds at least
					// two entries.
					stringBuilder.AppendLine(geocentricBaseConcatenatedCollection.Ellipsoids[0].Parameters.ToString(this.Culture));
					stringBuilder.AppendLine();

					foreach (ICoordinateOperation<GeocentricPoint, GeocentricPoint> operation in geocentricBaseConcatenatedCollection)
					{
						stringBuilder.Append(this.GetString(operation));
					}

					stringBuilder.AppendLine(geocentricBaseConcatenatedCollection.Ellipsoids[1].Parameters.ToString(this.Culture));
					if (geocentricBaseConcatenatedCollection.Comment?.Length > 0)
					{
						stringBuilder.AppendLine(geocentricBaseConcatenatedCollection.Comment);
					}

					stringBuilder.AppendLine();
				}
				else
				{
					// A single geographic operation goes through the generic overload, which also
					// handles a MapProjectionTransformation.
					stringBuilder.Append(this.GetString(system.GeographicTransformation));
				}
			}

			// The map projection is always printed, between the geographic and topocentric steps,
			// matching the order in which they are applied.
			stringBuilder.Append(this.GetString(system.MapProjection));

			ICoordinateOperation<TopocentricPoint, TopocentricPoint> topocentricTransformation = system.TopocentricTransformation;
			if (!(topocentricTransformation is NoCoordinateOperation<TopocentricPoint>))
			{
				if (topocentricTransformation is ConcatenatedTransformationCollection<TopocentricPoint> concatenatedTopocentricCollection)
				{
					foreach (ICoordinateOperation<TopocentricPoint, TopocentricPoint> operation in concatenatedTopocentricCollection)
					{
						stringBuilder.Append(this.GetString(operation));
					}
				}
				else
				{
					stringBuilder.Append(this.GetString(system.TopocentricTransformation));
				}

			}

			// With no post conversion adjustment the text ends after the last block; trimming
			// drops the trailing blank line that block left behind.
			if (system.PostConversionAdjustment == TopocentricPoint.Origin)
			{
				return stringBuilder.ToString().TrimEnd('\r', '\n');
			}

			// Each offset prints as symbol=value, using a symbol-only formatter for the name and a
			// culture-aware formatter for the number.
			stringBuilder.AppendLine(Resources.POST_CONVERSION_ADJUSTMENT);
			var eastingOffset = new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingOffset, system.PostConversionAdjustment.Easting);
			stringBuilder.Append(String.Format(new ParameterFormatInfo(ParameterFormatPattern.Symbol), Constants.ParameterFormat, eastingOffset));
			stringBuilder.Append('=');
			stringBuilder.Append(String.Format(new ParameterValueFormatInfo(this.Culture), Constants.ParameterFormat, eastingOffset));
			stringBuilder.Append(' ');
			var northingOffset = new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingOffset, system.PostConversionAdjustment.Northing);
			stringBuilder.Append(String.Format(new ParameterFormatInfo(ParameterFormatPattern.Symbol), Constants.ParameterFormat, northingOffset));
			stringBuilder.Append('=');
			stringBuilder.Append(String.Format(new ParameterValueFormatInfo(this.Culture), Constants.ParameterFormat, northingOffset));
			stringBuilder.Append(' ');
			// Height has no predefined parameter, so an Unknown entry is built with length kind
			// and the elevation label to make it format like the other two.
			var elevationOffset = new CoordinateOperationParameterEntry(CoordinateOperationParameter.Unknown, system.PostConversionAdjustment.Height, ParameterKind.Length, Resources.Elevation, String.Empty);
			stringBuilder.Append(String.Format(new ParameterFormatInfo(ParameterFormatPattern.Symbol), Constants.ParameterFormat, elevationOffset));
			stringBuilder.Append('=');
			stringBuilder.Append(String.Format(new ParameterValueFormatInfo(this.Culture), Constants.ParameterFormat, elevationOffset));
			stringBuilder.AppendLine();

			return stringBuilder.ToString().TrimEnd('\r', '\n');
		}
	}
}
