namespace TorlaLin.Structs
{
    /// <summary>
    /// Type of back ground.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfBackGround
    {
        /// <summary>
        /// Lines made in zalrivia.
        /// </summary>
        LinesMadeInZalriVia = 0,
        /// <summary>
        /// Lines read from XML file.
        /// </summary>
        LinesReadFromXMLFile,
        /// <summary>
        /// Points read from file.
        /// </summary>
        PointsReadFromFile,
        /// <summary>
        /// Points documented.
        /// </summary>
        PointsDocumented
    }
}
