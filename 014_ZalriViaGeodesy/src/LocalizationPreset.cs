using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy;

/// <summary>
/// Represents a localization preset.
/// </summary>
public readonly struct LocalizationPreset : ILocalizationPreset, IComparable<ILocalizationPreset>, IEquatable<LocalizationPreset>, IComparable<LocalizationPreset>
{
    /// <summary>
    /// The name of the localization paset. It is composed by the country name and
    /// the reference system identifier they belong to, e.g.: "Germany - EPSG:51234.30".
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string name;
    /// <summary>
    /// Gets the spatial reference id of the preset.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string spatialReferenceId;
    /// <summary>
    /// Gets the country code of the preset.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string countryCode;

    /// <summary>
    /// Initializes a new instance of <see cref="LocalizationPreset"/> structure.
    /// </summary>
    /// <param name="spatialReferenceId"> The <see cref="SpatialReferenceIdentifier"/> of the localization
    /// preset, it must be valid, and in one of the spatial reference ranges indicated by <see cref="SpatialReferenceCategory"/>.
    /// </param>
    /// <param name="countryCode"> The country code of the localization preset.</param>
    /// <exception cref="ArgumentException"> Either <paramref name="spatialReferenceId"/> was <c>null</c>, empty,
    /// or white-space.</exception>
    /// <exception cref="ArgumentNullException"> Argument <paramref name="countryCode"/> was <c>null</c>.</exception>
    public LocalizationPreset(string spatialReferenceId, string countryCode)
    {
        // Only the spatial reference id is validated here. Any non-null country code is accepted,
        // including an empty one.
        if (string.IsNullOrWhiteSpace(spatialReferenceId))
        {
            throw new ArgumentException(bb.anv(), nameof(spatialReferenceId));
        }

        // Presets created through this public constructor always have an empty Name. All of them
        // therefore compare as 0 against each other, and they sort before any named preset or
        // collection.
        this.name = string.Empty;

        this.spatialReferenceId = spatialReferenceId;

        // The null check on the country code runs after the other fields have been assigned. With
        // a null country code the constructor still throws, so no instance is produced.
        this.countryCode = countryCode ?? throw new ArgumentNullException(nameof(countryCode));
    }

    /// <summary>
    /// Initializes a new instance of <see cref="LocalizationPreset"/> structure.
    /// </summary>
    /// <param name="name"> The name of the localization preset.</param>
    /// <param name="spatialReferenceId"> The <see cref="SpatialReferenceIdentifier"/> of the localization
    /// preset, it must be valid, and in one of the spatial reference ranges indicated by <see cref="SpatialReferenceCategory"/>.
    /// </param>
    /// <param name="countryCode"> The country code of the localization preset.</param>
    /// <exception cref="ArgumentException"> Either <paramref name="name"/> or <paramref name="spatialReferenceId"/>
    /// was <c>null</c>, empty, or white-space.</exception>
    /// <exception cref="ArgumentNullException"> Argument <paramref name="countryCode"/> was <c>null</c>.</exception>
    internal LocalizationPreset(string name, string spatialReferenceId, string countryCode)
    {
        // Name, spatial reference id and country code are checked in that order. When several
        // arguments are invalid, only the first failing check is reported.
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException(bb.aev(), nameof(name));
        }

        if (string.IsNullOrWhiteSpace(spatialReferenceId))
        {
            throw new ArgumentException(bb.anv(), nameof(spatialReferenceId));
        }

        // This name is the only key used by CompareTo. Equality, however, compares all three
        // strings ordinally.
        this.name = name;

        this.spatialReferenceId = spatialReferenceId;

        this.countryCode = countryCode ?? throw new ArgumentNullException(nameof(countryCode));
    }

    /// <summary>
    /// Gets the name of the localization preset.
    /// </summary>
    public string Name => this.name;
    /// <summary>
    /// Gets the spatial reference id of the preset.
    /// </summary>
    public string SpatialReferenceId => this.spatialReferenceId;
    /// <summary>
    /// Gets the country code of the preset.
    /// </summary>
    public string CountryCode => this.countryCode;

    /// <summary>
    /// Less than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is lower than <paramref name="right"/>.</returns>
    public static bool operator <(LocalizationPreset left, LocalizationPreset right) => left.CompareTo(right) < 0;
    /// <summary>
    /// Greater than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is greater than <paramref name="right"/>.</returns>
    public static bool operator >(LocalizationPreset left, LocalizationPreset right) => left.CompareTo(right) > 0;
    /// <summary>
    /// Less or equals than operator..
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is lower or equal than <paramref name="right"/>.
    /// </returns>
    public static bool operator <=(LocalizationPreset left, LocalizationPreset right) => left.CompareTo(right) <= 0;
    /// <summary>
    /// Greater or equals than operator..
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is greater or equal than <paramref name="right"/>.
    /// </returns>
    public static bool operator >=(LocalizationPreset left, LocalizationPreset right) => left.CompareTo(right) >= 0;
    /// <summary>
    /// Equals operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is equal to <paramref name="right"/>.</returns>
    public static bool operator ==(LocalizationPreset left, LocalizationPreset right) => left.Equals(right);
    /// <summary>
    /// Different than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is not equal to <paramref name="right"/>.</returns>
    public static bool operator !=(LocalizationPreset left, LocalizationPreset right) => !left.Equals(right);

    /// <inheritdoc/>
    public override bool Equals(object obj) => obj is LocalizationPreset other && Equals(other);
    /// <summary>
    /// Determines whether the current instance is equal to the specified object.
    /// </summary>
    /// <param name="other"> The object to compare with the current instance.</param>
    /// <returns> <c>True</c> if the current instance is equal to the specified object.</returns>
    public bool Equals(LocalizationPreset other) => string.Equals(Name, other.Name, StringComparison.Ordinal) && string.Equals(SpatialReferenceId, other.SpatialReferenceId, StringComparison.Ordinal) && string.Equals(CountryCode, other.CountryCode, StringComparison.Ordinal);
    /// <inheritdoc/>
    public override int GetHashCode() => (Name?.GetHashCode() ?? 0) ^ (SpatialReferenceId?.GetHashCode() ?? 0) ^ (CountryCode?.GetHashCode() ?? 0);
    /// <summary>
    /// Compares the current instance with another instance and returns an integer that indicates whether the
    /// current object is before, after, or in the same position in the sort order as the other object.
    /// </summary>
    /// <param name="other"> An object to compare with this instance.</param>
    /// <returns> <para> A value that indicates the relative order of the objects being compared. The return value has
    /// these meanings:</para>
    /// <para>Less than zero: This object is less than the other parameter.</para>
    /// <para> Zero: This object is equal to other.</para>
    /// <para> Greater than zero: This object is greater than other.</para></returns>
    public int CompareTo(ILocalizationPreset other)
    {
        // Presets are ordered only by Name, with the current culture's rules, so two presets that
        // share a name but differ in spatial reference id or country code compare as 0 even though
        // Equals returns false. A sort that depends on this order keeps such pairs in no fixed
        // relative position, and the order can change when the thread culture changes.
        if (other is LocalizationPreset preset)
        {
            return string.Compare(Name, preset.Name, StringComparison.CurrentCulture);
        }

        // A collection is ordered against a preset by its Name as well, so presets and collections
        // interleave alphabetically within one sorted list rather than being grouped by type.
        if (other is LocalizationPresetCollection collection)
        {
            return string.Compare(Name, collection.Name, StringComparison.CurrentCulture);
        }

        // Any other implementation, including a separator and a null argument, compares as equal.
        // A sort therefore cannot move a separator relative to its neighbours in a predictable
        // way, and the ordering is not transitive once separators are mixed in.
        return 0;
    }
    /// <summary>
    /// Compares the current instance with another instance and returns an integer that indicates whether the
    /// current object is before, after, or in the same position in the sort order as the other object.
    /// </summary>
    /// <param name="other"> An object to compare with this instance.</param>
    /// <returns> <para> A value that indicates the relative order of the objects being compared. The return value has
    /// these meanings:</para>
    /// <para>Less than zero: This object is less than the other parameter.</para>
    /// <para> Zero: This object is equal to other.</para>
    /// <para> Greater than zero: This object is greater than other.</para></returns>
    public int CompareTo(LocalizationPreset other) => CompareTo((ILocalizationPreset)other);
    /// <inheritdoc/>
    public override string ToString() => Name + " - " + SpatialReferenceId;
}
