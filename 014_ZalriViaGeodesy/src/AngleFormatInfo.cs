using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Контейнер информации о формате представления углов
    /// </summary>
    public sealed partial class AngleFormatInfo: IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Единица измерения представления углов
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AngleUnit mUnit;

        /// <summary>
        /// Ось представления углов
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeographicAxis mAxis;

        /// <summary>
        /// Параметры локализации формата
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CultureInfo mCulture;

        /// <summary>
        /// Конструктор контейнера формата представления углов
        /// </summary>
        /// <param name="unit">Единица измерения представления углов</param>
        /// <param name="axis">Ось представления углов</param>
        /// <param name="culture">Параметры локализации формата</param>
        /// <summary>
        /// A formatter for angles that belong to no geographic axis.
        /// </summary>
        public AngleFormatInfo(AngleUnit unit, CultureInfo culture) : this(unit, GeographicAxis.Unknown, culture)
        {
        }

        /// <summary>
        /// A formatter for angles in degrees that belong to no geographic axis.
        /// </summary>
        public AngleFormatInfo(CultureInfo culture) : this(AngleUnit.Degree, GeographicAxis.Unknown, culture)
        {
        }

        public AngleFormatInfo(AngleUnit unit, GeographicAxis axis, CultureInfo culture)
        {
            // Unit and Axis are stored without any check. Only the culture is required here,
            // because every branch of Convert formats with Culture.
            Unit = unit;
            Axis = axis;
            Culture = culture ?? throw new ArgumentNullException(nameof(culture));
        }

        /// <summary>
        /// Единица измерения представления углов
        /// </summary>
        public AngleUnit Unit
        {
            get => mUnit;
            set => mUnit = value;
        }

        /// <summary>
        /// Ось представления углов
        /// </summary>
        public GeographicAxis Axis
        {
            get => mAxis;
            set => mAxis = value;
        }

        /// <summary>
        /// Параметры локализации формата
        /// </summary>
        public CultureInfo Culture
        {
            get => mCulture;
            set => mCulture = value;
        }

        /// <summary>
        /// Форматирование аргумента по переданному формату
        /// </summary>
        /// <param name="format">Строка формата</param>
        /// <param name="arg">Форматируемый аргумент</param>
        /// <param name="formatProvider">Провайдер формата</param>
        /// <returns>Текстовое представление переданного аргумента согласно переданной строке формата;
        /// <see langword="null"/> если провайдер <paramref name="formatProvider"/> имеет значение 
        /// <see langword="null"/></returns>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // A null argument throws instead of producing empty text, so callers must filter nulls
            // before formatting.
            if (arg == null) throw new ArgumentNullException(nameof(arg));
            // Format only answers for the provider it was handed out as. For any other provider it
            // returns null.
            if (!Equals(formatProvider)) return null;
            // A blank or whitespace format is replaced by a fixed default before dispatch. As a
            // result, Convert always receives a non-empty format, and format.Length is at least 1.
            if (string.IsNullOrWhiteSpace(format)) format = d.gk(-88285754);
            switch (arg)
            {
                // A float widens to double here, so both numeric types take the same Convert path.
                case float f: return Convert(f, format);
                case double _ :
                    return Convert((double)arg, format);

                // The angle's value is formatted again through this instance. string.Format calls
                // GetFormat for ICustomFormatter, gets this object back, and passes the value to
                // Format with the same format text wrapped between two fixed pieces.
                case Angle angle: return string.Format(this, d.gk(-88285958) + format + d.gk(-88285968), angle.Value);
                case GeographicPoint p:
                    // A point is rebuilt from its latitude and longitude with AngleUnit.Radian
                    // before formatting. It is formatted by a separate AngleAndLengthFormatInfo
                    // built from this instance's Unit and Culture.
                    return string.Format(new AngleAndLengthFormatInfo(Unit, Culture),
                                         d.gk(-88285958) + format + d.gk(-88285968),
                                         new GeographicPoint(p.Latitude, p.Longitude, AngleUnit.Radian));
                case GeocentricRotation r:
                    // Each rotation component is formatted by a new AngleFormatInfo made from Unit
                    // and Culture only. That sets its Axis to Unknown, so hemisphere units show a
                    // sign prefix rather than hemisphere text for X, Y and Z.
                    StringBuilder builder = new StringBuilder(d.gk(-88285731));
                    builder.AppendFormat(new AngleFormatInfo(Unit, Culture),
                                         d.gk(-88285958) + format + d.gk(-88285968),
                                         r.X);
                    builder.Append(d.gk(-88285741));
                    builder.AppendFormat(new AngleFormatInfo(Unit, Culture),
                                         d.gk(-88285958) + format + d.gk(-88285968),
                                         r.Y);
                    builder.Append(d.gk(-88285720));
                    builder.AppendFormat(new AngleFormatInfo(Unit, Culture),
                                         d.gk(-88285958) + format + d.gk(-88285968),
                                         r.Z);
                    return builder.ToString();

                // Any other type falls back to its own ToString, ignoring both format and Culture.
                default: return arg.ToString();
            }
        }

        /// <summary>
        /// Возвращает объект, задающий процесс форматирования
        /// </summary>
        /// <param name="formatType">Тип объекта, задающего процесс форматирования</param>
        /// <returns>Объект типа <paramref name="formatType"/> или <see langword="null"/></returns>
        public object GetFormat(Type formatType)
        {
            if (formatType == null) throw new ArgumentNullException(nameof(formatType));
            // Returning null for every other format type makes the framework use its default
            // formatting for those requests.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        /// <summary>
        /// Форматиование значения
        /// </summary>
        /// <param name="value">Значение глобального угла</param>
        /// <param name="format">Строка формата</param>
        /// <returns>Текстовое представление переданного аргумента согласно переданному формату</returns>
        private string Convert(double value, string format)
        {
            // The value is converted into Unit first. Everything below works on value1, never on
            // the raw argument.
            double value1 = Angle.FromRadian(System.Convert.ToDouble(value, CultureInfo.InvariantCulture), Unit);
            // A NaN result skips units and sign handling and is returned as invariant text.
            if (double.IsNaN(value1)) return value1.ToString(CultureInfo.InvariantCulture);
            int sign = 0;
            if (!double.IsNaN(value1)) sign = Math.Sign(value1);
            // From here value1 is non-negative. The sign survives only in the variable sign and is
            // re-attached at the end.
            if (sign != 0) value1 = Math.Abs(value1);
            string result = string.Empty;
            byte fraction = 2;
            // The digits after the first format character set the rounding precision for minutes
            // and seconds. For example, "F3" gives "3" and fraction 3. A one-character format, or
            // digits that do not parse as a byte, such as "Fx", keep the default of 2.
            if (format.Length > 1)
            {
                if (!byte.TryParse(format.Remove(0, 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out byte fraction1))
                {
                    fraction1 = fraction;
                }

                fraction = fraction1;
            }

            switch (Unit)
            {
                case AngleUnit.Grad: result = value1.ToString(format, Culture) + Localizer.Space + d.gk(-88285710); break;
                case AngleUnit.CentesimalMinute: result = value1.ToString(format, Culture) + d.gk(-88285816); break;
                case AngleUnit.CentesimalSecond: result = value1.ToString(format, Culture) + d.gk(-88285793); break;

                case AngleUnit.Radian:
                    result = value1.ToString(format, Culture) + Localizer.Space + d.gk(-88285802); break;
                case AngleUnit.Microradian:
                    result = value1.ToString(format, Culture) + Localizer.Space + d.gk(-88285780); break;

                case AngleUnit.Degree:
                case AngleUnit.DegreeHemisphere:
                case AngleUnit.HemisphereDegree:
                    result = value1.ToString(format, Culture) + d.gk(-88285791); break;

                case AngleUnit.SexagesimalDM:
                case AngleUnit.DegreeMinute:
                case AngleUnit.DegreeMinuteHemisphere:
                case AngleUnit.HemisphereDegreeMinute:
                    // Degrees are the floor of value1, and the remainder becomes minutes, rounded
                    // to fraction digits. Example: 10.99999 gives 0.99999 × 60 = 59.9994, which
                    // rounds to 60.00 at two digits. The check below then turns this into degree
                    // 11 and minute 0, so the text never shows 60 minutes.
                    ushort degree = (ushort)Math.Floor(value1);
                    double minute = (value1 - degree) * 60.0;
                    minute = Math.Round(minute, fraction);
                    if (Math.Abs(minute - 60.0) < 1.0E-06)
                    {
                        minute = 0.0;
                        degree++;
                    }

                    if (Unit == AngleUnit.SexagesimalDM)
                    {
                        // For the sexagesimal DM form, only the fractional part of the minutes is
                        // formatted. DropLeading removes its first two characters, leaving the
                        // digits after the separator. For example, 0.25 with "F2" becomes "25". A
                        // format with no decimals yields an empty tail.
                        byte minute1 = (byte)Math.Floor(minute);
                        double second = minute - minute1;
                        result = (degree.ToString(d.gk(-88285767), Culture) + d.gk(-88285776) + minute1.ToString(d.gk(-88285624), Culture) + DropLeading(second.ToString(format, Culture)));
                        break;
                    }

                    result = (degree.ToString(Culture) + d.gk(-88285791) + Localizer.Space + minute.ToString(format, Culture) + d.gk(-88285816));
                    break;
                case AngleUnit.DegreeMinuteSecond:
                case AngleUnit.DegreeMinuteSecondHemisphere:
                case AngleUnit.SexagesimalDms:
                case AngleUnit.HemisphereDegreeMinuteSecond:
                case AngleUnit.SexagesimalDmss:
                    // Minutes are floored and only the seconds are rounded. Carry then runs in two
                    // steps. Example: 29.9999999 gives minute 59 and seconds 59.99964, which round
                    // to 60.00. The seconds reset to 0 and the minute becomes 60, and the next
                    // check turns that into minute 0 and degree 30.
                    ushort degree1 = (ushort)Math.Floor(value1);
                    double temp1 = (value1 - degree1) * 60.0;
                    byte minute2 = (byte)Math.Floor(temp1);
                    double temp = (temp1 - minute2) * 60.0;
                    temp = Math.Round(temp, fraction);
                    if (Math.Abs(temp - 60.0) < 1.0E-06)
                    {
                        temp = 0.0;
                        minute2++;
                    }

                    if (minute2 == 60)
                    {
                        minute2 = 0;
                        degree1++;
                    }

                    // The two sexagesimal DMS variants print fixed-width whole minutes and seconds
                    // followed by the fraction digits from DropLeading. The only difference is
                    // where the fixed separator sits. All other DMS units print degrees, minutes
                    // and seconds with marks and spaces.
                    switch (Unit)
                    {
                        case AngleUnit.SexagesimalDms:
                            byte second1 = (byte)Math.Floor(temp);
                            double second = temp - second1;
                            result = (degree1.ToString(d.gk(-88285767), Culture) + d.gk(-88285776) + minute2.ToString(d.gk(-88285624), Culture) + second1.ToString(d.gk(-88285624), Culture) + DropLeading(second.ToString(format, Culture)));
                            break;
                        case AngleUnit.SexagesimalDmss:
                            byte temp2 = (byte)Math.Floor(temp);
                            double temp3= temp - temp2;
                            result= (degree1.ToString(d.gk(-88285767), Culture) + minute2.ToString(d.gk(-88285624), Culture) + d.gk(-88285776) + temp2.ToString(d.gk(-88285624), Culture) + DropLeading(temp3.ToString(format, Culture)));
                            break;
                        default:
                            result = degree1.ToString(Culture) + d.gk(-88285791) + Localizer.Space + minute2.ToString(Culture) + d.gk(-88285816) + Localizer.Space + temp.ToString(format, Culture) + d.gk(-88285793);
                            break;
                    }

                    break;
                case AngleUnit.ArcMinute: result = value1.ToString(format, Culture) + d.gk(-88285816); break;
                case AngleUnit.ArcSecond: result = value1.ToString(format, Culture) + d.gk(-88285793); break;
                case AngleUnit.MilliarcSecond: result = value1.ToString(format, Culture) + Localizer.Space + d.gk(-88285601); break;
                case AngleUnit.Mil6400: result = value1.ToString(format, Culture) + Localizer.Space + d.gk(-88285611); break;
            }

            // If the smallest displayed part rounds to zero, the sign is forced to positive. This
            // stops a tiny negative value, or an exact zero, from getting a negative marker.
            // Example in DMS: 0.000001 × 3600 = 0.0036, which rounds to 0.00, so no negative
            // marker is added.
            if (Math.Round(value1 * LowestPartScale(Unit), fraction) == 0.0) sign = 1;
            // Hemisphere units with a longitude or latitude axis show the sign as one of two texts
            // from bb. The text goes after the number for the trailing-hemisphere units and before
            // it for the leading-hemisphere units. An Unknown axis, and every other unit, gets a
            // fixed prefix only when sign is -1.
            switch (Unit)
            {
                case AngleUnit.DegreeMinuteSecondHemisphere:
                case AngleUnit.DegreeHemisphere:
                case AngleUnit.DegreeMinuteHemisphere:
                    switch (Axis)
                    {
                        case GeographicAxis.Longitude:
                            result = result + Localizer.Space +
                                     (sign > -1 ? bb.vu() : bb.aru());
                            break;
                        case GeographicAxis.Latitude:
                            result = result + Localizer.Space +
                                     (sign > -1 ? bb.aij() : bb.ant());
                            break;
                        default:
                            result = (sign > -1 ? string.Empty : d.gk(-88285589)) + result;
                            break;
                    }

                    break;
                case AngleUnit.HemisphereDegree:
                case AngleUnit.HemisphereDegreeMinute:
                case AngleUnit.HemisphereDegreeMinuteSecond:
                    switch (Axis)
                    {
                        case GeographicAxis.Longitude:
                            result = (sign > -1 ? bb.vu() : bb.aru()) + Localizer.Space + result;
                            break;
                        case GeographicAxis.Latitude:
                            result = (sign > -1 ? bb.aij() : bb.ant()) + Localizer.Space + result;
                            break;
                        default:
                            result = (sign > -1 ? string.Empty : d.gk(-88285589)) + result;
                            break;
                    }
                    break;
                default:
                    result = (sign > -1 ? string.Empty : d.gk(-88285589)) +result;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Цифры дробной части без двух первых символов
        /// </summary>
        private static string DropLeading(string text) => text.Length > 2 ? text.Remove(0, 2) : string.Empty;

        /// <summary>
        /// Множитель перевода градусов в младшую отображаемую часть
        /// </summary>
        private static double LowestPartScale(AngleUnit unit)
        {
            // This gives the factor from the formatted unit to its smallest displayed part: 60 for
            // the degree-minute units, 3600 for the degree-minute-second units, and 1 for the
            // rest. It is used only by the zero-rounding sign check in Convert.
            switch (unit)
            {
                case AngleUnit.SexagesimalDM:
                case AngleUnit.DegreeMinute:
                case AngleUnit.DegreeMinuteHemisphere:
                case AngleUnit.HemisphereDegreeMinute:
                    return 60.0;
                case AngleUnit.DegreeMinuteSecond:
                case AngleUnit.DegreeMinuteSecondHemisphere:
                case AngleUnit.SexagesimalDms:
                case AngleUnit.HemisphereDegreeMinuteSecond:
                case AngleUnit.SexagesimalDmss:
                    return 3600.0;
                default:
                    return 1.0;
            }
        }
    }
}
