namespace ZalriVia.Data.Components
{
    /// <summary>
    /// Tilted plane height correction around an origin. Every field defaults to 0 when its element
    /// is absent from the file, because the reader starts from a new instance.
    /// </summary>
    public struct VerticalAdjustementParameters
    {
        /// <summary> propriete qui stock la valeur de l'origine du plan dans l'axe nord
        /// default [meter]
        /// </summary>
        public double OriginNorth { get; set; }
        /// <summary> propriete qui stock la valeur de l'origine du plan dans l'axe est
        /// default [meter]
        /// </summary>
        public double OriginEast { get; set; }
        /// <summary> propriete qui stock la valeur d'ajustement conctant du plan
        /// default [meter]
        /// </summary>
        public double ConstantAdjustment { get; set; }
        /// <summary> propriete qui stock la valeur de la pente nord du plan
        /// default [meter / meter] 
        /// </summary>
        public double SlopeNorth { get; set; }
        /// <summary> propriete qui stock la valeur de la pente est du plan
        /// default [meter / meter]
        /// </summary>
        public double SlopeEast { get; set; }
    }
}
