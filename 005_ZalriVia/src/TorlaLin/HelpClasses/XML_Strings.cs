/*
 * Element and attribute names for reading and writing LandXML, kept as compile-time constants
 * grouped by region. Because they are const, each value is copied into the code that uses it when
 * that code is built, so a changed value takes effect only where that code is rebuilt. XML names
 * are case-sensitive, so the exact text of each value matters, not the member name.
 */
namespace TorlaLin.HelpClasses
{
    public static class XML_Strings
    {
        /// <summary>
        /// Imperial, foot and meter are unit texts; the member Meter holds lowercase "meter", so
        /// comparisons need the value as written.
        /// </summary>
        public const string Imperial = "Imperial";
        public const string DocFileRef = "DocFileRef";
        public const string StringCodes = "StringCodes";
        public const string foot = "foot";
        public const string StringCode = "StringCode";
        public const string CgPoints = "CgPoints";
        public const string CgPoint = "CgPoint";
        /// <summary>
        /// Gives the same text as Description further down; both members yield "desc" and stand for
        /// the same name.
        /// </summary>
        public const string desc = "desc";
        /// <summary>
        /// The member name starts uppercase while its value starts lowercase, as linearUnit.
        /// </summary>
        public const string LinearUnit = "linearUnit";
        public const string path = "path";
        public const string Meter = "meter";
        public const string Boundary = "Boundary";
        public const string Contour = "Contour";
        public const string elev = "elev";
        public const string brkType = "brkType";

        #region Application infomration

        public const string Application = "Application";//Who created this XML file                
        public const string CreatedBy = "createdBy";
        public const string Date = "date";
        public const string Time = "time";
        /// <summary>
        /// Version and Manufacturerversion share the text "version", so both resolve to one name.
        /// </summary>
        public const string Version = "version";
        public const string Units = "Units";
        public const string AngularUnit = "angularUnit";
        public const string directionUnit = "directionUnit";
        public const string ApplicationName = "Application name";
        public const string Manufactuerer = "manufacturer";
        public const string ManufactuererURL = "manufacturerURL";
        public const string Manufacturerversion = "version";

        #endregion

        #region project

        public const string Author = "Author";

        #endregion

        #region project name

        /// <summary>
        /// ProjectName holds just "Project"; name below is a separate lowercase "name".
        /// </summary>
        public const string ProjectName = "Project";
        public const string name = "name";
        public const string hidden = "hidden";

        #endregion


        #region XML File

        public const string LandXML = "LandXML";

        #endregion

        #region Description

        public const string Description = "desc";

        #endregion

        #region Points and number of points

        public const string Pnts = "Pnts";

        #endregion

        #region Node (apprences in Surface)

        public const string Faces = "Faces";

        #endregion

        #region Surface/Surfaces information
        /// <summary>
        /// Singular and plural forms are separate constants differing by one letter, as with
        /// Surface and Surfaces or Breakline and Breaklines, so the right one must be chosen.
        /// </summary>
        public const string Surfaces = "Surfaces";
        public const string Surface = "Surface";
        public const string SourceData = "SourceData";
        public const string DataPoints = "DataPoints";
        public const string Breakline = "Breakline";
        public const string Breaklines = "Breaklines";
        public const string PntList3D = "PntList3D";

        #endregion

        #region Line information

        public const string Line = "Line";
        public const string staStart = "staStart";
        /// <summary>
        /// Line_length holds "Line length" with a space, while length below holds lowercase
        /// "length".
        /// </summary>
        public const string Line_length = "Line length";
        public const string length = "length";
        #endregion

        #region Alignment information

        public const string Alignments = "Alignments";
        public const string PlanFeature = "PlanFeature";
        public const string Alignment = "Alignment";
        public const string Curve = "Curve";
        public const string rot = "rot";
        public const string radius = "radius";
        public const string chord = "chord";
        public const string Start = "Start";
        public const string Center = "Center";
        public const string End = "End";
        public const string ProfAlign = "ProfAlign";
        public const string PVI = "PVI";
        public const string CircCurve = "CircCurve";

        #endregion

        #region Coordinates

        public const string CoordGeom = "CoordGeom";
        public const string Profile = "Profile";
        public const string IrregularLine = "IrregularLine";
        public const string PntList2D = "PntList2D";

        #endregion

        #region Point features - ex: hard break

        public const string Feature = "Feature";
        public const string code = "code";
        public const string Property = "Property";
        public const string value = "value";

        #endregion
        #region Alignment (vertical og horizontal)

        /// <summary>
        /// The two spellings, centerline and centreline, are separate values, so a check against
        /// only one of them misses text in the other form.
        /// </summary>
        public const string centerline = "centerline";
        public const string centreline = "centreline";
        public const string label = "label";
        public const string id = "id";
        public const string P = "P";
        public const string crvType = "crvType";
        public const string arc = "arc";
        public const string Spiral = "Spiral";
        public const string spiType = "spiType";
        public const string radiusStart = "radiusStart";
        public const string radiusEnd = "radiusEnd";
        public const string clothoid = "clothoid";
        public const string INF = "INF";
        public const string PI = "PI";

        #endregion
    }
}
