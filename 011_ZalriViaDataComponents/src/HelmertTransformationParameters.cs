namespace ZalriVia.Data.Components
{
    /// <summary>
    /// Helmert datum shift filled from a PCS file. Shifts are in meters, rotations in arc seconds
    /// and Scale in parts per million, after the conversions done by the reader.
    /// </summary>
    public struct HelmertTransformationParameters
    {
        /// <summary> propriété qui stock la déclaration de l'existence d'un transalte 'altitudinal'
        /// transformation de hauteur.
        /// default ***
        /// </summary>
        public bool HeightOnLocalCoordinates { get; set; }
        /// <summary> propriété qui stock le réel de la valeur de la translation en hateur.
        /// default [meter]
        /// </summary>
        public double HeightOffset { get; set; }
        /// <summary> propriété qui stock la déclaration de l'existence d'un offset local en x et y.
        /// default ***
        /// </summary>
        public bool OnLocalCoordinates { get; set; }
        /// <summary> propriété qui stock la valeur de l'offset en x.
        /// default [meter]
        /// </summary>
        public double ShiftX { get; set; }
        /// <summary> propriété qui stock la valeur de l'offset en y.
        /// default [meter]
        /// </summary>
        public double ShiftY { get; set; }
        /// <summary> propriété qui stock la valeur de l'offset en z.
        /// default [meter]
        /// </summary>
        public double ShiftZ { get; set; }
        /// <summary> propriété qui stock la valeur de la rotation en x.
        /// default [arc seconds]
        /// </summary>
        public double RotX { get; set; }
        /// <summary> propriété qui stock la valeur de la rotation en y.
        /// default [arc seconds]
        /// </summary>
        public double RotY { get; set; }
        /// <summary> propriété qui stock la valeur de la rotation en z.
        /// default [arc seconds]
        /// </summary>
        public double RotZ { get; set; }
        /// <summary> propriété qui stock la valeur de la content transformation de cisaillement en ppm
        /// default [scale ppm]
        /// </summary>
        public double Scale { get; set; }
    }
}
