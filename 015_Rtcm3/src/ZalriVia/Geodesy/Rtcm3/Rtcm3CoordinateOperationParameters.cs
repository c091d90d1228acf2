using System;
using System.Globalization;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// Описание параметров преобразования согласно заявленного в сообщениях RTCM 3.x параметра.
    /// </summary>
    public readonly struct Rtcm3CoordinateOperationParameters : ICoordinateOperationParameters, IFormattable,
        IEquatable<Rtcm3CoordinateOperationParameters>
    {
        /// <summary>
        /// Null only in a default-constructed value; Equals, GetHashCode and ToString then
        /// dereference it and throw.
        /// </summary>
        private readonly CoordinateOperationParameterCollection _parameters;

        internal Rtcm3CoordinateOperationParameters(CoordinateOperationParameterCollection parameters)
        {
            // The struct wraps the given collection and does not copy it, so the caller keeps
            // ownership of its contents.
            _parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
        }

        /// <summary>
        /// Определитель системы координат операции. Значение не задаётся.
        /// </summary>
        public string SpatialReferenceId => string.Empty;

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters => _parameters;

        /// <inheritdoc/>
        public static bool operator ==(Rtcm3CoordinateOperationParameters left, Rtcm3CoordinateOperationParameters right)
        {
            // Equality is by parameter collection only; SpatialReferenceId is always empty and
            // takes no part.
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public static bool operator !=(Rtcm3CoordinateOperationParameters left, Rtcm3CoordinateOperationParameters right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (obj is Rtcm3CoordinateOperationParameters)
            {
                return Equals((Rtcm3CoordinateOperationParameters)obj);
            }

            return false;
        }

        /// <summary>
        /// Определяет эквивалентность значений параметров данного объекта и параметра
        /// <paramref name="other"/>.
        /// </summary>
        /// <param name="other">Второе сравниваемое значение.</param>
        /// <returns>
        /// Значение <see langword="true"/>, если значения объектов эквивалентны, иначе
        /// <see langword="false"/>.
        /// </returns>
        public bool Equals(Rtcm3CoordinateOperationParameters other)
        {
            return Parameters.Equals(other.Parameters);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return Parameters.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast throws InvalidCastException when the provider is not a CultureInfo,
            // including a null provider.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // An empty format gives "{0:}", so the collection's own formatter chooses the default
            // layout.
            var fmt = "{0:" + format + "}";

            return string.Format(formatInfo, fmt, Parameters);
        }
    }
}
