/*
 * Holds, as constants, the element and attribute names of the PCS localisation file and of the
 * ZalriVia file. It also holds the ZalriVia file ending and the text that marks an active point.
 * Each value spells its name exactly as ReadInfoFromXML and WriteToXML use it, including
 * Adjustement.
 */
namespace LocalisationImportExport
{
    public static class StringDefinitions
    {
        /// <summary>
        /// Compared with a UseH value after both sides are lower-cased, so the letter case stored
        /// here does not matter to the PCS reader.
        /// </summary>
        internal const string True = "True";
        internal const string UseH = "UseH";
        /// <summary>
        /// The PCS reader crosses the X and Y names: the ShiftX value fills ShiftY, and RotX fills
        /// RotY.
        /// </summary>
        internal const string ShiftX = "ShiftX";
        internal const string ShiftY = "ShiftY";
        internal const string ShiftZ = "ShiftZ";
        internal const string RotX = "RotX";
        internal const string RotZ = "RotZ";
        internal const string RotY = "RotY";
        internal const string Scale = "Scale";
        internal const string HelmertParameters = "HelmertParameters";
        internal const string WGS84 = "WGS84";
        internal const string Lat = "Lat";
        internal const string Local = "Local";
        internal const string Long = "Long";
        internal const string Height = "Height";
        internal const string Name = "Name";
        internal const string Main = "Main";
        /// <summary>
        /// The file ending for ZalriVia localisation files. WriteZalriViaDocument keeps whatever
        /// ending the given path already has.
        /// </summary>
        public const string FileEndingZalriViaLocalisationFiles = ".DPLocXML";
        internal const string Horizontal = "Horizontal";
        internal const string Vertical = "Vertical";
        internal const string VertOffset = "VertOffset";
        internal const string TransverseMercator = "TransverseMercator";
        internal const string Projection = "Projection";
        internal const string Type = "Type";
        /// <summary>
        /// Root element written by WriteZalriViaDocument. ReadInfoZalriViaProducedFile finds the
        /// groups by name and does not check the root.
        /// </summary>
        internal const string ZalriViaLocalisationFile = "ZalriViaLocalization";
        internal const string OriginLong = "OriginLong";
        internal const string OriginLat = "OriginLat";
        internal const string OriginNorth = "OriginNorth";
        internal const string OriginEast = "OriginEast";
        internal const string ScaleFactor = "ScaleFactor";
        internal const string North = "North";
        internal const string East = "East";
        internal const string Flattening = "Flattening";
        internal const string Radius = "Radius";
        internal const string Ellipsoid = "Ellipsoid";
        internal const string HorizontalAdjustement = "HorizontalAdjustement";
        internal const string TranslationNorth = "TranslationNorth";
        internal const string TranslationEast = "TranslationEast";
        internal const string RotationAboutOrigin = "RotationAboutOrigin";
        internal const string VerticalAdjustement = "VerticalAdjustement";
        internal const string ConstantAdjustment = "ConstantAdjustment";
        internal const string SlopeNorth = "SlopeNorth";
        internal const string SlopeEast = "SlopeEast";
        internal const string X = "X";
        internal const string Y = "Y";
        internal const string Z = "Z";
    }
}
