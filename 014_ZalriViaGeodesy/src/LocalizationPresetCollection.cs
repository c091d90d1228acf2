using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy;

/// <summary>
/// Represents a collection of localization presets.
/// </summary>
public readonly struct LocalizationPresetCollection : IEnumerable, ILocalizationPreset, IEnumerable<ILocalizationPreset>, IComparable<ILocalizationPreset>, IEquatable<LocalizationPresetCollection>, IComparable<LocalizationPresetCollection>
{
    /// <summary>
    /// Gets the name of the localization collection.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string name;
    /// <summary>
    /// Gets the country code of the collection.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string countryCode;
    /// <summary>
    /// Gets the localization preset kind.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly LocalizationKind kind;
    /// <summary>
    /// Gets the collection of localization presets.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ICollection<ILocalizationPreset> presets;
    /// <summary>
    /// Gets the default spatial reference id of the collection.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string defaultSpatialReferenceId;

    /// <summary>
    /// Initializes a new instance of <see cref="LocalizationPresetCollection"/> structure.
    /// </summary>
    /// <param name="name"> The name of the localization collection presets.</param>
    /// <param name="presets"> The collection of localization presets.</param>
    /// <param name="countryCode"> The country code of this collection presets.</param>
    /// <param name="defaultSpatialReferenceId"> The default spatial reference id of this collection.</param>
    /// <exception cref="ArgumentException"> Argument <paramref name="name"/> was <c>null</c>, empty, or white-space.
    /// </exception>
    /// <exception cref="ArgumentNullException"> Either <paramref name="presets"/>, or <paramref name="countryCode"/>,
    /// or <paramref name="defaultSpatialReferenceId"/> were <c>null</c>.</exception>
    internal LocalizationPresetCollection(string name, ICollection<ILocalizationPreset> presets, string countryCode, string defaultSpatialReferenceId)
    {
        // Name is validated before presets, so a call that has both a blank name and null presets
        // reports the name.
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException(bb.aev(), nameof(name));
        }

        if (presets == null)
        {
            throw new ArgumentNullException(nameof(presets));
        }

        this.name = name;

        // A null country code is only detected after Name has been assigned. Because the
        // constructor throws, no partially built value escapes.
        this.countryCode = countryCode ?? throw new ArgumentNullException(nameof(countryCode));

        // The caller's collection is copied into a new List. Changes the caller makes to its own
        // collection afterwards do not reach this value, but items added or removed through the
        // Presets property change the shared list held by every copy of this struct.
        this.presets = new List<ILocalizationPreset>(presets);

        // This constructor always sets the kind to LocalizationKind.Presets. Other kinds can only
        // come from the constructor that takes a kind.
        this.kind = LocalizationKind.Presets;

        // The default spatial reference id may be empty; only null is rejected.
        this.defaultSpatialReferenceId = defaultSpatialReferenceId ?? throw new ArgumentNullException(nameof(defaultSpatialReferenceId));
    }

    /// <summary>
    /// Initializes a new instance of <see cref="LocalizationPresetCollection"/> structure.
    /// </summary>
    /// <param name="name"> The name of the localization collection presets.</param>
    /// <param name="presets"> The collection of localization presets.</param>
    /// <param name="kind"> The kind of this localization presets collection.</param>
    /// <exception cref="ArgumentException"> Argument <paramref name="name"/> was <c>null</c>, empty, or white-space.
    /// </exception>
    /// <exception cref="ArgumentNullException"> Argument <paramref name="presets"/> was <c>null</c>.</exception>
    internal LocalizationPresetCollection(string name, ICollection<ILocalizationPreset> presets, LocalizationKind kind)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException(bb.aev(), nameof(name));
        }

        if (presets == null)
        {
            throw new ArgumentNullException(nameof(presets));
        }

        this.name = name;

        // Collections built with an explicit kind have no country code and no default spatial
        // reference id. Both are empty strings rather than null, so Equals and GetHashCode can
        // still call methods on them without a null check.
        this.countryCode = string.Empty;

        this.presets = new List<ILocalizationPreset>(presets);

        // The kind value is stored without any range check, so a value that is not defined in
        // LocalizationKind is kept as it is.
        this.kind = kind;

        this.defaultSpatialReferenceId = string.Empty;
    }

    /// <summary>
    /// Gets the name of the localization preset collection.
    /// </summary>
    public string Name => this.name;
    /// <summary>
    /// Gets the country code of the localization preset collection.
    /// </summary>
    public string CountryCode => this.countryCode;
    /// <summary>
    /// Gets the kind of the localization preset collection.
    /// </summary>
    public LocalizationKind Kind => this.kind;
    /// <summary>
    /// Gets the collection of localization preset.
    /// </summary>
    public ICollection<ILocalizationPreset> Presets => this.presets;
    /// <summary>
    /// Gets the spatial reference id of this localization preset collection.
    /// </summary>
    public string DefaultSpatialReferenceId => this.defaultSpatialReferenceId;

    /// <summary>
    /// Less than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is lower than <paramref name="right"/>.</returns>
    public static bool operator <(LocalizationPresetCollection left, LocalizationPresetCollection right) => left.CompareTo(right) < 0;
    /// <summary>
    /// Greater than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is greater than <paramref name="right"/>.</returns>
    public static bool operator >(LocalizationPresetCollection left, LocalizationPresetCollection right) => left.CompareTo(right) > 0;
    /// <summary>
    /// Less or equals than operator..
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is lower or equal than <paramref name="right"/>.
    /// </returns>
    public static bool operator <=(LocalizationPresetCollection left, LocalizationPresetCollection right) => left.CompareTo(right) <= 0;
    /// <summary>
    /// Greater or equals than operator..
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is greater or equal than <paramref name="right"/>.
    /// </returns>
    public static bool operator >=(LocalizationPresetCollection left, LocalizationPresetCollection right) => left.CompareTo(right) >= 0;
    /// <summary>
    /// Equals operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is equal to <paramref name="right"/>.</returns>
    public static bool operator ==(LocalizationPresetCollection left, LocalizationPresetCollection right) => left.Equals(right);
    /// <summary>
    /// Different than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is not equal to <paramref name="right"/>.</returns>
    public static bool operator !=(LocalizationPresetCollection left, LocalizationPresetCollection right) => !left.Equals(right);

    /// <inheritdoc/>
    public override bool Equals(object obj) => obj is LocalizationPresetCollection other && Equals(other);
    /// <summary>
    /// Determines whether the current instance is equal to the specified object.
    /// </summary>
    /// <param name="other"> The object to compare with the current instance.</param>
    /// <returns> <c>True</c> if the current instance is equal to the specified object.</returns>
    public bool Equals(LocalizationPresetCollection other) => Name.Equals(other.Name, StringComparison.Ordinal) && CountryCode.Equals(other.CountryCode, StringComparison.Ordinal) && Presets.Equals(other.Presets) && Kind.Equals(other.Kind) && DefaultSpatialReferenceId.Equals(other.DefaultSpatialReferenceId, StringComparison.Ordinal);
    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // The hash combines the hash of the Presets reference and not of its contents, which
        // matches the reference comparison in Equals. Each constructor stores a new list, so two
        // collections built separately from the same presets differ in both hash and equality.
        int preHashCode = Name.GetHashCode() ^ CountryCode.GetHashCode() ^ Presets.GetHashCode();
        LocalizationKind kind = Kind;

        return preHashCode ^ kind.GetHashCode() ^ DefaultSpatialReferenceId.GetHashCode();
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
    public int CompareTo(LocalizationPresetCollection other) => string.Compare(Name, other.Name, StringComparison.CurrentCulture);
    /// <summary>
    /// Enumerating the collection yields its direct children only. Nested collections and
    /// separators are returned as single items and are not flattened.
    /// </summary>
    IEnumerator<ILocalizationPreset> IEnumerable<ILocalizationPreset>.GetEnumerator() => this.Presets.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => this.Presets.GetEnumerator();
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
        // This uses the same name-only, current-culture rule as LocalizationPreset.CompareTo. As a
        // result, a preset and a collection give opposite signs when compared in either order.
        if (other is LocalizationPreset preset)
        {
            return string.Compare(Name, preset.Name, StringComparison.CurrentCulture);
        }

        if (other is LocalizationPresetCollection collection)
        {
            return string.Compare(Name, collection.Name, StringComparison.CurrentCulture);
        }

        // Separators, other implementations and null all compare as 0, which means they do not
        // move a collection in a sort.
        return 0;
    }
    /// <inheritdoc/>
    public override string ToString() => Name;
}
