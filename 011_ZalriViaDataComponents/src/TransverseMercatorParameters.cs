namespace ZalriVia.Data.Components
{
    /// <summary>
    /// Projection origin and grid direction flags. When North is false, the reader negates
    /// OriginLat after the Projection element closes, so the stored latitude carries the hemisphere
    /// sign.
    /// </summary>
    public struct TransverseMercatorParameters
    {
        //attribut et champ

        /// <summary> Champ boolean qui stock la direction grid du nord
        /// default ***
        /// </summary>
        public bool North { get; set; }
        /// <summary> Champ boolean qui stock la direction grid de l'est
        /// default ***
        /// </summary>
        public bool East { get; set; }
        /// <summary> Champ réel qui stock la valeur de l'origine en latitude
        /// default [wgs84 degré]
        /// </summary>
        public double OriginLat { get; set; }
        /// <summary> Champ réel qui stock la valeur de l'origine en longitude
        /// default [wgs84 degré]
        /// </summary>
        public double OriginLong { get; set; }
        /// <summary> Champ réel qui stock la valeur de l'origine dans l'axe nord
        /// default [meter]
        /// </summary>
        public double OriginNorth { get; set; }
        /// <summary> Champ réel qui stock la valeur de l'origine dans l'axe est
        /// default [meter]
        /// </summary>
        public double OriginEast { get; set; }
        /// <summary> Champ réel qui stock la valeur de l'ordonnance de projection du system mercator
        /// default ***
        /// </summary>
        public double ScaleFactor { get; set; }    
    }
}
