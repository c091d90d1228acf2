using System;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Поворот по геоцентрическим осям.
    /// </summary>
    public sealed class GeocentricRotation : IFormattable, IEquatable<GeocentricRotation>
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="GeocentricRotation"/>.
        /// </summary>
        /// <param name="x">Поворот вокруг оси X с положительным направлением против часовой стрелки при наблюдении из начала координат.</param>
        /// <param name="y">Поворот вокруг оси Y с положительным направлением против часовой стрелки при наблюдении из начала координат.</param>
        /// <param name="z">Поворот вокруг оси Z с положительным направлением против часовой стрелки при наблюдении из начала координат.</param>
        public GeocentricRotation(Angle x, Angle y, Angle z)
        {
            // Only the Value of each Angle is kept. The Angle objects themselves are not stored.
            var value1 = x.Value;
            var value2 = y.Value;
            var value3 = z.Value;

            this.X = value1;
            this.Y = value2;
            this.Z = value3;
        }

        /// <summary>
        /// The rotations about the X, Y and Z axes, given in <paramref name="unit"/>.
        /// </summary>
        public GeocentricRotation(double x, double y, double z, AngleUnit unit) : this(new Angle(x, unit), new Angle(y, unit), new Angle(z, unit))
        {
        }

        /// <summary>
        /// Zero about every axis.
        /// </summary>
        internal GeocentricRotation()
        {
            this.X = 0;
            this.Y = 0;
            this.Z = 0;
        }

        /// <summary>
        /// Возвращает поворот вокруг оси X с положительным направлением против часовой стрелки при наблюдении из начала координат.
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Возвращает поворот вокруг оси Y с положительным направлением против часовой стрелки при наблюдении из начала координат.
        /// </summary>
        public double Y { get; }

        /// <summary>
        /// Возвращает поворот вокруг оси Z с положительным направлением против часовой стрелки при наблюдении из начала координат.
        /// </summary>
        public double Z { get; }

        /// <summary>
        /// Объекты совпадают.
        /// </summary>
        /// <param name="left">Объект 1.</param>
        /// <param name="right">Объект 2.</param>
        /// <returns>Результат операции сравнения.</returns>
        public static bool operator ==(GeocentricRotation left, GeocentricRotation right)
        {
            // The casts to object keep the null checks from calling this operator again. Two nulls
            // are equal, and a single null is not.
            return (object)left != null || (object)right != null ? (object)left != null && (object)right != null && left.Equals(right) : true;
        }

        /// <summary>
        /// Объекты не совпадают.
        /// </summary>
        /// <param name="left">Объект 1.</param>
        /// <param name="right">Объект 2.</param>
        /// <returns>Результат операции сравнения.</returns>
        public static bool operator !=(GeocentricRotation left, GeocentricRotation right)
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
            GeocentricRotation geocentricRotation = obj as GeocentricRotation;
            return geocentricRotation != null ? this.Equals(geocentricRotation) : false;
        }

        /// <summary>Указывает, равен ли текущий объект другому объекту того же типа.</summary>
        /// <returns>Значение true, если текущий объект равен параметру <paramref name="other" />, в противном случае — значение false.</returns>
        /// <param name="other">Объект, который требуется сравнить с данным объектом.</param>
        public bool Equals(GeocentricRotation other)
        {
            // Components are compared exactly with double.Equals, so NaN equals NaN and there is
            // no tolerance. Unlike GeocentricPoint, there is no epoch to compare.
            return other != null && this.X.Equals(other.X) && (this.Y.Equals(other.Y) && this.Z.Equals(other.Z));
        }

        /// <summary>
        /// Служит хэш-функцией для данного типа.
        /// </summary>
        /// <returns>Хэш-код для текущего объекта.</returns>
        public override int GetHashCode()
        {
            // Uses the same three fields as Equals, so equal rotations get equal hashes. Because
            // of XOR, (a, b, c) and (b, a, c) collide.
            return this.X.GetHashCode() ^ this.Y.GetHashCode() ^ this.Z.GetHashCode();
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public override string ToString()
        {
            return this.ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <param name="format">Формат.</param>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public string ToString(string format)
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
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // AngleFormatInfo formats this rotation, so the format string is interpreted there.
            // formatProvider is cast to CultureInfo.
            return string.Format(new AngleFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", this);
        }

        public void Deconstruct(out double x, out double y, out double z)
        {
            x = this.X;
            y = this.Y;
            z = this.Z;
        }
    }
}
