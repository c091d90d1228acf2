/*
 * Builds a Localizer from one named entry of a MapInfo projection file, and supplies static lookup
 * tables of display names. CreateFromMapInfoProjection reads lines until one starts with the
 * quoted name and splits the rest on commas. It then decodes the projection code, the datum, the
 * ellipsoid, the unit and the projection parameters through fixed code tables. The two private
 * helpers parse custom datum values for this path. The result is a map projection plus a
 * geographic transformation between GRS 1980 and the entry's ellipsoid, and for some projection
 * codes an affine topocentric transformation. Each dictionary property builds a new instance on
 * every access, while Space is one static value shared by all callers.
 */
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.Geodesy.MapProjections;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace ZalriVia.Geodesy
{
	public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
	{
		#region public static methods
		/// <summary>
		/// Gets a <see cref="Localizer"/> that is built from a MapInfo Projection file.
		/// </summary>
		/// <param name="reader">The <see cref="TextReader"/>.</param>
		/// <param name="name">The <see cref="string"/> that names the <see cref="Localizer"/>.</param>
		/// <returns>A <see cref="Localizer"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="name"/> is empty, or the file does not contain a localizer with that name.</exception>
		/// <exception cref="FormatException">The projection information is not valid.</exception>
		public static Localizer CreateFromMapInfoProjection(TextReader reader, string name)
		{
			if (reader == null)
				throw new ArgumentNullException(nameof(reader));

			if (string.IsNullOrWhiteSpace(name))
				throw new ArgumentException(Resources.Exceptions.CannotBeEmptyOrWhitespaces, nameof(name));

			// The name is wrapped in double quotes so the prefix test matches only a whole quoted
			// first field. For example, UTM 33 becomes "UTM 33", which does not match a line
			// beginning "UTM 33 North".
			name = @"""" + name + @"""";
			var result = string.Empty;
			var found = false;
			// Lines are consumed in order, and the first match wins. The reader is left positioned
			// after that line, or at its end.
			while (reader.Peek() != -1)
			{
				result = reader.ReadLine();
				// A null line does not continue the loop: it sets found and breaks, and the check
				// below then rejects it because result is null.
				if (result != null && !result.StartsWith(name, StringComparison.Ordinal)) continue;
				found = true;
				break;
			}

			if (!found || result == null)
				throw new ArgumentException(Resources.Exceptions.FileDoesNotContainLocalizerTemplate, nameof(reader));

			// The text after the quoted name normally starts with a comma, so element 0 is what
			// lies between the name and that comma. Element 1 is the projection code, element 2
			// the datum, and element 3 the unit, or the ellipsoid for custom datums. Integer
			// parsing tolerates the spaces around each field.
			var projInfo = result.Substring(name.Length).Split(',');
			// This check guarantees only indices 0 to 4. Later reads depend on the offsets and
			// parameter counts worked out below.
			if (projInfo.Length < 5)
				throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

			int zn;
			if (!int.TryParse(projInfo[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out zn))
				throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

			// Integer division sets the flag for codes 1000–1999 and 3000–5999, and only the last
			// three digits select the projection. For example, 1008 sets the flag and gives 8,
			// which is Transverse Mercator; 2008 gives 8 without the flag.
			var isUtm = zn / 1000 == 1 || zn / 3000 == 1;
			zn %= 1000;

			// Each supported projection code maps to its method and the number of numeric fields
			// that follow the unit field.
			var methodInfos = new Dictionary<int, (CoordinateOperationMethod, int)>
			{
				{ 3, (CoordinateOperationMethod.LambertConicConformal2SP, 6) },
				{ 4, (CoordinateOperationMethod.LambertAzimuthalEqualArea, 3) },
				{ 8, (CoordinateOperationMethod.TransverseMercator, 5) },
				{ 9, (CoordinateOperationMethod.AlbersEqualArea, 6) },
				{ 10, (CoordinateOperationMethod.MercatorA, 1) }
			};
			if (!methodInfos.ContainsKey(zn)) throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);
			(CoordinateOperationMethod projectionMethod, int parameterCount) = methodInfos[zn];

			int datum;
			// The datum code selects one of four paths: a translation table, a seven-parameter
			// table, or the custom codes 999 and 9999.
			if (!int.TryParse(projInfo[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out datum))
				throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

			// The offset shifts the position of the unit field and the projection fields past any
			// inline datum values. It is 0 for table datums, 4 for 999 (one ellipsoid field plus
			// three translations) and 9 for 9999 (one ellipsoid field plus eight values).
			var offset = 0;
			var ellipsoidCode = 0;
			// Each entry maps a datum code to a geocentric translation and an ellipsoid code. An
			// origin translation means that no datum shift is built.
			var defaultsDatum = new Dictionary<int, (GeocentricPoint, int)>
			{
				{ 0, (GeocentricPoint.Origin, 0) },
				{ 33, (GeocentricPoint.Origin, 0) },
				{ 62, (new GeocentricPoint(new Length(8), new Length(-160), new Length(-176)), 7) },
				{ 115, (GeocentricPoint.Origin, 0) }
			};
			// Each entry maps a datum code to a seven-parameter frame rotation, a zero longitude
			// rotation and an ellipsoid code.
			var parameterDatum = new Dictionary<int, (GeocentricTransformationParameters, LongitudeRotationParameters, int)>
			{
				{
					1000, (
						new GeocentricTransformationParameters(
							new GeocentricPoint(new Length(-582), new Length(-105), new Length(-414)),
							new GeocentricRotation(1.04, 0.35, -3.08, AngleUnit.ArcSecond),
							new ScaleFactor(-8.3, ScaleFactorUnit.PartsPerMillion),
							string.Empty),
						new LongitudeRotationParameters(new Angle(0), string.Empty),
						10
					)
				},
				{
					1001, (
						new GeocentricTransformationParameters(
							new GeocentricPoint(new Length(-24), new Length(123), new Length(94)),
							new GeocentricRotation(0.02, -0.25, -0.13, AngleUnit.ArcSecond),
							new ScaleFactor(-1.1, ScaleFactorUnit.PartsPerMillion),
							string.Empty),
						new LongitudeRotationParameters(new Angle(0), string.Empty),
						3
					)
				}
			};

			// These stay at their defaults on the paths that build no datum shift, or no longitude
			// rotation.
			var translationParameters = default(GeocentricTransformationParameters);
			var parameters = default(LongitudeRotationParameters);
			CoordinateOperationMethod methodSecond;
			GeocentricPoint key;
			int code;
			if (defaultsDatum.ContainsKey(datum))
			{
				(key, code) = defaultsDatum[datum];
				ellipsoidCode = code;
				// Only a non-zero translation yields a shift. For example, datum 62 gives
				// ellipsoid code 7 (Clarke 1866) with translation (8, -160, -176), while datums 0,
				// 33 and 115 use GRS 1980 with no shift.
				if (key != GeocentricPoint.Origin)
				{
					translationParameters = new GeocentricTransformationParameters(key, string.Empty);
					methodSecond = CoordinateOperationMethod.GeocentricTranslationsGeographic2D;
				}
				else
				{
					methodSecond = CoordinateOperationMethod.Unknown;
				}
			}
			else if (parameterDatum.ContainsKey(datum))
			{
				(translationParameters, parameters, ellipsoidCode) = parameterDatum[datum];
				methodSecond = CoordinateOperationMethod.CoordinateFrameRotationGeographic2D;
			}
			else
			{
				switch (datum)
				{
					// Custom translation: the ellipsoid code is in field 3, and three translations
					// follow in fields 4–6.
					case 999:
						offset = 4;
						if (!int.TryParse(projInfo[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out ellipsoidCode))
							throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);
						translationParameters = CreateGeocentricTranslationParameters(projInfo);
						methodSecond = CoordinateOperationMethod.GeocentricTranslationsGeographic2D;
						break;
					// Custom frame rotation: the ellipsoid code is in field 3, and eight values
					// follow in fields 4–11.
					case 9999:
						offset = 9;
						if (!int.TryParse(projInfo[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out ellipsoidCode))
							throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);
						(translationParameters, parameters) = CreateCoordinateFrameRotationParameters(projInfo);
						methodSecond = CoordinateOperationMethod.CoordinateFrameRotationGeographic2D;
						break;
					default:
						throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);
				}
			}

			// Codes 29, 47 and 54 are absent, so the check below rejects them along with every
			// code outside 0–57.
			var parametersEllipsoids = new Dictionary<int, EllipsoidParameters>(58)
			{
				{ 0, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980] },
				{ 1, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Wgs72] },
				{ 2, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.AustralianNationalSpheroid] },
				{ 3, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Krassowsky1940] },
				{ 4, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.International1924] },
				{ 5, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.International1924] },
				{ 6, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1880] },
				{ 7, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1866] },
				{ 8, new EllipsoidParameters(new Length(6378450.047484481), 294.9786982, string.Empty) },
				{ 9, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Airy1830] },
				{ 10, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Bessel1841] },
				{ 11, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Everest1830Adjustment1937] },
				{ 12, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1866AuthalicSphere] },
				{ 13, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.AiryModified1849] },
				{ 14, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.BesselNamibiaGlm] },
				{ 15, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1880Arc] },
				{ 16, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1880Sga1922] },
				{ 17, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Everest1830Modified] },
				{ 18, new EllipsoidParameters(new Length(6378166), 298.3, string.Empty) },
				{ 19, new EllipsoidParameters(new Length(6378155), 298.3, string.Empty) },
				{ 20, new EllipsoidParameters(new Length(6378150), 298.3, string.Empty) },
				{ 21, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1967] },
				{ 22, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Helmert1906] },
				{ 23, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Hough1960] },
				{ 24, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1967Modified] },
				{ 25, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.WarOffice] },
				{ 26, new EllipsoidParameters(new Length(6378165.0), 298.3, string.Empty) },
				{ 27, new EllipsoidParameters(new Length(6378145.0), 298.25, string.Empty) },
				{ 28, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Wgs84] },
				{ 30, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1880Ign] },
				{ 31, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Iag1975] },
				{ 32, new EllipsoidParameters(new Length(6378137.0), 298.257, string.Empty) },
				{ 33, new EllipsoidParameters(new Length(6378157), 298.25, string.Empty) },
				{ 34, new EllipsoidParameters(new Length(6376896), 302.78, string.Empty) },
				{ 35, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.BesselModified1918] },
				{ 36, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Clarke1858] },
				{ 37, new EllipsoidParameters(new Length(6378249.136), 293.46631, string.Empty) },
				{ 38, new EllipsoidParameters(new Length(6378300.79), 293.46623, string.Empty) },
				{ 39, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Everest1830Definition1967] },
				{ 40, new EllipsoidParameters(new Length(6377301.243), 300.80174, string.Empty) },
				{ 41, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.IndonesianNationalSpheroid] },
				{ 42, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Nwl9D] },
				{ 43, new EllipsoidParameters(new Length(6378135.0), 298.26, string.Empty) },
				{ 44, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Osu86F] },
				{ 45, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Osu91A] },
				{ 46, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Plessis1817] },
				{ 48, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Everest1830Rso1969] },
				{ 49, new EllipsoidParameters(new Length(6377542.178), 299.325, string.Empty) },
				{ 50, new EllipsoidParameters(new Length(6377309.613), 300.8017, string.Empty) },
				{ 51, new EllipsoidParameters(new Length(6378135.000), 298.257, string.Empty) },
				{ 52, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.PZ90] },
				{ 53, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Iag1975] },
				{ 55, new EllipsoidParameters(new Length(6378137.000), 0.0, string.Empty) },
				{ 56, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Gsk2011] },
				{ 57, new EllipsoidParameters(new Length(6378136.000), 298.25784, string.Empty) }
			};
			if (!parametersEllipsoids.ContainsKey(ellipsoidCode))
				throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

			var ellipsoid = parametersEllipsoids[ellipsoidCode];
			int unitCode;
			// The unit field comes directly after the datum fields, so its index is 3 plus the
			// offset. For datum 999 that is field 7.
			if (!int.TryParse(projInfo[3 + offset], NumberStyles.Integer, CultureInfo.InvariantCulture, out unitCode))
				throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

			// Codes 10 to 29, and any code above 32, have no entry and are rejected below.
			var units = new Dictionary<int, LengthUnit>
			{
				{ 0, LengthUnit.StatuteMile },
				{ 1, LengthUnit.Kilometer },
				{ 2, LengthUnit.Inch },
				{ 3, LengthUnit.Foot },
				{ 4, LengthUnit.Yard },
				{ 5, LengthUnit.Millimeter },
				{ 6, LengthUnit.Centimeter },
				{ 7, LengthUnit.Meter },
				{ 8, LengthUnit.USSurveyFoot },
				{ 9, LengthUnit.NauticalMile },
				{ 30, LengthUnit.Link },
				{ 31, LengthUnit.Chain },
				{ 32, LengthUnit.Rod }
			};
			if (!units.ContainsKey(unitCode))
				throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

			var unit = units[unitCode];

			var projectionParameters = new List<Object>();
			var index = 0;
			// Reads parameterCount numbers, starting just after the unit field.
			while (index < parameterCount)
			{
				// Only a missing trailing field is caught, and the number is then skipped, so a
				// short line yields a shorter list. A field that is present but not numeric still
				// throws FormatException.
				try
				{
					double number;
					if (!double.TryParse(projInfo[4 + index + offset], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

					projectionParameters.Add(number);
				}
				catch (IndexOutOfRangeException) { }
				index++;
			}

			CoordinateOperationMethod method = projectionMethod;
			// The values are reordered into the projection's parameter order. For the conic,
			// azimuthal and transverse cases the file's second value comes first, and angle values
			// are converted from degrees to radians. Scale factors and offsets are passed through
			// unchanged.
			switch (method)
			{
				case CoordinateOperationMethod.LambertConicConformal2SP:
				case CoordinateOperationMethod.AlbersEqualArea:
					projectionParameters = new List<Object>
					{
						Angle.ToRadian((double) projectionParameters[1], AngleUnit.Degree),
						Angle.ToRadian((double) projectionParameters[0], AngleUnit.Degree),
						Angle.ToRadian((double) projectionParameters[2], AngleUnit.Degree),
						Angle.ToRadian((double) projectionParameters[3], AngleUnit.Degree),
						projectionParameters[4],
						projectionParameters[5]
					};
					break;
				// Of the three values read, only the first two are used. The remaining two slots
				// are filled with zero.
				case CoordinateOperationMethod.LambertAzimuthalEqualArea:
					projectionParameters = new List<Object>
					{
						Angle.ToRadian((double) projectionParameters[1], AngleUnit.Degree),
						Angle.ToRadian((double) projectionParameters[0], AngleUnit.Degree),
						0,
						0
					};
					break;
				// The single value read becomes the second parameter, and the other three slots
				// are zero.
				case CoordinateOperationMethod.MercatorA:
					projectionParameters = new List<Object>
					{
						0,
						Angle.ToRadian((double)projectionParameters[0], AngleUnit.Degree),
						0,
						0
					};
					break;
				case CoordinateOperationMethod.TransverseMercator:
					// When only four values were present, a zero is inserted so the later values
					// shift up one position. For example, [lon, k, E, N] becomes [lon, 0.0, k, E,
					// N], which produces [0 rad, lon rad, k, E, N].
					if (projectionParameters.Count == 4)
						projectionParameters.Insert(1, 0.0);

					projectionParameters = new List<Object>
					{
						Angle.ToRadian((double) projectionParameters[1], AngleUnit.Degree),
						Angle.ToRadian((double) projectionParameters[0], AngleUnit.Degree),
						projectionParameters[2],
						projectionParameters[3],
						projectionParameters[4]
					};
					break;
				default:
					throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);
			}

			var projection = CreateMapProjection(projectionMethod, projectionParameters.ToArray(), ellipsoid);
			ICoordinateOperation<GeographicPoint, GeographicPoint> geographicTransformation;
			// The datum path chosen above decides the transformation. An unknown method gives an
			// identity operation; the other two build a geocentric transformation with GRS 1980 as
			// the first ellipsoid and the entry's ellipsoid as the second.
			switch (methodSecond)
			{
				case CoordinateOperationMethod.Unknown:
					geographicTransformation = new NoCoordinateOperation<GeographicPoint>();
					break;
				case CoordinateOperationMethod.GeocentricTranslationsGeographic2D:
					geographicTransformation = new GeocentricTransformation(
						translationParameters,
						EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980],
						ellipsoid,
						methodSecond);
					break;
				case CoordinateOperationMethod.CoordinateFrameRotationGeographic2D:
					geographicTransformation = new GeocentricTransformation(
						translationParameters,
						EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980],
						ellipsoid,
						methodSecond);
					// A longitude rotation is chained after the frame rotation only when its angle
					// is non-zero. Table datums always carry zero here, so only code 9999 with a
					// non-zero eighth value adds one.
					if (parameters.Parameters[0].Value != 0)
					{
						geographicTransformation = new ConcatenatedTransformationCollection<GeographicPoint>
						{
							geographicTransformation,
							new LongitudeRotation(parameters)
						};
					}
					break;
				default:
					throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);
			}

			// The quotes added for matching, and any surrounding whitespace, are stripped back off
			// the stored name. The plain topocentric system uses the unit from the unit field.
			var localizer = new Localizer
			{
				Name = name.Trim('"').Trim(),
				GeographicTransformation = geographicTransformation,
				MapProjection = projection,
				TopocentricSystemParameters = new TopocentricSystemParameters(unit, new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing })
			};

			// For flagged codes, the field after the projection parameters holds a second unit
			// code, which replaces the first, and six affine coefficients follow. For example,
			// code 1008 with datum 33 has offset 0 and five parameters, so the unit is read from
			// field 9 and the coefficients from fields 10–15.
			if (isUtm)
			{
				if (!int.TryParse(projInfo[4 + offset + parameterCount], NumberStyles.Float, CultureInfo.InvariantCulture, out unitCode))
					throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

				if (!units.ContainsKey(unitCode))
					throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

				localizer.TopocentricSystemParameters = new TopocentricSystemParameters(units[unitCode], new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing });
				var affineParameters = new List<Object>();
				var affineIndex = 0;
				while (affineIndex < 6)
				{
					double coefficient;
					if (!double.TryParse(projInfo[5 + offset + parameterCount + affineIndex], NumberStyles.Float, CultureInfo.InvariantCulture, out coefficient))
						throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

					affineParameters.Add(coefficient);
					affineIndex++;
				}

				// Within each group of three coefficients, the third is moved to the front: A, B,
				// C becomes C, A, B, for both triples.
				affineParameters = new List<Object>
				{
					affineParameters[2],
					affineParameters[0],
					affineParameters[1],
					affineParameters[5],
					affineParameters[3],
					affineParameters[4]
				};
				localizer.TopocentricTransformation = CreateTopocentricTransformation(CoordinateOperationMethod.AffineParametricTransformation, affineParameters.ToArray());
			}

			// A name with no "***" is returned unchanged.
			if (localizer.Name.LastIndexOf("***", StringComparison.Ordinal) <= -1)
				return localizer;

			// Exactly two parts are required. For example, "Zone 5***32605" becomes the name "Zone
			// 5" with the reference "EPSG:32605", while a name with two separators keeps its full
			// text.
			var names = localizer.Name.Split(new[] { "***" }, StringSplitOptions.None);
			if (names.Length != 2)
				return localizer;

			localizer.Name = names[0];
			localizer.SpatialReferenceId = "EPSG:" + names[1];
			return localizer;
		}
		#endregion

		#region private static methods
		/// <summary>
		/// Reads fields 4–11 and negates each value. It produces three translations, three
		/// rotations in arc-seconds, a scale in parts per million and the eighth value as the
		/// longitude rotation. A non-numeric field throws FormatException.
		/// </summary>
		private static (GeocentricTransformationParameters, LongitudeRotationParameters) CreateCoordinateFrameRotationParameters(String[] values)
		{
			IList<double> parameters = new List<double>();
			var index = 0;
			while (index < 8)
			{
				double number;
				if (!double.TryParse(values[4 + index], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

				parameters.Add(-number);
				index++;
			}

			var transformationParameters = new GeocentricTransformationParameters(
				new GeocentricPoint(new Length(parameters[0]), new Length(parameters[1]), new Length(parameters[2])),
				new GeocentricRotation(parameters[3], parameters[4], parameters[5], AngleUnit.ArcSecond),
				new ScaleFactor(parameters[6], ScaleFactorUnit.PartsPerMillion),
				string.Empty);

			var rotationParameters = new LongitudeRotationParameters(new Angle(parameters[7]), string.Empty);
			return (transformationParameters, rotationParameters);
		}

		/// <summary>
		/// Reads fields 4–6 and negates each value into a translation-only parameter set.
		/// </summary>
		private static GeocentricTransformationParameters CreateGeocentricTranslationParameters(String[] values)
		{
			IList<double> parameters = new List<double>();
			var index = 0;
			while (index < 3)
			{
				double number;
				if (!double.TryParse(values[4 + index], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					throw new FormatException(Resources.Exceptions.ThereWasAFormatExceptionOrTheFileWasInvalid);

				parameters.Add(-number);
				index++;
			}

			var transformationParameters = new GeocentricTransformationParameters(
				new GeocentricPoint(new Length(parameters[0]), new Length(parameters[1]), new Length(parameters[2])),
				string.Empty);
			return transformationParameters;
		}
		#endregion

		#region public static properties
		/// <summary>
		/// One value is shared by every caller and every instance, and it starts as a single space.
		/// Any assignment changes it for all users.
		/// </summary>
		public static string Space
		{
			get => space;
			set => space = value;
		}

		private static string space = " ";

		/// <summary>
		/// Each grid initialization result maps to its resource message. A new dictionary is built
		/// on every read, so changes made by a caller are not kept.
		/// </summary>
		public static IDictionary<GridInitializationResult, string> GridInitializationResultStrings => 
			new Dictionary<GridInitializationResult, string>
			{
				{ GridInitializationResult.BinaryDependencyError, Resources.Errors.Error060 },
				{ GridInitializationResult.DifferentGridFileProperties, Resources.Errors.Error161 },
				{ GridInitializationResult.FileNotFound, Resources.Errors.Error160 },
				{ GridInitializationResult.IncompleteFile, Resources.Errors.Error159 },
				{ GridInitializationResult.Success, Resources.Errors.Error051 },
				{ GridInitializationResult.Unknown, Resources.Errors.UnknownGridInitializationResult },
				{ GridInitializationResult.UnknownFileFormat, Resources.Errors.Error157 }
			};

		/// <summary>
		/// Lists the parameter descriptors of the local coordinate system in a fixed order. A new
		/// list is returned on every read.
		/// </summary>
		public static ICollection<CoordinateOperationParameterInformation> LocalCoordinateSystemParameters =>
			new List<CoordinateOperationParameterInformation>
			{
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.GeoidModelFile),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.LatitudeOfNaturalOrigin),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.LongitudeOfNaturalOrigin),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.FalseEasting),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.FalseNorthing),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.VerticalOffset),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.InclinationInEasting),
				new CoordinateOperationParameterInformation(CoordinateOperationParameter.InclinationInNorthing)
			};
		#endregion

		#region internal static methods
		/// <summary>
		/// Maps each grid interpolation method to its resource display name, building a new
		/// dictionary on each call.
		/// </summary>
		internal static IDictionary<GridInterpolationMethod, string> GridInterpolationMethods() =>
			new Dictionary<GridInterpolationMethod, string>
			{
				{ GridInterpolationMethod.Bicubic, Resources.GridInterpolations.BicubicGridInterpolationMethodName },
				{ GridInterpolationMethod.BicubicSpline, Resources.GridInterpolations.BicubicSplineGridInterpolationMethodName },
				{ GridInterpolationMethod.Bilinear, Resources.GridInterpolations.BilinearGridInterpolationMethodName },
				{ GridInterpolationMethod.Biquadratic, Resources.GridInterpolations.BiquadraticGridInterpolationMethodName },
				{ GridInterpolationMethod.NearestNeighbor, Resources.GridInterpolations.NearestNeighborGridInterpolationMethodName },
				{ GridInterpolationMethod.OverhauserSpline, Resources.GridInterpolations.OverhauserSplineGridInterpolationMethodName },
				{ GridInterpolationMethod.InverseDistanceWeighting, Resources.GridInterpolations.InverseDistanceWeightingGridInterpolationMethodName }
			};

		/// <summary>
		/// The names of the coordinate operation methods: the name of each member of <see cref="CoordinateOperationMethod"/>.
		/// </summary>
		internal static IDictionary<CoordinateOperationMethod, string> GetCoordinateOperationMethodMapping() =>
			Enum.GetValues(typeof(CoordinateOperationMethod)).Cast<CoordinateOperationMethod>().Distinct()
				.Where(m => m != CoordinateOperationMethod.Unknown).ToDictionary(m => m, m => m.ToString());

		/// <summary>
		/// Maps the source and target ellipsoid roles to their resource names, building a new
		/// dictionary on each call.
		/// </summary>
		internal static IDictionary<CoordinateOperationEllipsoid, string> CoordinateOperationEllipsoids() =>
			new Dictionary<CoordinateOperationEllipsoid, string>
			{
				{ CoordinateOperationEllipsoid.Source, Resources.GeographicConversions.SourceGeographicConversionName },
				{ CoordinateOperationEllipsoid.Target, Resources.GeographicConversions.TargetGeographicConversionName }
			};
		#endregion
	}
}
