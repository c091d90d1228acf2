namespace ZalriVia.Data.Components
{
    /// <summary>
    /// Plain value type, so a default instance has TypeSet false, Radius 0 and Flattening 0;
    /// readers replace the whole struct before filling it, which resets any field the file does not
    /// name.
    /// </summary>
    public struct EllipsoidParameters
    {
        //definition enum

        public enum TypeOfEllipsoideEnum : int
        {
            /// <summary>
            /// Only member of the enum, and the only value assigned by the PCS reader.
            /// </summary>
            WGS84 = 1
        }
        //attribut, proprietes

        /// <summary> boolean qui stock l'information de déclaration d'un ellipsoide - 
        /// si le fichier ne contient pas les infos nécessaires à la déclaration de l'ellipsoide 
        /// default ***
        /// </summary>
        public bool TypeSet { get; set; }
        /// <summary> propriete qui stock le type d'ellipsoide
        /// default ***
        /// </summary>
        public TypeOfEllipsoideEnum TypeOfEllipsoide { get; set; }
        /// <summary> Propreite qui stock la dimension du rayon de l'ellipsoide 
        /// default [meter]
        /// </summary>
        public double Radius { get; set;}
        /// <summary> Propreite qui stock le ratio adimensionnel de l'aplatissement du rayon de l'ellipsoide
        /// default *** 
        /// </summary>
        public double Flattening { get; set; }
    } 
}
