namespace ZalriVia.Geodesy
{
    /// <summary>
    /// An entry of a preset list: a <see cref="LocalizationPreset"/>, a <see cref="LocalizationPresetCollection"/>
    /// or a <see cref="LocalizationPresetSeparator"/>.
    /// </summary>
    public interface ILocalizationPreset
    {
    }
}
