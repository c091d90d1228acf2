using System;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using CanBeNullAttribute = JetBrains.Annotations.CanBeNullAttribute;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Геоцентрические координаты.
    /// </summary>
    public sealed class GeocentricPoint : IPoint, IFormattable, IEquatable<GeocentricPoint>
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="GeocentricPoint"/>.
        /// </summary>
        /// <param name="x">Координата по оси X.</param>
        /// <param name="y">Координата по оси Y.</param>
        /// <param name="z">Координата по оси Z.</param>
        public GeocentricPoint([NotNull] Length x, [NotNull] Length y, [NotNull] Length z)
        {
            // Only the Value of each Length is kept. Epoch keeps its initializer value, NaN.
            var value1 = x.Value;
            var value2 = y.Value;
            var value3 = z.Value;

            this.X = value1;
            this.Y = value2;
            this.Z = value3;
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="GeocentricPoint"/>.
        /// </summary>
        /// <param name="x">Координата по оси X.</param>
        /// <param name="y">Координата по оси Y.</param>
        /// <param name="z">Координата по оси Z.</param>
        /// <param name="epoch">Эпоха данных.</param>
        public GeocentricPoint([NotNull] Length x, [NotNull] Length y, [NotNull] Length z, double epoch)
        {
            var value1 = x.Value;
            var value2 = y.Value;
            var value3 = z.Value;
            double num = epoch;

            X = value1;
            Y = value2;
            Z = value3;
            Epoch = num;
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="GeocentricPoint"/> копированием параметров
        /// указанного объекта.
        /// </summary>
        /// <param name="geocentricPoint">Точка, координаты которой необходимо скопировать.</param>
        public GeocentricPoint([CanBeNull] GeocentricPoint geocentricPoint)
        {
            // A null source gives the origin with a NaN epoch instead of throwing.
            if (geocentricPoint != null)
            {
                double x = geocentricPoint.X;
                double y = geocentricPoint.Y;
                double z = geocentricPoint.Z;
                double epoch = geocentricPoint.Epoch;

                this.X = x;
                this.Y = y;
                this.Z = z;
                this.Epoch = epoch;
            }
            else
            {
                double num = double.NaN;

                this.X = 0;
                this.Y = 0;
                this.Z = 0;
                this.Epoch = num;
            }
        }

        /// <summary>
        /// Coordinates given in <paramref name="unit"/>; they are kept in meters. Epoch stays NaN.
        /// </summary>
        public GeocentricPoint(double x, double y, double z, LengthUnit unit)
            : this(new Length(x, unit), new Length(y, unit), new Length(z, unit))
        {
        }

        /// <summary>
        /// Epoch is not set here, so it stays NaN from its initializer.
        /// </summary>
        internal GeocentricPoint()
        {
            this.X = 0;
            this.Y = 0;
            this.Z = 0;
        }

        /// <summary>
        /// Точка, начало координат.
        /// </summary>
        public static GeocentricPoint Origin => new GeocentricPoint(0, 0, 0, LengthUnit.Meter);

        /// <summary>
        /// Возвращает координату по оси X.
        /// </summary>
        /// <value>Координата по оси X.</value>
        public double X { get; }

        /// <summary>
        /// Возвращает координату по оси Y.
        /// </summary>
        /// <value>Координата по оси Y.</value>
        public double Y { get; }

        /// <summary>
        /// Возвращает координату по оси Z.
        /// </summary>
        /// <value>Координата по оси Z.</value>
        public double Z { get; }

        /// <summary>
        /// Возвращает эпоху данных.
        /// </summary>
        /// <value>Эпоха данных.</value>
        public double Epoch { get; } = double.NaN;

        /// <summary>
        /// Объекты совпадают.
        /// </summary>
        /// <param name="left">Объект 1.</param>
        /// <param name="right">Объект 2.</param>
        /// <returns>Результат операции сравнения.</returns>
        public static bool operator ==(GeocentricPoint left, GeocentricPoint right)
        {
            // The casts to object keep the null checks from calling this operator again. Two nulls
            // are equal, and a single null is unequal.
            return (object)left != null || (object)right != null ? (object)left != null && (object)right != null && left.Equals(right) : true;
        }

        /// <summary>
        /// Объекты не совпадают.
        /// </summary>
        /// <param name="left">Объект 1.</param>
        /// <param name="right">Объект 2.</param>
        /// <returns>Результат операции сравнения.</returns>
        public static bool operator !=(GeocentricPoint left, GeocentricPoint right)
        {
            return (object)left != null || (object)right != null ? (object)left == null || (object)right == null || !left.Equals(right) : false;
        }

        /// <summary>
        /// Определяет, равен ли заданный объект текущему объекту.
        /// </summary>
        /// <param name="obj">Объект для сравнения с текущим объектом.</param>
        /// <returns>
        /// Значение true, если указанный объект равен текущему объекту; в противном случае — значение false.
        /// </returns>
        public override bool Equals(object obj)
        {
            GeocentricPoint geocentricPoint = obj as GeocentricPoint;
            return geocentricPoint != null ? this.Equals(geocentricPoint) : false;
        }

        /// <summary>Указывает, равен ли текущий объект другому объекту того же типа.</summary>
        /// <returns>Значение true, если текущий объект равен параметру <paramref name="other" />, в противном случае — значение false.</returns>
        /// <param name="other">Объект, который требуется сравнить с данным объектом.</param>
        public bool Equals(GeocentricPoint other)
        {
            // The comparison is exact, with no tolerance. double.Equals treats NaN as equal to
            // NaN, so two points without an epoch are equal when their coordinates match.
            return other != null && this.X.Equals(other.X) && this.Y.Equals(other.Y) && (this.Z.Equals(other.Z) && this.Epoch.Equals(other.Epoch));
        }

        /// <summary>
        /// Служит хэш-функцией для данного типа.
        /// </summary>
        /// <returns>Хэш-код для текущего объекта.</returns>
        public override int GetHashCode()
        {
            // Uses the same four fields Equals compares, so equal points get equal hash codes.
            // Because of XOR, swapped coordinates collide: (1, 2, 3) and (2, 1, 3) hash the same.
            return this.X.GetHashCode() ^ this.Y.GetHashCode() ^ this.Z.GetHashCode() ^ this.Epoch.GetHashCode();
        }

        /// <summary>
        /// Определяет расстояние между точками.
        /// </summary>
        /// <param name="target">Исходная точка.</param>
        /// <returns>Расстояние между точками в метрах.</returns>
        /// <exception cref="ArgumentNullException">Параметр <paramref name="target"/> имеет значение null.</exception>
        public double Distance([NotNull] GeocentricPoint target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            // Straight-line distance in the units of X, Y and Z. Epoch is ignored. From (3, 4, 0)
            // to (0, 0, 0) the result is 5.
            return Math.Sqrt(Math.Pow(this.X - target.X, 2) + Math.Pow(this.Y - target.Y, 2) + Math.Pow(this.Z - target.Z, 2));
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public override string ToString()
        {
            // An empty format leaves the choice of default layout to the formatter.
            return this.ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <param name="format">Формат.</param>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public string ToString([CanBeNull] string format)
        {
            return this.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <param name="formatProvider">Объект, предоставляющий сведения о форматировании.</param>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return this.ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <param name="format">Формат.</param>
        /// <param name="formatProvider">Объект, предоставляющий сведения о форматировании.</param>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public string ToString([CanBeNull] string format, [CanBeNull] IFormatProvider formatProvider)
        {
            // formatProvider is cast to CultureInfo, and LengthFormatInfo formats this whole
            // point.
            return string.Format(new LengthFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", this);
        }

        public void Deconstruct(out double x, out double y, out double z)
        {
            x = this.X;
            y = this.Y;
            z = this.Z;
        }

        /// <summary>
        /// Unlike the three-value form, this one also yields Epoch, which may be NaN.
        /// </summary>
        public void Deconstruct(out double x, out double y, out double z, out double epoch)
        {
            x = this.X;
            y = this.Y;
            z = this.Z;
            epoch = this.Epoch;
        }
    }
}
