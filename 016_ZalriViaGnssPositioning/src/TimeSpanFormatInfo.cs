using System;

namespace ZalriVia.GnssPositioning
{
    /// <summary>   A time span format information. </summary>
    public class TimeSpanFormatInfo : System.IFormatProvider, System.ICustomFormatter
    {
        private readonly System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSpanFormatInfo" /> class.
        /// </summary>
        public TimeSpanFormatInfo() : this(System.Globalization.CultureInfo.CurrentCulture) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSpanFormatInfo" /> class.
        /// </summary>
        public TimeSpanFormatInfo(System.Globalization.CultureInfo culture) => this.culture = culture;
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // The call is handled only when this same instance is passed as the provider; any
            // other provider gets null back.
            if (!Equals(formatProvider))
            {
                return null;
            }
            if (string.IsNullOrEmpty(format))
            {
                format = "N";
            }

            // A non-TimeSpan argument throws InvalidCastException, and a null argument throws
            // NullReferenceException.
            var timeSpan = (TimeSpan)arg;
            // TimeSpan.MaxValue stands for "no value" and is shown as a blank string.
            if(timeSpan == TimeSpan.MaxValue)
            {
                return string.Empty;
            }

            // With the default "N" format and an en-US culture, 1.5 seconds is written as "1.50
            // s".
            return timeSpan.TotalSeconds.ToString(format, culture) + " s";
        }
        public object GetFormat(Type formatType)
        {
            if (formatType != typeof(ICustomFormatter))
            {
                return null;
            }
            return this;
        }

    }
}
