/*
 * Stores lengths as metres in the Length struct and formats lengths and point types as text
 * through LengthFormatInfo. A Length multiplies its input by the unit's to-metre factor once, at
 * construction, so Value, equality and hashing always work in metres. Formatting goes through
 * string.Format with a LengthFormatInfo as provider: GetFormat returns the instance as
 * ICustomFormatter, and Format picks a path by argument type, passing compound values back through
 * string.Format until each number reaches FormatLength. FormatLength scales metres to the
 * formatter's Unit with the from-metre table and prints a decimal with an abbreviation, or feet,
 * inches and a binary fraction of an inch for foot-based units in Fraction mode.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
  /// <summary>
  /// Immutable length whose only state is the metre value, so two Lengths built from different
  /// units compare equal when their metre values match exactly.
  /// </summary>
  public readonly struct Length : IEquatable<Length>
  {
    /// <summary>
    /// Multiplier from metres to each unit, used by FromMeter and by LengthFormatInfo.FormatLength.
    /// Unknown maps to 1.0, so formatting with Unknown leaves the number in metres; for example
    /// FromMeter(1.0, Kilometer) gives 0.001.
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<LengthUnit, double> FromMeterFactors =
        new System.Collections.Generic.Dictionary<LengthUnit, double>
        {
                { LengthUnit.Unknown, 1.0d },
                { LengthUnit.Centimeter, 100.0d },
                { LengthUnit.Millimeter, 1000.0d },
                { LengthUnit.Meter, 1.0d },
                { LengthUnit.Foot, 3.280839895013123d },
                { LengthUnit.USSurveyFoot, 3.2808333333333337d },
                { LengthUnit.ClarkesFoot, 3.2808693302666354d },
                { LengthUnit.Fathom, 0.5468066491688539d },
                { LengthUnit.NauticalMile, 0.0005399568034557236d },
                { LengthUnit.GermanLegalMeter, 0.9999864036848622d },
                { LengthUnit.USSurveyChain, 0.049709595959595954d },
                { LengthUnit.USSurveyLink, 4.970959595959595d },
                { LengthUnit.USSurveyMile, 0.0006213699494949494d },
                { LengthUnit.Kilometer, 0.001d },
                { LengthUnit.ClarkesYard, 1.0936231100888785d },
                { LengthUnit.ClarkesChain, 0.0497101413676763d },
                { LengthUnit.ClarkesLink, 4.9710141367676295d },
                { LengthUnit.BritishYardSears1922, 1.0936151944444445d },
                { LengthUnit.BritishFootSears1922, 3.280845583333334d },
                { LengthUnit.BritishChainSears1922, 0.049709781565656565d },
                { LengthUnit.BritishLinkSears1922, 4.970978156565657d },
                { LengthUnit.BritishYardBenoit1895A, 1.0936142551305819d },
                { LengthUnit.BritishFootBenoit1895A, 3.280842765391746d },
                { LengthUnit.BritishChainBenoit1895A, 0.049709738869571904d },
                { LengthUnit.BritishLinkBenoit1895A, 4.97097388695719d },
                { LengthUnit.BritishYardBenoit1895B, 1.0936142500000001d },
                { LengthUnit.BritishFootBenoit1895B, 3.2808427500000006d },
                { LengthUnit.BritishChainBenoit1895B, 0.04970973863636364d },
                { LengthUnit.BritishLinkBenoit1895B, 4.970973863636364d },
                { LengthUnit.BritishFoot1865, 3.2808309251123d },
                { LengthUnit.IndianFoot, 3.2808451666666665d },
                { LengthUnit.IndianFoot1937, 3.2808570097199654d },
                { LengthUnit.IndianFoot1962, 3.2808442005829406d },
                { LengthUnit.IndianFoot1975, 3.2808452769771606d },
                { LengthUnit.IndianYard, 1.0936150555555555d },
                { LengthUnit.IndianYard1937, 1.0936190032399884d },
                { LengthUnit.IndianYard1962, 1.093614733527647d },
                { LengthUnit.IndianYard1975, 1.0936150923257202d },
                { LengthUnit.StatuteMile, 0.0006213711922373339d },
                { LengthUnit.GoldCoastFoot, 3.280843014596366d },
                { LengthUnit.BritishFoot1936, 3.2808318317876473d },
                { LengthUnit.Yard, 1.0936132983377078d },
                { LengthUnit.Chain, 0.049709695378986715d },
                { LengthUnit.Link, 4.970969537898672d },
                { LengthUnit.BritishYardSears1922Truncated, 1.093615690323032d },
                { LengthUnit.BritishFootSears1922Truncated, 3.2808470709690964d },
                { LengthUnit.BritishChainSears1922Truncated, 0.04970980410559238d },
                { LengthUnit.BritishLinkSears1922Truncated, 4.970980410559237d },
                { LengthUnit.Inch, 39.370078740157474d },
                { LengthUnit.Rod, 0.19883878151594686d }
        };
    /// <summary>
    /// Multiplier from each unit to metres. It has no Unknown entry, so constructing a Length or
    /// calling ToMeter with Unknown makes the indexer throw KeyNotFoundException.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<LengthUnit, double> ToMeterFactors =
        new System.Collections.Generic.Dictionary<LengthUnit, double>
        {
                { LengthUnit.Centimeter, 0.01d },
                { LengthUnit.Millimeter, 0.001d },
                { LengthUnit.Meter, 1.0d },
                { LengthUnit.Foot, 0.3048d },
                { LengthUnit.USSurveyFoot, 0.3048006096012192d },
                { LengthUnit.ClarkesFoot, 0.3047972654d },
                { LengthUnit.Fathom, 1.8288d },
                { LengthUnit.NauticalMile, 1852.0d },
                { LengthUnit.GermanLegalMeter, 1.0000135965d },
                { LengthUnit.USSurveyChain, 20.11684023368047d },
                { LengthUnit.USSurveyLink, 0.2011684023368047d },
                { LengthUnit.USSurveyMile, 1609.3472186944375d },
                { LengthUnit.Kilometer, 1000.0d },
                { LengthUnit.ClarkesYard, 0.9143917962d },
                { LengthUnit.ClarkesChain, 20.1166195164d },
                { LengthUnit.ClarkesLink, 0.201166195164d },
                { LengthUnit.BritishYardSears1922, 0.9143984146160287d },
                { LengthUnit.BritishFootSears1922, 0.3047994715386762d },
                { LengthUnit.BritishChainSears1922, 20.116765121552632d },
                { LengthUnit.BritishLinkSears1922, 0.2011676512155263d },
                { LengthUnit.BritishYardBenoit1895A, 0.9143992d },
                { LengthUnit.BritishFootBenoit1895A, 0.3047997333333333d },
                { LengthUnit.BritishChainBenoit1895A, 20.1167824d },
                { LengthUnit.BritishLinkBenoit1895A, 0.201167824d },
                { LengthUnit.BritishYardBenoit1895B, 0.9143992042898124d },
                { LengthUnit.BritishFootBenoit1895B, 0.30479973476327077d },
                { LengthUnit.BritishChainBenoit1895B, 20.116782494375872d },
                { LengthUnit.BritishLinkBenoit1895B, 0.2011678249437587d },
                { LengthUnit.BritishFoot1865, 0.30480083333333335d },
                { LengthUnit.IndianFoot, 0.30479951024814694d },
                { LengthUnit.IndianFoot1937, 0.30479841d },
                { LengthUnit.IndianFoot1962, 0.3047996d },
                { LengthUnit.IndianFoot1975, 0.3047995d },
                { LengthUnit.IndianYard, 0.9143985307444408d },
                { LengthUnit.IndianYard1937, 0.91439523d },
                { LengthUnit.IndianYard1962, 0.9143988d },
                { LengthUnit.IndianYard1975, 0.9143985d },
                { LengthUnit.StatuteMile, 1609.344d },
                { LengthUnit.GoldCoastFoot, 0.3047997101815088d },
                { LengthUnit.BritishFoot1936, 0.3048007491d },
                { LengthUnit.Yard, 0.9144d },
                { LengthUnit.Chain, 20.1168d },
                { LengthUnit.Link, 0.201168d },
                { LengthUnit.BritishYardSears1922Truncated, 0.914398d },
                { LengthUnit.BritishFootSears1922Truncated, 0.30479933333333337d },
                { LengthUnit.BritishChainSears1922Truncated, 20.116756d },
                { LengthUnit.BritishLinkSears1922Truncated, 0.20116756d },
                { LengthUnit.Inch, 0.025400000000000002d },
                { LengthUnit.Rod, 5.0292d }
        };

    /// <summary>
    /// Vrati slovník jméno jednotky - popis jednotky.
    /// </summary>
    public static System.Collections.Generic.IDictionary<LengthUnit, string> SupportedLengthUnits =>
    new System.Collections.Generic.Dictionary<LengthUnit, string>
       {
            { LengthUnit.Centimeter, INameProvider.ResourceManager.GetString("Length_Centimeter") },
            { LengthUnit.Millimeter, INameProvider.ResourceManager.GetString("Length_Millimeter") },
            { LengthUnit.Meter, INameProvider.ResourceManager.GetString("Length_Meter") },
            { LengthUnit.Foot, INameProvider.ResourceManager.GetString("Length_Foot") },
            { LengthUnit.USSurveyFoot, INameProvider.ResourceManager.GetString("Length_USSurveyFoot") },
            { LengthUnit.ClarkesFoot, INameProvider.ResourceManager.GetString("Length_ClarkesFoot") },
            { LengthUnit.Fathom, INameProvider.ResourceManager.GetString("Length_Fathom") },
            { LengthUnit.NauticalMile, INameProvider.ResourceManager.GetString("Length_NauticalMile") },
            { LengthUnit.GermanLegalMeter, INameProvider.ResourceManager.GetString("Length_GermanLegalMeter") },
            { LengthUnit.USSurveyChain, INameProvider.ResourceManager.GetString("Length_USSurveyChain") },
            { LengthUnit.USSurveyLink, INameProvider.ResourceManager.GetString("Length_USSurveyLink") },
            { LengthUnit.USSurveyMile, INameProvider.ResourceManager.GetString("Length_USSurveyMile") },
            { LengthUnit.Kilometer, INameProvider.ResourceManager.GetString("Length_Kilometer") },
            { LengthUnit.ClarkesYard, INameProvider.ResourceManager.GetString("Length_ClarkesYard") },
            { LengthUnit.ClarkesChain, INameProvider.ResourceManager.GetString("Length_ClarkesChain") },
            { LengthUnit.ClarkesLink, INameProvider.ResourceManager.GetString("Length_ClarkesLink") },
            { LengthUnit.BritishYardSears1922, INameProvider.ResourceManager.GetString("Length_BritishYardSears1922") },
            { LengthUnit.BritishFootSears1922, INameProvider.ResourceManager.GetString("Length_BritishFootSears1922") },
            { LengthUnit.BritishChainSears1922, INameProvider.ResourceManager.GetString("Length_BritishChainSears1922") },
            { LengthUnit.BritishLinkSears1922, INameProvider.ResourceManager.GetString("Length_BritishLinkSears1922") },
            { LengthUnit.BritishYardBenoit1895A, INameProvider.ResourceManager.GetString("Length_BritishYardBenoit1895A") },
            { LengthUnit.BritishFootBenoit1895A, INameProvider.ResourceManager.GetString("Length_BritishFootBenoit1895A") },
            { LengthUnit.BritishChainBenoit1895A, INameProvider.ResourceManager.GetString("Length_BritishChainBenoit1895A") },
            { LengthUnit.BritishLinkBenoit1895A, INameProvider.ResourceManager.GetString("Length_BritishLinkBenoit1895A") },
            { LengthUnit.BritishYardBenoit1895B, INameProvider.ResourceManager.GetString("Length_BritishYardBenoit1895B") },
            { LengthUnit.BritishFootBenoit1895B, INameProvider.ResourceManager.GetString("Length_BritishFootBenoit1895B") },
            { LengthUnit.BritishChainBenoit1895B, INameProvider.ResourceManager.GetString("Length_BritishChainBenoit1895B") },
            { LengthUnit.BritishLinkBenoit1895B, INameProvider.ResourceManager.GetString("Length_BritishLinkBenoit1895B") },
            { LengthUnit.BritishFoot1865, INameProvider.ResourceManager.GetString("Length_BritishFoot1865") },
            { LengthUnit.IndianFoot, INameProvider.ResourceManager.GetString("Length_IndianFoot") },
            { LengthUnit.IndianFoot1937, INameProvider.ResourceManager.GetString("Length_IndianFoot1937") },
            { LengthUnit.IndianFoot1962, INameProvider.ResourceManager.GetString("Length_IndianFoot1962") },
            { LengthUnit.IndianFoot1975, INameProvider.ResourceManager.GetString("Length_IndianFoot1975") },
            { LengthUnit.IndianYard, INameProvider.ResourceManager.GetString("Length_IndianYard") },
            { LengthUnit.IndianYard1937, INameProvider.ResourceManager.GetString("Length_IndianYard1937") },
            { LengthUnit.IndianYard1962, INameProvider.ResourceManager.GetString("Length_IndianYard1962") },
            { LengthUnit.IndianYard1975, INameProvider.ResourceManager.GetString("Length_IndianYard1975") },
            { LengthUnit.StatuteMile, INameProvider.ResourceManager.GetString("Length_StatuteMile") },
            { LengthUnit.GoldCoastFoot, INameProvider.ResourceManager.GetString("Length_GoldCoastFoot") },
            { LengthUnit.BritishFoot1936, INameProvider.ResourceManager.GetString("Length_BritishFoot1936") },
            { LengthUnit.Yard, INameProvider.ResourceManager.GetString("Length_Yard") },
            { LengthUnit.Chain, INameProvider.ResourceManager.GetString("Length_Chain") },
            { LengthUnit.Link, INameProvider.ResourceManager.GetString("Length_Link") },
            { LengthUnit.BritishYardSears1922Truncated, INameProvider.ResourceManager.GetString("Length_BritishYardSears1922Truncated") },
            { LengthUnit.BritishFootSears1922Truncated, INameProvider.ResourceManager.GetString("Length_BritishFootSears1922Truncated") },
            { LengthUnit.BritishChainSears1922Truncated, INameProvider.ResourceManager.GetString("Length_BritishChainSears1922Truncated") },
            { LengthUnit.BritishLinkSears1922Truncated, INameProvider.ResourceManager.GetString("Length_BritishLinkSears1922Truncated") },
            { LengthUnit.Inch, INameProvider.ResourceManager.GetString("Length_Inch") },
            { LengthUnit.Rod, INameProvider.ResourceManager.GetString("Length_Rod") }
        };

    /// <summary>
    /// Only stored value, which makes equality and hashing metre-based.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double meters;

    /// <summary>
    /// A length in meters.
    /// </summary>
    public Length(double meters) : this(meters, LengthUnit.Meter)
    {
    }

    /// <summary>
    /// Converts once on entry, for example new Length(2, LengthUnit.Kilometer) stores 2 * 1000.0 =
    /// 2000 metres.
    /// </summary>
    public Length(double value, LengthUnit unit)
    {
      this.meters = value * ToMeterFactors[unit];
    }
    
    /// <summary>
    /// Veličina v metrech.
    /// </summary>
    public double Value
    {
      get
      {
        return this.meters;
      }
    }

    /// <summary>
    /// Fixed at Meter, because the constructor has already scaled the value to metres.
    /// </summary>
    public LengthUnit ValueUnit
    {
      get
      {
        return LengthUnit.Meter;
      }
    }

    /// <summary>
    /// Převod jednotek na metr.
    /// </summary>
    /// <param name="length">Jednotky.</param>
    /// <returns>Veličina na metr.</returns>
    public static implicit operator double(Length length)
    {
      // Lets a Length be used wherever a double is expected, always as metres.
      return length.Value;
    }

    /// <summary>
    /// Převod metru na veličinu.
    /// </summary>
    /// <param name="length">Metr.</param>
    /// <returns>Struktura délky v metrech.</returns>
    public static implicit operator Length(double length)
    {
      // A bare double is taken as metres, so assigning 5.0 gives a 5 m Length.
      return new Length(length, LengthUnit.Meter);
    }

    public static bool operator ==(Length left, Length right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(Length left, Length right)
    {
      return !left.Equals(right);
    }

    /// <summary>
    /// Převod z metru.
    /// </summary>
    /// <param name="length">Zdrojová délka.</param>
    /// <param name="targetUnit">Požadovaná jednotka.</param>
    public static double FromMeter(double length, LengthUnit targetUnit)
    {
      // Same table the formatter uses, so FromMeter(0.3048, LengthUnit.Foot) gives about 1.0.
      return length * FromMeterFactors[targetUnit];
    }

    /// <summary>  
    /// Převod na metr.
    /// </summary>
    /// <param name="length">Zdrojová délka.</param>
    /// <param name="sourceUnit">Aktuální jednotka.</param>
    /// <returns>Délka v metrech.</returns>
    public static double ToMeter(double length, LengthUnit sourceUnit)
    {
      // Inverse of FromMeter through the separate to-metre table, so round trips can differ in the
      // last bits.
      return length * ToMeterFactors[sourceUnit];
    }

    public override bool Equals(object obj)
    {
      // Accepts only a boxed Length; any other type, including a boxed double, is unequal.
      return obj is Length && this.Equals((Length)obj);
    }

    public bool Equals(Length other)
    {
      // Uses double.Equals, which is exact and, unlike the == operator on doubles, treats two NaN
      // values as equal, so two NaN Lengths compare equal here.
      return Value.Equals(other.Value);
    }

    public override int GetHashCode()
    {
      // Hashes the same metre value that Equals compares, keeping equal Lengths in the same hash
      // bucket.
      return Value.GetHashCode();
    }

    public override string ToString()
    {
      // An empty format becomes "{0:N}" in the full overload, so the culture's default number of
      // decimals is used.
      return this.ToString(string.Empty, System.Globalization.CultureInfo.CurrentCulture);
    }

    public string ToString(string format)
    {
      return this.ToString(format, System.Globalization.CultureInfo.CurrentCulture);
    }

    public string ToString(IFormatProvider formatProvider)
    {
      return this.ToString(string.Empty, formatProvider);
    }

    public string ToString(string format, IFormatProvider formatProvider)
    {
      // The provider is cast to CultureInfo, so a null provider makes the LengthFormatInfo
      // constructor throw ArgumentNullException and any other provider type throws
      // InvalidCastException. Unit is Meter and Fraction is off, so a Length always prints in
      // decimal metres.
      var formatInfo = new LengthFormatInfo(LengthUnit.Meter, false, (System.Globalization.CultureInfo)formatProvider);
      // The caller's format is appended after N, so "2" becomes "{0:N2}" and an empty format gives
      // "{0:N}".
      var complexFormat = @"{0:N" + format + @"}";
      // string.Format asks formatInfo for an ICustomFormatter, gets formatInfo itself, and calls
      // its Format with "N2" and the metre value, which ends in FormatLength; with en-US and
      // 1234.5 the number part reads "1,234.50", followed by Localizer.Space and "m".
      var final = string.Format(formatInfo, complexFormat, this.Value);
      return final;
    }
  }
  
  /// <summary>
  /// Custom formatter that renders doubles, Lengths, geocentric and topocentric points, and
  /// decimals as lengths in a chosen unit and culture.
  /// </summary>
  public sealed class LengthFormatInfo : IFormatProvider, ICustomFormatter
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private LengthUnit unit;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool fraction;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Globalization.CultureInfo culture;

    /// <summary>
    /// Lengths in meters, as decimals.
    /// </summary>
    public LengthFormatInfo(System.Globalization.CultureInfo culture) : this(LengthUnit.Meter, false, culture)
    {
    }

    /// <summary>
    /// Lengths as decimals.
    /// </summary>
    public LengthFormatInfo(LengthUnit unit, System.Globalization.CultureInfo culture) : this(unit, false, culture)
    {
    }

    /// <summary>
    /// Unit and Fraction decide FormatLength's output; culture is required here, although the
    /// Culture setter itself accepts any value.
    /// </summary>
    public LengthFormatInfo(LengthUnit unit, bool fraction, System.Globalization.CultureInfo culture)
    {
      this.Unit = unit;
      this.Fraction = fraction;
      this.Culture = culture ?? throw new ArgumentNullException(nameof(culture));
    }

    /// <summary>
    /// Suffix printed after each converted number. Several units share a suffix, for example every
    /// foot variant prints "'", so the text alone does not tell them apart; Unknown prints an empty
    /// suffix.
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<LengthUnit, string> UnitAbbreviations =
        new System.Collections.Generic.Dictionary<LengthUnit, string>
        {
                { LengthUnit.Unknown, string.Empty },
                { LengthUnit.Centimeter, "cm" },
                { LengthUnit.Millimeter, "mm" },
                { LengthUnit.Meter, "m" },
                { LengthUnit.Foot, "'" },
                { LengthUnit.USSurveyFoot, "'US" },
                { LengthUnit.ClarkesFoot, "'" },
                { LengthUnit.Fathom, "''" },
                { LengthUnit.NauticalMile, "nm" },
                { LengthUnit.GermanLegalMeter, "m" },
                { LengthUnit.USSurveyChain, "ch" },
                { LengthUnit.USSurveyLink, "lnk" },
                { LengthUnit.USSurveyMile, "mi" },
                { LengthUnit.Kilometer, "km" },
                { LengthUnit.ClarkesYard, "y" },
                { LengthUnit.ClarkesChain, "ch" },
                { LengthUnit.ClarkesLink, "lnk" },
                { LengthUnit.BritishYardSears1922, "y" },
                { LengthUnit.BritishFootSears1922, "'" },
                { LengthUnit.BritishChainSears1922, "ch" },
                { LengthUnit.BritishLinkSears1922, "lnk" },
                { LengthUnit.BritishYardBenoit1895A, "y" },
                { LengthUnit.BritishFootBenoit1895A, "'" },
                { LengthUnit.BritishChainBenoit1895A, "ch" },
                { LengthUnit.BritishLinkBenoit1895A, "lnk" },
                { LengthUnit.BritishYardBenoit1895B, "y" },
                { LengthUnit.BritishFootBenoit1895B, "'" },
                { LengthUnit.BritishChainBenoit1895B, "ch" },
                { LengthUnit.BritishLinkBenoit1895B, "lnk" },
                { LengthUnit.BritishFoot1865, "'" },
                { LengthUnit.IndianFoot, "'" },
                { LengthUnit.IndianFoot1937, "'" },
                { LengthUnit.IndianFoot1962, "'" },
                { LengthUnit.IndianFoot1975, "'" },
                { LengthUnit.IndianYard, "y" },
                { LengthUnit.IndianYard1937, "y" },
                { LengthUnit.IndianYard1962, "y" },
                { LengthUnit.IndianYard1975, "y" },
                { LengthUnit.StatuteMile, "mi" },
                { LengthUnit.GoldCoastFoot, "'" },
                { LengthUnit.BritishFoot1936, "'" },
                { LengthUnit.Yard, "y" },
                { LengthUnit.Chain, "ch" },
                { LengthUnit.Link, "lnk" },
                { LengthUnit.BritishYardSears1922Truncated, "y" },
                { LengthUnit.BritishFootSears1922Truncated, "'" },
                { LengthUnit.BritishChainSears1922Truncated, "ch" },
                { LengthUnit.BritishLinkSears1922Truncated, "lnk" },
                { LengthUnit.Inch, "in" },
                { LengthUnit.Rod, "rd" }
        };

    public LengthUnit Unit
    {
      get
      {
        return this.unit;
      }
      set
      {
        this.unit = value;
      }
    }

    public bool Fraction
    {
      get
      {
        return this.fraction;
      }
      set
      {
        this.fraction = value;
      }
    }

    public System.Globalization.CultureInfo Culture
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
    /// Called by string.Format for each placeholder when this instance is the provider; compound
    /// arguments are broken into numbers that are formatted again through this same method.
    /// </summary>
    public string Format(string format, object arg, IFormatProvider formatProvider)
    {
      if (arg == null)
        throw new ArgumentNullException(nameof(arg));

      if (formatProvider == null)
        throw new ArgumentNullException(nameof(formatProvider));

      // LengthFormatInfo does not override Equals, so this is a reference check; for any other
      // provider it returns null, which makes string.Format fall back to the argument's own
      // formatting.
      if (!this.Equals(formatProvider))
        return null;

      // A blank format defaults to two fixed decimals, which FormatFeetAndInches also reads as a
      // precision of 10^2.
      if (string.IsNullOrWhiteSpace(format))
        format = "F2";

      // When the culture groups digits with a whitespace character, a clone is taken because the
      // culture's NumberFormat may be read-only, and its separator is set to Localizer.Space. The
      // clone replaces Culture for all later calls on this instance.
      if (char.IsWhiteSpace(this.Culture.NumberFormat.NumberGroupSeparator[0]))
      {
        this.Culture = (System.Globalization.CultureInfo)this.Culture.Clone();
        this.Culture.NumberFormat.NumberGroupSeparator = Localizer.Space;
      }

      // Used only by the geocentric and topocentric cases.
      var sb = new System.Text.StringBuilder();
      switch (arg)
      {
        case double _:
          // Plain doubles are treated as metres and converted to Unit in FormatLength.
          return this.FormatLength((double)arg, format);

        case Length length:
          // Re-enters this method through string.Format with the metre value, so it ends in the
          // double case with the same format.
          return string.Format(this, @"{0:" + format + @"}", (double)length);

        // Formats X, Y and Z separately through the double path, each with the unit suffix, after
        // a leading "[ " and separated by " | ".
        case GeocentricPoint gp:
          sb.Append("[ ");
          sb.Append(string.Format(this, @"{0:" + format + @"}", gp.X));
          sb.Append(" | ");
          sb.Append(string.Format(this, @"{0:" + format + @"}", gp.Y));
          sb.Append(" | ");
          sb.Append(string.Format(this, @"{0:" + format + @"}", gp.Z));
          return sb.ToString();

        // Skips axes whose value is NaN and writes the rest as abbreviation=value pairs separated
        // by single spaces; each value goes back through this formatter.
        case TopocentricPoint tp:
          foreach (var topocentricAxis in tp.Axes)
          {
            var tc = tp.GetCoordinate(topocentricAxis);
            if (double.IsNaN(tc.Value))
              continue;

            if (sb.Length > 0)
              sb.Append(' ');

            sb.Append(tc.Abbreviation);
            sb.Append('=');
            sb.Append(string.Format(this, @"{0:" + format + @"}", tc.ToLength()));
          }

          return sb.ToString();

        case decimal value:
          // Decimals are not scaled to Unit and ignore Fraction; they are always printed in the
          // culture with the metre abbreviation.
          return Convert.ToDecimal(value).ToString(format, this.Culture) + Localizer.Space + UnitAbbreviations[LengthUnit.Meter];

        default:
          // Any other type ignores both the format string and the culture.
          return arg.ToString();
      }
    }

    public object GetFormat(Type formatType)
    {
      if (formatType == null)
        throw new ArgumentNullException(nameof(formatType));

      // Serves only ICustomFormatter requests; any other type, such as NumberFormatInfo, gets
      // null.
      var lengthFormatInfo = formatType == typeof(ICustomFormatter) ? this : null;
      return lengthFormatInfo != null ? lengthFormatInfo : null;
    }

    /// <summary>
    /// Rounds a value in [0, 1) to the nearest multiple of 1/denominator and reduces the result.
    /// For denominator 16 and value 0.3 the neighbours are 4/16 and 5/16, 5/16 is nearer, and GCD 1
    /// keeps it as 5/16; 0.5 gives 8/16, reduced to 1/2.
    /// </summary>
    private static (int Numerator, int Denominator) ApproximateFraction(ushort denominator, double value)
    {
      // Limits values to [0, 1), which guarantees the search below finds an upper step and has a
      // lower step at index 0 or higher.
      if (value < 0 || value >= 1)
        throw new ArgumentOutOfRangeException(nameof(value), Resources.InvalidArgumentValue);

      // Steps are 0, 1/d, ..., (d-1)/d followed by exactly 1.0, so d+1 entries; the final 1.0 lets
      // a value close to 1 round up to a whole inch.
      System.Collections.Generic.List<double> steps = new System.Collections.Generic.List<double>();
      for (int index = 0; index < denominator; ++index)
        steps.Add(index / (double)denominator);
      steps.Add(1.0);
      int lowerIndex = 0;
      int upperIndex = 0;
      // The first step greater than the value is the upper neighbour and the one before it is the
      // lower; since steps[0] is 0 and the value is at least 0, the loop never stops at index 0.
      for (int index = 0; index < steps.Count; ++index)
      {
        if (steps[index] <= value)
          continue;
        lowerIndex = index - 1;
        upperIndex = index;
        break;
      }

      double lowerDistance = Math.Abs(steps[lowerIndex] - value);
      double upperDistance = Math.Abs(steps[upperIndex] - value);
      // On a tie the upper step wins; the chosen index is the numerator over the full denominator.
      int numerator = lowerDistance >= upperDistance ? upperIndex : lowerIndex;
      // Reduces the fraction; a zero numerator gives GCD(0, d) = d and so 0/1, and rounding up to
      // the last step gives d/d, reduced to 1/1.
      int divisor = GreatestCommonDivisor(numerator, denominator);
      return (numerator / divisor, denominator / divisor);
    }

    /// <summary>
    /// Euclid's algorithm, for example (8, 16): 8 % 16 = 8 gives (16, 8), then 16 % 8 = 0 gives (8,
    /// 0), returning 8. A zero second argument returns the first unchanged.
    /// </summary>
    private static int GreatestCommonDivisor(int first, int second)
    {
      while (second > 0)
      {
        int remainder = first % second;
        first = second;
        second = remainder;
      }

      return first;
    }

    private string FormatLength(double length, string format)
    {
      length = Convert.ToDouble(length, System.Globalization.CultureInfo.InvariantCulture);
      // NaN is returned as the invariant culture's text, without conversion or a unit suffix.
      if (double.IsNaN(length))
        return length.ToString(System.Globalization.CultureInfo.InvariantCulture);

      // Scales metres into the target unit, for example 0.3048 m in Foot becomes about 1.0.
      if (this.Unit != LengthUnit.Meter)
        length *= Length.FromMeterFactors[this.Unit];

      // Decimal mode: the number in the caller's format and culture, Localizer.Space, then the
      // unit's abbreviation.
      if (!this.Fraction)
        return length.ToString(format, this.Culture) + Localizer.Space + LengthFormatInfo.UnitAbbreviations[this.Unit];

      // Fraction mode changes only foot-based units; every other unit still prints as a decimal
      // with its abbreviation.
      switch (this.Unit)
      {
        case LengthUnit.Foot:
        case LengthUnit.USSurveyFoot:
        case LengthUnit.ClarkesFoot:
        case LengthUnit.BritishFootSears1922:
        case LengthUnit.BritishFootBenoit1895A:
        case LengthUnit.BritishFootBenoit1895B:
        case LengthUnit.BritishFoot1865:
        case LengthUnit.IndianFoot:
        case LengthUnit.IndianFoot1937:
        case LengthUnit.IndianFoot1962:
        case LengthUnit.IndianFoot1975:
        case LengthUnit.GoldCoastFoot:
        case LengthUnit.BritishFoot1936:
        case LengthUnit.BritishFootSears1922Truncated:
          return this.FormatFeetAndInches(length, format);
        default:
          return length.ToString(format, this.Culture) + Localizer.Space + LengthFormatInfo.UnitAbbreviations[this.Unit];
      }
    }

    private string FormatFeetAndInches(double feet, string format)
    {
      // Math.Floor rounds toward negative infinity, so -1.5 feet becomes -2 whole feet plus 6
      // inches, and inchesValue always lies in [0, 12).
      double wholeFeet = Math.Floor(feet);
      double inchesValue = (feet - wholeFeet) * 12.0;
      byte inches = (byte)Math.Floor(inchesValue);
      double inchFraction = inchesValue - inches;
      // Precision is 10 raised to the digits after the format's first letter, so "F2" gives 100
      // and "F3" gives 1000. A one-letter format keeps 100, and a suffix that does not parse as a
      // number is caught and also keeps 100.
      double precision = 100.0;
      if (format.Length > 1)
      {
        try
        {
          precision = Math.Pow(10.0, double.Parse(format.Remove(0, 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture));
        }
        catch (FormatException)
        {
        }
      }

      // The cap keeps the denominator within ushort range: 10000 gives log2 of about 13.29,
      // rounded up to 14, so 16384.
      if (precision > 10000)
        precision = 10000.0;
      // Rounds the denominator up to a power of two at or above the precision: 100 gives log2 of
      // about 6.64, rounded up to 7, so 128ths of an inch.
      double exponent = Math.Log(precision, 2.0);
      ushort denominator = (ushort)Math.Pow(2.0, Math.Ceiling(exponent));
      int numerator;
      int fractionDenominator;
      (numerator, fractionDenominator) = LengthFormatInfo.ApproximateFraction(denominator, inchFraction);
      // Only 1/1 can reach this point after reduction; it carries one whole inch, for example
      // 11.999 inches becomes 12 inches with no fraction.
      if (numerator == fractionDenominator)
      {
        ++inches;
        numerator = 0;
        fractionDenominator = 1;
      }

      // A carry to 12 inches becomes the next whole foot with 0 inches.
      if (inches >= 12)
      {
        ++wholeFeet;
        inches = 0;
      }

      // Feet use the format's letter with zero decimals, so "F2" prints wholeFeet with "F0" and
      // then an apostrophe.
      string feetText = wholeFeet.ToString(format[0].ToString() + "0", this.Culture) + "'";
      // Inches are always at least two digits, so 8 inches prints "08".
      string inchesText = inches.ToString("00", this.Culture);
      string result;
      // With no fraction the result is feet, Localizer.Space, inches and a double quote.
      if (numerator == 0)
      {
        result = feetText + Localizer.Space + inchesText + "\"";
      }
      else
      {
        // Worked example for 5.7 ft with "F2": 5 whole feet, 8.4 inches gives 8 and 0.4, and the
        // nearest 128th is 51/128, so the output is 5', Localizer.Space, then 08 51/128". The "00"
        // format pads only one-digit numerators and denominators.
        string fractionText = numerator.ToString("00", this.Culture) + "/" + fractionDenominator.ToString("00", this.Culture);
        result = feetText + Localizer.Space + inchesText + " " + fractionText + "\"";
      }
      return result;
    }
  }
}
