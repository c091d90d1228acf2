/*
 * Formats the values of ellipsoid and coordinate-operation parameters as text in a fixed culture.
 * String.Format obtains this instance through GetFormat, and Format chooses a formatter from the
 * parameter's kind. Lengths go through LengthFormatInfo, angles through AngleFormatInfo and scale
 * factors through ScaleFactorFormatInfo. Rate kinds get the XStrings.PerYear suffix, and text
 * kinds are printed or looked up. Several kinds ignore the configurable units and use fixed ones
 * (arc-seconds, milliarc-seconds, millimetres, parts per billion). The format and unit properties
 * are mutable and are read on every call, while the culture is fixed at construction.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using static System.Math;


namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Справочник по способу форматирования значений параметра эллипсоида и операции преобразования координат.
	/// </summary>
	public sealed class ParameterValueFormatInfo : IFormatProvider, ICustomFormatter
	{
		#region Fields

		/// <summary>
		/// Required at construction; it is passed to every nested formatter and to every numeric
		/// ToString call.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly CultureInfo culture;

		/// <summary>
		/// Each format/unit pair below is a default that Format reads afresh on each call. Each
		/// pair applies only to the parameter kinds that refer to it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String angleFormat = "G";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private AngleUnit angleUnit = AngleUnit.DegreeHemisphere;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String lengthFormat = "G";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LengthUnit lengthUnit = LengthUnit.Meter;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String scaleFactorFormat = "G";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaleFactorUnit scaleFactorUnit = ScaleFactorUnit.PartsPerMillion;
		#endregion

		#region Constructors

		/// <summary>
		/// Инициализирует новый экземпляр класса ParameterValueFormatInfo для указанных региональных параметров по умолчанию.
		/// </summary>
		/// <param name="culture">Культура, которую необходимо использовать.</param>
		public ParameterValueFormatInfo(CultureInfo culture)
		{ this.culture = culture ?? throw new ArgumentNullException(nameof(culture)); }

		#endregion

		#region Properties

		/// <summary>
		/// Формат, используемый для представления углов.
		/// </summary>
		public String AngleFormat
		{
			get => angleFormat;
			set => angleFormat = value;
		}
		/// <summary>
		/// единица измерения, используемая для представления углов.
		/// </summary>
		public AngleUnit AngleUnit
		{
			get => angleUnit;
			set => angleUnit = value;
		}
		/// <summary>
		/// Формат, используемый для представления длин.
		/// </summary>
		public String LengthFormat
		{
			get => lengthFormat;
			set => lengthFormat = value;
		}
		/// <summary>
		/// Единица длины, используемая для представления длин.
		/// </summary>
		public LengthUnit LengthUnit
		{
			get => lengthUnit;
			set => lengthUnit = value;
		}
		/// <summary>
		/// Формат, используемый для представления масштабных коэффициентов.
		/// </summary>
		public String ScaleFactorFormat
		{
			get => scaleFactorFormat;
			set => scaleFactorFormat = value;
		}
		/// <summary>
		/// единица измерения, используемая для представления масштабных факторов.
		/// </summary>
		public ScaleFactorUnit ScaleFactorUnit
		{
			get => scaleFactorUnit;
			set => scaleFactorUnit = value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Форматирует значение параметра, используя указанное форматирование и информацию о региональных параметрах.
		/// </summary>
		/// <param name="format">String, указывающая используемый формат.</param>
		/// <param name="arg">Форматируемый объект.</param>
		/// <param name="formatProvider">IFormatProvider, используемый для получения информации о формате, указанного объекта.</param>
		/// <returns>Отформатированная строка заданного значения параметра.</returns>
		public String Format(String format, Object arg, IFormatProvider formatProvider)
		{
			// Null arguments are rejected, so later ToString calls on arg cannot hit null.
			if(arg == null) { throw new ArgumentNullException(nameof(arg)); }
			if(formatProvider == null) { throw new ArgumentNullException(nameof(formatProvider)); }
			// Reference check, since Equals is not overridden. A foreign provider gets null, so
			// String.Format falls back to its own formatting.
			if(!Equals(formatProvider)) { return null; }
			// The defaulted format reaches only the fixed-unit and Unknown angle cases, Time and
			// SRID values. Length, scale-factor and the remaining angle cases use their own format
			// properties instead.
			if(String.IsNullOrWhiteSpace(format)) { format = "G"; }
			String result;
			switch(arg)
			{
				case EllipsoidParameterEntry parameter:
					// The kind comes from the GetKinds lookup, indexed by the entry's parameter.
					switch(EllipsoidParameterInformation.GetKinds()[parameter.Parameter])
					{
						case ParameterKind.Length:
							result = String.Format(new LengthFormatInfo(LengthUnit, culture), "{0:" + LengthFormat + "}", parameter.Value); break;
						// Finite coefficients get eight decimals; for example, 298.257223563
						// prints as 298.25722356 in an invariant-style culture. Positive infinity
						// is caught by the next case and shown as "∞".
						case ParameterKind.Coefficient when !Double.IsPositiveInfinity(parameter.Value):
							result = parameter.Value.ToString("N8", culture); break;
						case ParameterKind.Coefficient:
							result = "∞"; break;
						default:
							result = arg.ToString(); break;
					}
					break;
				case CoordinateOperationParameterEntry parameter:
					CoordinateOperationParameterInformation parameterInformation;
					// The same information selection as in ParameterFormatInfo, so the name and
					// the value of a parameter agree on its kind and axis.
					if(parameter.Kind != ParameterKind.Undefined) { parameterInformation = new CoordinateOperationParameterInformation(parameter.Parameter, parameter.Kind, parameter.Symbol); }
					else
						{
							switch(parameter.Parameter)
							{

							case CoordinateOperationParameter.HorizontalCrsSpatialReferenceId:
							case CoordinateOperationParameter.VerticalCrsSpatialReferenceId:
							case CoordinateOperationParameter.SourceCrsSpatialReferenceId:
							case CoordinateOperationParameter.TargetCrsSpatialReferenceId:
							case CoordinateOperationParameter.PoleOfRotationSpatialReferenceId:
							case CoordinateOperationParameter.GeocentricTranslationsSpatialReferenceId:
									parameterInformation = new CoordinateOperationParameterInformation(parameter.Parameter, parameter.Kind, parameter.Symbol);
									break;
								default:
									parameterInformation = new CoordinateOperationParameterInformation(parameter.Parameter);
									break;
							}
						}
					// Starts empty, and each branch below appends to it.
					result = String.Empty;
					switch(parameterInformation.Kind)
					{
						case ParameterKind.Angle:
							switch(parameterInformation.Parameter)
							{
								// These offsets and rotations are always shown in arc-seconds with
								// the caller's format, whatever AngleUnit is set to.
								case CoordinateOperationParameter.LatitudeOffset:
								case CoordinateOperationParameter.LongitudeOffset:
								case CoordinateOperationParameter.XAxisRotation:
								case CoordinateOperationParameter.YAxisRotation:
								case CoordinateOperationParameter.ZAxisRotation:
								case CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes:
								case CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis:
								case CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis:
								case CoordinateOperationParameter.B00:
								case CoordinateOperationParameter.InclinationInLatitude:
								case CoordinateOperationParameter.InclinationInLongitude:
										result += String.Format(new AngleFormatInfo(AngleUnit.ArcSecond, parameterInformation.Axis, culture), "{0:" + format + "}", parameter.Value);
									break;
							// Chooses the largest unit in which the radian value reaches 1. For
							// example, 0.01 rad is about 0.57° and about 34.4′, so it is shown in
							// arc-minutes, while 0.0001 rad is about 0.34′ and drops to
							// arc-seconds. A negative value is also below 1 at each check, so it
							// ends in arc-seconds.
							case CoordinateOperationParameter.Unknown:
								{
										var angleUnit = AngleUnit.Degree;
										if(parameter.Value * 180 / PI < 1)
										{ 
											angleUnit = AngleUnit.ArcMinute;
											if(parameter.Value * 180 * 60 / PI < 1)
												{ angleUnit = AngleUnit.ArcSecond; }
										}
										result += String.Format(new AngleFormatInfo(angleUnit, parameterInformation.Axis, culture), "{0:" + format + "}", parameter.Value);
									break;
								}
							// All other angles follow the configured AngleUnit and AngleFormat.
							default:
									result += String.Format(new AngleFormatInfo(AngleUnit, parameterInformation.Axis, culture), "{0:" + AngleFormat + "}", parameter.Value);
									break;
							}
						break;
						case ParameterKind.AnglePerTime:
							// Angular rates are fixed to milliarc-seconds and followed by the
							// per-year text.
							result += String.Format(new AngleFormatInfo(AngleUnit.MilliarcSecond, parameterInformation.Axis, culture), "{0:" + AngleFormat + "}", parameter.Value)
								+ " " + XStrings.PerYear; break;
						case ParameterKind.Coefficient:
							// HorizontalCrsCode is printed as a whole number; every other
							// coefficient is printed with five decimals.
							result += parameterInformation.Parameter != CoordinateOperationParameter.HorizontalCrsCode
								? parameter.Value.ToString("N5", culture)
								: parameter.Value.ToString("F0", culture);
							break;
						case ParameterKind.Length:
							result += String.Format(new LengthFormatInfo(LengthUnit, culture), "{0:" + LengthFormat + "}", parameter.Value);
							break;
						case ParameterKind.LengthPerTime:
							// Linear rates are fixed to millimetres and use LengthFormat.
							result += String.Format(new LengthFormatInfo(LengthUnit.Millimeter, culture), "{0:" + LengthFormat + "}", parameter.Value)
											 + " " + XStrings.PerYear;
							break;
						case ParameterKind.ScaleFactor:
							// Normal, Inverse and Standard are printed as plain numbers with five
							// decimals. The other scale factors go through ScaleFactorFormatInfo
							// with the configured unit.
							switch(parameter.Parameter)
							{
								case CoordinateOperationParameter.Normal:
								case CoordinateOperationParameter.Inverse:
								case CoordinateOperationParameter.Standard: result += parameter.Value.ToString("N5", culture); break;
								default: result += String.Format(new ScaleFactorFormatInfo(ScaleFactorUnit, culture), "{0:" + ScaleFactorFormat + "}", parameter.Value); break;
							}
							break;
						case ParameterKind.ScaleFactorPerTime:
							// Scale rates are fixed to parts per billion.
							result += String.Format(new ScaleFactorFormatInfo(ScaleFactorUnit.PartsPerBillion, culture), "{0:" + ScaleFactorFormat + "}", parameter.Value)
											+ " " + XStrings.PerYear;
							break;
						case ParameterKind.Time:
							// Time values take the caller's format directly, "G" when none was
							// given.
							result += parameter.Value.ToString(format, culture);
							break;
						case ParameterKind.Text:
							// Strings are appended as they are. Interpolation methods go through
							// the Localizer table and add nothing if missing. Directions other
							// than Forward and Reverse also add nothing.
							switch(parameter.NonNumericalValue)
							{
								case String text: result += text; break;
								case GridInterpolationMethod method: result += Localizer.GridInterpolationMethods().TryGetValue(method, out var message) ? message : String.Empty; break;
								case CoordinateOperationDirection direction:
									switch(direction)
									{
										case CoordinateOperationDirection.Forward: result += XStrings.Forward; break;
										case CoordinateOperationDirection.Reverse: result += XStrings.Backward; break;
									}
									break;
								default: result += parameter.NonNumericalValue.ToString(); break;
							} break;
						// Any other kind is printed only for the six SRID-type parameters, and
						// every remaining parameter raises FormatException.
						default:
							switch(parameter.Parameter)
							{
								case CoordinateOperationParameter.HorizontalCrsSpatialReferenceId:
								case CoordinateOperationParameter.VerticalCrsSpatialReferenceId:
								case CoordinateOperationParameter.SourceCrsSpatialReferenceId:
								case CoordinateOperationParameter.TargetCrsSpatialReferenceId:
								case CoordinateOperationParameter.PoleOfRotationSpatialReferenceId:
								case CoordinateOperationParameter.GeocentricTranslationsSpatialReferenceId:
									result += parameter.Value.ToString(format, culture); break;
								default: throw new FormatException();
							} break;
					}
					break;
				// Objects that are not parameter entries keep their own ToString text.
				default: result = arg.ToString(); break;
			}
			return result;
		}
		/// <summary>
		/// Возвращает объект, предоставляющий службы форматирования для заданного типа.
		/// </summary>
		/// <param name="formatType">Объект Type, указывающий требуемый тип службы форматирования.</param>
		/// <returns>Объект, реализующий интерфейс ICustomFormatter и предоставляющий службы форматирования для заданного типа.</returns>
		public Object GetFormat(Type formatType)
		{
			// Returns this instance only for ICustomFormatter requests, and null for any other
			// type.
			return formatType == null
				? throw new ArgumentNullException(nameof(formatType))
				: formatType == typeof(ICustomFormatter) ? this as Object : null;
		}

		#endregion
	}
}
