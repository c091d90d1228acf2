/*
 * Turns ellipsoid and coordinate-operation parameter descriptors into display text for composite
 * formatting. When this object is passed to String.Format, GetFormat returns the same instance as
 * the ICustomFormatter, and Format then emits the name, the symbol or "name (symbol)" according to
 * Pattern. Ellipsoid entries are first converted to an EllipsoidParameterInformation.
 * Coordinate-operation entries are turned into a CoordinateOperationParameterInformation, and the
 * entry's own name is used when the parameter is Unknown. Other argument types, and a Pattern
 * outside the handled cases, fall back to the argument's own ToString.
 */
using System;
using System.Diagnostics;


namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Справочник по способу форматирования параметра эллипсоида и операции преобразования координат.
	/// </summary>
	public sealed class ParameterFormatInfo : IFormatProvider, ICustomFormatter
	{
		#region Fields

		/// <summary>
		/// Not validated, so a value outside Name, NameAndSymbol and Symbol makes Format fall
		/// through to arg.ToString.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ParameterFormatPattern pattern;

		#endregion

		#region Constructors

		/// <summary>
		/// Инициализирует новый экземпляр класса ParameterFormatInfo указанным способом форматирования.
		/// </summary>
		/// <param name="pattern">Способ форматирования параметра.</param>
		public ParameterFormatInfo(ParameterFormatPattern pattern)
		{ Pattern = pattern; }

		#endregion

		#region Properties

		/// <summary>
		/// Способ форматирования параметра.
		/// </summary>
		public ParameterFormatPattern Pattern
		{
			get => pattern;
			set => pattern = value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Форматирует значение заданного объекта, используя указанные сведения о формате.
		/// </summary>
		/// <param name="format">String, указывающая используемый формат.</param>
		/// <param name="arg">Форматируемый объект.</param>
		/// <param name="formatProvider">IFormatProvider, используемый для получения информации о формате, указанного объекта.</param>
		/// <returns>Отформатированная строка заданного параметра.</returns>
		public String Format(String format, Object arg, IFormatProvider formatProvider)
		{
			// Null arguments are rejected up front, so the closing arg.ToString cannot be reached
			// with null.
			if(arg == null) { throw new ArgumentNullException(nameof(arg)); }
			if(formatProvider == null) { throw new ArgumentNullException(nameof(formatProvider)); }
			// Equals is not overridden here, so this is a reference check. Any other provider gets
			// null, and String.Format then formats the value itself.
			if(!Equals(formatProvider)) { return null; }
			if(String.IsNullOrWhiteSpace(format)) { format = "G"; }
			switch(arg)
			{
				// Normalizes an ellipsoid entry into its information object, so the second switch
				// formats both with one case.
				case EllipsoidParameterEntry eEntry: arg = new EllipsoidParameterInformation(eEntry.Parameter); break;
			}

			switch(arg)
			{
				case EllipsoidParameterInformation parameterDescription:
					switch(Pattern)
					{
						case ParameterFormatPattern.Name:
							return parameterDescription.Name;
						case ParameterFormatPattern.NameAndSymbol:
							// The name and SRID parameters show the name alone. For SemiMajorAxis
							// and InverseFlattening, the name is taken from the GetNames lookup,
							// not from parameterDescription.Name: name "N" and symbol "s" give "N
							// (s)".
							switch(parameterDescription.Parameter)
							{
								case EllipsoidParameter.Name:
								case EllipsoidParameter.SpatialReferenceId: return parameterDescription.Name;
								case EllipsoidParameter.SemiMajorAxis:
								case EllipsoidParameter.InverseFlattening:
									return EllipsoidParameterInformation.GetNames()[parameterDescription.Parameter]
										+ " (" + parameterDescription.Symbol + ")";
								// Any other ellipsoid parameter cannot be shown with a symbol and
								// is rejected.
								default: throw new ArgumentOutOfRangeException(nameof(parameterDescription.Parameter));
							}
						case ParameterFormatPattern.Symbol: return parameterDescription.Symbol;
					}
					// Reached only for an unhandled Pattern, which leads to the ToString fallback.
					break;
				case CoordinateOperationParameterInformation parameterDescription:
					switch(Pattern)
					{
						case ParameterFormatPattern.Name:
							return parameterDescription.Name;
						case ParameterFormatPattern.NameAndSymbol:
							// SRID parameters and parameters whose symbol equals their name print
							// the name once, never "X (X)".
							if(parameterDescription.Parameter == CoordinateOperationParameter.SpatialReferenceId)
								{ return parameterDescription.Name; }
							if(parameterDescription.Name == parameterDescription.Symbol)
								{ return parameterDescription.Name; }
							return parameterDescription.Name + " (" + parameterDescription.Symbol + ")";
						case ParameterFormatPattern.Symbol: return parameterDescription.Symbol;
					}
					break;
				case CoordinateOperationParameterEntry operationParameter:
					CoordinateOperationParameterInformation parameterInformation;
					// An entry with a known Kind keeps its own kind and symbol. Otherwise, only
					// the six SRID-type parameters still pass them on, and every other parameter
					// is built from the parameter alone.
					if(operationParameter.Kind != ParameterKind.Undefined)
						{ parameterInformation = new CoordinateOperationParameterInformation(operationParameter.Parameter, operationParameter.Kind, operationParameter.Symbol); }
					else
						{
							switch(operationParameter.Parameter)
							{ 
								case CoordinateOperationParameter.HorizontalCrsSpatialReferenceId:
								case CoordinateOperationParameter.VerticalCrsSpatialReferenceId:
								case CoordinateOperationParameter.SourceCrsSpatialReferenceId:
								case CoordinateOperationParameter.TargetCrsSpatialReferenceId:
								case CoordinateOperationParameter.PoleOfRotationSpatialReferenceId:
								case CoordinateOperationParameter.GeocentricTranslationsSpatialReferenceId:
									parameterInformation = new CoordinateOperationParameterInformation(operationParameter.Parameter, operationParameter.Kind, operationParameter.Symbol);
									break;
								default:
									parameterInformation = new CoordinateOperationParameterInformation(operationParameter.Parameter);
									break;
							}
						}

					// Unknown parameters have no catalogued name, so the text stored on the entry
					// is used.
					var name = operationParameter.Parameter != CoordinateOperationParameter.Unknown ? parameterInformation.Name : operationParameter.Name;

					switch(Pattern)
					{
						case ParameterFormatPattern.Name: return name;
						case ParameterFormatPattern.NameAndSymbol:
							// An empty symbol, or one identical to the name, yields the bare name.
							// Otherwise the symbol is added in parentheses.
							return parameterInformation.Symbol.Length == 0 || name == parameterInformation.Symbol
								? name : name + " (" + parameterInformation.Symbol + ")";
						case ParameterFormatPattern.Symbol: return parameterInformation.Symbol;
					}
					break;
			}
			return arg.ToString();
		}
		/// <summary>
		/// Возвращает объект, предоставляющий службы форматирования для заданного типа.
		/// </summary>
		/// <param name="formatType">Объект Type, указывающий требуемый тип службы форматирования.</param>
		/// <returns>Объект, реализующий интерфейс ICustomFormatter и предоставляющий службы форматирования для заданного типа.</returns>
		public Object GetFormat(Type formatType)
		{
			// Only a request for ICustomFormatter returns this instance, which is how
			// String.Format reaches Format. All other requested types get null.
			return formatType == null ? throw new ArgumentNullException(nameof(formatType))
				: formatType == typeof(ICustomFormatter) ? this as Object : null;
		}

		#endregion
	}
}
