using System;
using System.Diagnostics;
using System.Globalization;
using static System.Math;


namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Длина и направление геодезической линии, соответствующей кратчайшему расстоянию между двумя точками на поверхности Земли.
	/// </summary>
	/// <remarks>
	/// Геодезическая линия - это кратчайшая линия, соединяющая две точки по искривленной поверхности эллипсоида.
	/// Приобретает форму упругой нити, натянутой между двумя точками в пространстве эллипсоидальной модели Земли.
	/// Используется для моделирования дальних наземных и спутниковых линий связи, морских и авиационных маршрутов.
	/// </remarks>
	public sealed class Orthodrome : IFormattable, IEquatable<Orthodrome>
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double asimuth;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double distance;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double revAzimuth;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double elevation;

		#endregion

		#region Constructors
		/// <summary>
		/// Инициализирует новый экземпляр класса Orthodrome указанными значениями.
		/// </summary>
		/// <param name="length">Трёхмерная длина в метрах.</param>
		/// <param name="azimuth">Азимут в радианах.</param>
		/// <param name="reverseAzimuth">Обратный азимут в радианах.</param>
		/// <param name="elevation">Угол возвышения в радианах.</param>
		internal Orthodrome(double length, double azimuth, double reverseAzimuth, double elevation)
		{
			distance = length;
			asimuth = azimuth;
			revAzimuth = reverseAzimuth;
			this.elevation = elevation;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Получает значение азимута в радианах.
		/// </summary>
		/// <value>
		/// Азимут.
		/// </value>
		public double Azimuth => asimuth;
		/// <summary>
		/// Получает трёхмерную длину в метрах.
		/// </summary>
		/// <value>
		/// Длина.
		/// </value>
		public double Length => distance;
		/// <summary>
		/// Получает угол возвышения в радианах.
		/// </summary>
		/// <value>
		/// Угол возвышения.
		/// </value>
		public double Elevation => elevation;
		/// <summary>
		/// Получает значение обратного азимута в радианах. Обратный азимут - это угол между меридианом в конечной точке и геодезической линией, измеренный по часовой стрелке.
		/// </summary>
		/// <value>
		/// Обратный азимут.
		/// </value>
		public double ReverseAzimuth => revAzimuth;
		#endregion

		#region Operators

		/// <summary>
		/// Определяет, равен ли один указанный экземпляр класса Orthodrome другому указанному экземпляру класса Orthodrome.
		/// </summary>
		/// <param name="left">Первый объект для сравнения.</param>
		/// <param name="right">Второй объект для сравнения.</param>
		/// <returns>Значение true, если значение left равно значению right; в противном случае — значение false.</returns>
		public static bool operator ==(Orthodrome left, Orthodrome right)
		{
			// A null left is equal only to a null right; otherwise equality is delegated to
			// Equals, which treats a null argument as unequal.
			return ((object)left == null) ? ((object)right == null) : left.Equals(right);
		}
		/// <summary>
		/// Определяет, отличается ли один указанный экземпляр класса Orthodrome от другого указанного экземпляра класса Orthodrome.
		/// </summary>
		/// <param name="left">Первый объект для сравнения.</param>
		/// <param name="right">Второй объект для сравнения.</param>
		/// <returns>Значение true, если значение right отличается от значения left; в противном случае — значение false.</returns>
		public static bool operator !=(Orthodrome left, Orthodrome right)
		{
			return ((object)left == null) ? ((object)right != null) : !left.Equals(right);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Определяет, равен ли текущий экземпляр класса Orthodrome другому объекту.
		/// </summary>
		/// <param name="obj">Объект для сравнения с текущим экземпляром.</param>
		/// <returns>Значение true, если obj является типом Orthodrome и равно значению данного экземпляра; в противном случае — значение false.</returns>
		public override Boolean Equals(Object obj)
		{
			var orthodrome = obj as Orthodrome;
			return ((object)orthodrome != null) && Equals(orthodrome);
		}
		/// <summary>
		/// Определяет, равен ли данный экземпляр класса Orthodrome указанному объекту Orthodrome.
		/// </summary>
		/// <param name="other">Объект Orthodrome, который необходимо сравнить с данным экземпляром.</param>
		/// <returns>Значение true, если значение other равно значению текущего экземпляра; в противном случае — значение false.</returns>
		public Boolean Equals(Orthodrome other)
		{
			// Exact floating-point comparison of all four components, so values that differ only
			// by rounding are not equal; NaN equals NaN here because Double.Equals is used rather
			// than ==.
			return (other != null) && Length.Equals(other.Length)
				&& Azimuth.Equals(other.Azimuth)
				&& ReverseAzimuth.Equals(other.ReverseAzimuth)
				&& Elevation.Equals(other.Elevation);
		}
		/// <summary>
		/// Возвращает хэш-код для данного экземпляра.
		/// </summary>
		/// <returns>32-разрядное целое число со знаком, представляющее хэш-код для этого экземпляра.</returns>
		public override Int32 GetHashCode()
		{
			// Hashes of the four components are combined with XOR, so swapping two components with
			// the same value yields the same hash; this stays consistent with Equals because equal
			// instances always hash equally.
			Double value = Length;
			Int32 result = value.GetHashCode();
			value = Azimuth;
			result ^= value.GetHashCode();
			value = ReverseAzimuth;
			result ^= value.GetHashCode();
			value = Elevation;
			result ^= value.GetHashCode();
			return result;
		}

		/// <summary>
		/// Возвращает строковое представление значения текущего объекта, используя заданное форматирование и сведения о форматировании региональных параметров.
		/// </summary>
		/// <param name="format">Используемый формат.</param>
		/// <param name="formatProvider">Объект, предоставляющий сведения об используемом формате.</param>
		/// <returns>Строковое представление значения текущего объекта, отформатированное в соответствии с параметрами, заданными в аргументах format и formatProvider.</returns>
		public String ToString(String format, IFormatProvider formatProvider)
		{
			// The provider is cast directly to CultureInfo, so any other IFormatProvider,
			// including null from a caller, fails here rather than falling back to a default.
			var info = new AngleAndLengthFormatInfo(AngleUnit.Degree, LengthUnit.Meter, false,
				(CultureInfo)formatProvider);
			return string.Format(info, "{0:" + format + "}", this);
		}
		/// <summary>
		/// Возвращает строковое представление значения текущего объекта, используя заданное форматирование.
		/// </summary>
		/// <param name="format">Используемый формат.</param>
		/// <returns>Строковое представление значения текущего объекта, отформатированное в соответствии с параметрами, заданными в аргументе format.</returns>
		public String ToString(String format) => ToString(format, CultureInfo.CurrentCulture);
		/// <summary>
		/// Возвращает строковое представление значения текущего объекта, используя сведения и форматирование региональных параметров заданного формата.
		/// </summary>
		/// <param name="formatProvider">Объект, предоставляющий сведения об используемом формате.</param>
		/// <returns>Строковое представление значения текущего объекта, отформатированное с помощью объекта formatProvider.</returns>
		public String ToString(IFormatProvider formatProvider) => ToString(String.Empty, formatProvider);
		/// <summary>
		/// Возвращает строковое представление в формате по умолчанию.
		/// </summary>
		/// <returns>Строковое представление, отформатированное в соответствии с форматом по умолчанию.</returns>
		public override String ToString() => ToString(String.Empty, CultureInfo.CurrentCulture);


		/// <summary>
		/// Деконструирует данное 3d-расстояние.
		/// </summary>
		/// <param name="length">Трёхмерная длина в метрах.</param>
		/// <param name="azimuth">Азимут в радианах.</param>
		/// <param name="reverseAzimuth">Обратный азимут в радианах.</param>
		/// <param name="elevation">Угол возвышения в радианах.</param>
		public void Deconstruct(out double length, out double azimuth, out double reverseAzimuth, out double elevation)
		{
			length = Length;
			azimuth = Azimuth;
			reverseAzimuth = ReverseAzimuth;
			elevation = Elevation;
		}

		#endregion

		/// <summary>
		/// Computes a spherical approximation: the haversine central angle times the semi-major
		/// axis gives the surface length, and bearings use the spherical forward-azimuth formula.
		/// Latitudes and longitudes are in radians.
		/// </summary>
		internal static Orthodrome Calculate(Ellipsoid ellipsoid, GeographicPoint point1, GeographicPoint point2)
		{
			var dPhi = point1.Latitude - point2.Latitude;
			var dLambda = point1.Longitude - point2.Longitude;
			// Haversine term; for points 90° apart on the equator x = 0.5, so sigma = 2·asin(√0.5)
			// = π/2.
			var x = Pow(Sin(dPhi * 0.5), 2) + Cos(point1.Latitude) * Cos(point2.Latitude) * Pow(Sin(dLambda * 0.5), 2);
			var sigma = 2 * Asin(Sqrt(x));
			var length = sigma * ellipsoid.SemiMajorAxis;

			var n = Sin(point2.Longitude - point1.Longitude) * Cos(point2.Latitude);
			var m = Cos(point1.Latitude) * Sin(point2.Latitude) - Sin(point1.Latitude) * Cos(point2.Latitude) * Cos(
							point2.Longitude - point1.Longitude);
			// Atan2 returns a value in (−π, π]; adding 2π maps the bearing into [0, 2π).
			var azimuth = Atan2(n, m);
			if (azimuth < 0) { azimuth += 2 * PI; }
			// The reverse bearing is the initial bearing from point 2 back to point 1, obtained by
			// swapping the roles of the two points in the same formula.
			n = Sin(point1.Longitude - point2.Longitude) * Cos(point1.Latitude);
			m = Cos(point2.Latitude) * Sin(point1.Latitude) - Sin(point2.Latitude) * Cos(point1.Latitude) * Cos(
							point1.Longitude - point2.Longitude);
			var reverseAzimuth = Atan2(n, m);
			if (reverseAzimuth < 0) { reverseAzimuth += 2 * PI; }

			// If either altitude is NaN the difference is NaN, the length stays two-dimensional
			// and the elevation below becomes NaN.
			var altitudeDifference = point2.Altitude - point1.Altitude;
			// The slant length combines the surface arc with the height difference, e.g. 3000 m
			// along the surface and 4000 m up gives 5000 m.
			if (!Double.IsNaN(altitudeDifference)) { length = Sqrt(Pow(length, 2) + Pow(altitudeDifference, 2)); }
			// The elevation is measured against the slant length, so a zero length with a zero
			// height difference produces NaN.
			var elevation = Asin(altitudeDifference / length);

			return new Orthodrome(length, azimuth, reverseAzimuth, elevation);
		}
		/// <summary>
		/// Returns null when any horizontal coordinate is NaN. When both altitudes are known, the
		/// sphere radius is raised by their mean, e.g. heights of 100 m and 300 m add 200 m to the
		/// semi-major axis.
		/// </summary>
		internal static Orthodrome Calculate0(Ellipsoid ellipsoid, GeographicPoint point1, GeographicPoint point2)
		{
			return Double.IsNaN(point1.Latitude) || Double.IsNaN(point1.Longitude) || Double.IsNaN(point2.Latitude)
				|| Double.IsNaN(point2.Longitude)
				? null
				: Double.IsNaN(point1.Altitude) || Double.IsNaN(point2.Altitude)
				? Calculate(ellipsoid, point1, point2)
				: Calculate(new Ellipsoid(new EllipsoidParameters(
					ellipsoid.SemiMajorAxis + (point1.Altitude + point2.Altitude) * 0.5, ellipsoid.InverseFlattening, String.Empty)),
					point1, point2);
		}
	}
}
