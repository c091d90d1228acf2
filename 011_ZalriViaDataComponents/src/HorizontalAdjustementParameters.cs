namespace ZalriVia.Data.Components
{
    /// <summary>
    /// Plane adjustment read from and written to the localization file. A default instance has
    /// ScaleFactor 0, not 1, so a file missing that element yields a zero scale.
    /// </summary>
    public struct HorizontalAdjustementParameters
    {
        /// <summary> propriété qui stock la valeur de l'origine du centre de rotation du plan dans l'axe nord
        /// default [meter]
        /// </summary>
        public double OriginNorth { get; set; }
        /// <summary> propriété qui stock la valeur de l'origine du centre de rotation du plan dans l'axe est
        /// default [meter]
        /// </summary>
        public double OriginEast { get; set; }
        /// <summary> propriété qui stock la valeur de l'échelle du plan.
        /// default ***
        /// </summary>
        public double ScaleFactor { get; set; }
        /// <summary> propriété qui stock la valeur de l'angle de rotation du plan autour de l'origine
        /// default [wgs 84 degre]
        /// </summary>
        public double RotationAboutOrigin { get; set; }
        /// <summary> propriété qui stock la valeur de la translation horizontal en est
        /// default [meter]
        /// </summary>
        public double TranslationEast { get; set; }
        /// <summary> propriété qui stock la valeur de la translation horizontal en nord
        /// default [meter]
        /// </summary>
        public double TranslationNorth { get; set; }
    }
}
