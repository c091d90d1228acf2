using System;

namespace ZalriVia.Geodesy;

/// <summary>
/// Represents a separator between localization presets.
/// </summary>
public readonly struct LocalizationPresetSeparator : ILocalizationPreset, IComparable<ILocalizationPreset>, IEquatable<LocalizationPresetSeparator>
{
    /// <summary>
    /// Less than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is lower than <paramref name="right"/>.</returns>
    public static bool operator <(LocalizationPresetSeparator left, LocalizationPresetSeparator right) => left.CompareTo(right) < 0;
    /// <summary>
    /// Greater or equals than operator..
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is greater or equal than <paramref name="right"/>.
    /// </returns>
    public static bool operator >=(LocalizationPresetSeparator left, LocalizationPresetSeparator right) => left.CompareTo(right) >= 0;
    /// <summary>
    /// Less or equals than operator..
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is lower or equal than <paramref name="right"/>.
    /// </returns>
    public static bool operator <=(LocalizationPresetSeparator left, LocalizationPresetSeparator right) => left.CompareTo(right) <= 0;
    /// <summary>
    /// Greater than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is greater than <paramref name="right"/>.</returns>
    public static bool operator >(LocalizationPresetSeparator left, LocalizationPresetSeparator right) => left.CompareTo(right) > 0;
    /// <summary>
    /// Equals operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is equal to <paramref name="right"/>.</returns>
    public static bool operator ==(LocalizationPresetSeparator left, LocalizationPresetSeparator right) => left.Equals(right);
    /// <summary>
    /// Different than operator.
    /// </summary>
    /// <param name="left"> The instance at the left side of the operator.</param>
    /// <param name="right"> The instance at the right side of the operator.</param>
    /// <returns> <c>True</c> if <paramref name="left"/> is not equal to <paramref name="right"/>.</returns>
    public static bool operator !=(LocalizationPresetSeparator left, LocalizationPresetSeparator right) => !left.Equals(right);

    /// <inheritdoc/>
    public override bool Equals(object obj) => obj is LocalizationPresetSeparator other && Equals(other);
    /// <summary>
    /// Determines whether the current instance is equal to the specified object.
    /// </summary>
    /// <param name="other"> The object to compare with the current instance.</param>
    /// <returns> <c>True</c> if the current instance is equal to the specified object.</returns>
    public bool Equals(LocalizationPresetSeparator other) => true;
    /// <inheritdoc/>
    public override int GetHashCode() => 0;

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
    public int CompareTo(ILocalizationPreset other) => 0;
    /// <inheritdoc/>
    public override string ToString() => string.Empty;
}
