/*
 * Plain data containers for a loaded map project: clothoid and vertical alignment parameters,
 * coloured triangles, layers of string lines with their points, and surfaces built from triangles
 * and background map entries. XML_Map_Info sits at the top, holding the project metadata, layers
 * and surfaces. Its Dispose walks down through every surface to each triangle's pen and brush, so
 * the GDI+ objects are released only if that chain is called. Most collections are arrays that
 * start empty and grow by one element per Add.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using ZalriVia.Business.Kinematics;
using TorlaLin.Structs;
using TorlaLin.Enums;
using ZalriVia;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace TorlaLin.HelpClasses
{

    #region ClothoidLine
    /// <summary>
    /// A value type, so default(TempProfileAlignementArray) has both arrays null and Add would
    /// throw NullReferenceException. Build it with the constructor, which sets them to length zero.
    /// </summary>
    public struct TempProfileAlignementArray
    {
        public TempProfileAllignment[] tempProfileAllignmentArrays;
        public int[] iPVIStart;


        public TempProfileAlignementArray(double dIncoming)
        {
            iPVIStart = new int[0];
            tempProfileAllignmentArrays = new TempProfileAllignment[0];
        }

        /// <summary>
        /// Allocates a new array one longer, copies the old items and puts the new one last. For
        /// example, length 3 becomes 4 with the new item at index 3. Building n items this way
        /// copies about n²/2 elements. Because this is a struct, calling Add on a copy replaces
        /// only that copy's array.
        /// </summary>
        public void Add(TempProfileAllignment tempProfileAlignementIcnoming)
        {
            TempProfileAllignment[] tempProfileAllignmentArraysTemp = new TempProfileAllignment[tempProfileAllignmentArrays.Length+1];

            for(int i=0;i<tempProfileAllignmentArrays.Length;i++)
            {
                tempProfileAllignmentArraysTemp[i] = tempProfileAllignmentArrays[i];
            }
            tempProfileAllignmentArraysTemp[tempProfileAllignmentArrays.Length] = tempProfileAlignementIcnoming;
            tempProfileAllignmentArrays = tempProfileAllignmentArraysTemp;
        }
    }

    /// <summary>
    /// As a struct, default(ClothoidLine) leaves clothoidParams and verticalParams null. The
    /// constructor sets them to empty arrays so code can read Length without a null check.
    /// </summary>
    public struct ClothoidLine
    {
        public ClothoidParams[] clothoidParams;
        public VerticalParams[] verticalParams;
        public string sName;

        public ClothoidLine(string sNameIncoming)
        {
            this.sName = sNameIncoming;
            this.clothoidParams = new ClothoidParams[0];
            this.verticalParams = new VerticalParams[0];
        }
    }
    #endregion

    #region ZalriVia_Triangle
    /// <summary>
    /// The constructor creates only the pen. brushToDraw stays null until something assigns it.
    /// </summary>
    public class ZalriViaTriangle
    {
        public System.Drawing.SolidBrush brushToDraw;
        public int Number_First_Point;
        public int Number_Second_Point;
        public int Number_Third_Point;

        public int iSouthernMostPoint, iWesternMostPoint, iNorthernMostPoint, iEasternMostPoint;

        public System.Drawing.Pen AroundTrianglePen;

        public float fAngleFromLightDirection;
        public float fBarryCenterDistanceFromCamera;

        public Vector3 vNormal;
        public Vector3 vBarryCenter;

        public int iNumberInSurfaceFaces;

        public ZalriViaTriangle()
        {
            AroundTrianglePen = new Pen(Color.Black, 1f);
        }

        /// <summary>
        /// An ordinary method, not IDisposable, so a using block cannot call it. Owners must call
        /// it themselves, as Surfaces.Dispose does. The null checks let it run on a triangle that
        /// never received a brush.
        /// </summary>
        public void Dispose()
        {
            if (brushToDraw != null)
            {
                this.brushToDraw.Dispose();
            }

            if (AroundTrianglePen != null)
            {
                this.AroundTrianglePen.Dispose();
            }
        }
    }
    #endregion

    #region XML_Map_Info and functions
    public class XML_Map_Info
    {
        /// <summary>
        /// A mutable struct held in a List. An indexer returns a copy, so changing a point in
        /// CgPointsList needs the copy to be edited and written back.
        /// </summary>
        public struct CgPoints
        {
            private string name;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            private string description;

            public string Description
            {
                get { return description; }
                set { description = value; }
            }
            private dVector3 coordinate;

            public dVector3 Coordinate
            {
                get { return coordinate; }
                set { coordinate = value; }
            }
        }
        /// <summary>
        /// The metadata strings start empty, so their getters return "" rather than null until set.
        /// </summary>
        private string sXMLVersion = "";
        private string sTimeCreated = "";
        private string sDateCreated = "";
        private string sApplicationName = "";
        private string sManufacturer = "";
        private string sManufacturerVersion = "";
        private string sManufacturerURL = "";
        private string sAuthor = "";
        private string sProjectName = "";
        private string sProjectDescription = "";
        private MeasuringUnit lengtMeasuringUnit;
        private AngleRepresantion AngularUnit;
        private AngleRepresantion DirectionUnit;


        private List<CgPoints> cgPoints = new List<CgPoints>();

        public string[] dxfLayers = new String[0];
        public string[] sTempCenterLinesArray = new string[0];
        public StringLineLayer[] stringLineLayerArray = new StringLineLayer[0];
        /// <summary>
        /// stringLinesTemp, surfaceArray and stringLinesToCalculateFrom start null, unlike the
        /// other arrays, which start empty.
        /// </summary>
        public StringLines[] stringLinesTemp;
        public ClothoidLine[] tempClothoidLine = new ClothoidLine[0];
        public Surfaces[] surfaceArray;
        public StringLines[] stringLinesToCalculateFrom;

        /// <summary>
        /// Frees only the surfaces, which in turn free their triangles and background entries. Null
        /// surfaces and a null surfaceArray are skipped.
        /// </summary>
        public void Dispose()
        {
            if (this.surfaceArray != null)
            {
                for (int i = 0; i < surfaceArray.Length; i++)
                {
                    if (surfaceArray[i] != null)
                    {
                        surfaceArray[i].Dispose();
                    }
                }
            }
        }

        public List<CgPoints> CgPointsList
        {
            get { return cgPoints; }
            set { cgPoints = value; }
        }

        /// <summary>
        /// Replaces stringLinesToCalculateFrom with one new StringLines per line in layer iLayer.
        /// Each copies the name, original name and the two flags, plus only those
        /// vVectorWithProfileNumber points that are near vCoordinateToCheckFrom.
        /// dVectorWithProfileNumber of each copy stays the empty array set by the constructor.
        /// </summary>
        public void SetStringLinesToCalculateFrom(float fDistance, int iLayer, Vector3 vCoordinateToCheckFrom)
        {
            try
            {
                // If iLayer is out of range, the exception comes before this assignment, so the
                // field keeps its previous array. A failure later in the loop leaves the new array
                // with later entries null.
                stringLinesToCalculateFrom = new StringLines[stringLineLayerArray[iLayer].stringLinesInLayer.Length];
                for (int i = 0; i < stringLinesToCalculateFrom.Length; i++)
                {
                    stringLinesToCalculateFrom[i] = new StringLines();
                    stringLinesToCalculateFrom[i].sName = stringLineLayerArray[iLayer].stringLinesInLayer[i].sName;
                    stringLinesToCalculateFrom[i].sOriginalName = stringLineLayerArray[iLayer].stringLinesInLayer[i].sOriginalName;
                    stringLinesToCalculateFrom[i].bCenterLine = stringLineLayerArray[iLayer].stringLinesInLayer[i].bCenterLine;
                    stringLinesToCalculateFrom[i].bIrregularLine = stringLineLayerArray[iLayer].stringLinesInLayer[i].bIrregularLine;
                    // Required before Add, because the StringLines constructor initialises only
                    // dVectorWithProfileNumber. Add would fail on a null vVectorWithProfileNumber.
                    stringLinesToCalculateFrom[i].vVectorWithProfileNumber = new Vector3_W_Profilenumber[0];
                    for (int j = 0; j < stringLineLayerArray[iLayer].stringLinesInLayer[i].vVectorWithProfileNumber.Length; j++)
                    {
                        // The comparison is strict. With fDistance 10, a point whose LengthXZ
                        // result is 5 is kept, and one at exactly 10 is dropped.
                        if (fDistance > dVector3.LengthXZ(Vector3.Subtract(vCoordinateToCheckFrom, stringLineLayerArray[iLayer].stringLinesInLayer[i].vVectorWithProfileNumber[j].dCoordinate)) == true)
                        {
                            stringLinesToCalculateFrom[i].Add(stringLineLayerArray[iLayer].stringLinesInLayer[i].vVectorWithProfileNumber[j]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is swallowed here, so callers get no signal of failure. They
                // must inspect stringLinesToCalculateFrom themselves.
                ex.ToString();
            }
        }

        public string TimeCreated { get { return sTimeCreated; } set { sTimeCreated = value; } }
        public string XMLVersion { get { return sXMLVersion; } set { sXMLVersion = value; } }
        public string DateCreated { get { return sDateCreated; } set { sDateCreated = value; } }
        public string ApplicationName { get { return sApplicationName; } set { sApplicationName = value; } }
        public string ManufacturerName { get { return sManufacturer; } set { sManufacturer = value; } }
        public string ManufacturerVersion { get { return sManufacturerVersion; } set { sManufacturerVersion = value; } }
        public string ManufacturerURL { get { return sManufacturerURL; } set { sManufacturerURL = value; } }
        public string Author { get { return sAuthor; } set { sAuthor = value; } }
        public string ProjectName { get { return sProjectName; } set { sProjectName = value; } }
        public string ProjectDescription { get { return sProjectDescription; } set { sProjectDescription = value; } }
        public MeasuringUnit MeasuringUnit_Length
        {
            get { return lengtMeasuringUnit; }
            set { lengtMeasuringUnit = value; }
        }

        public AngleRepresantion MeasuringUnit_Angle
        {
            get { return AngularUnit; }
            set { AngularUnit = value; }
        }
        public AngleRepresantion MeasuringUnit_Direction
        {
            get { return DirectionUnit; }
            set { DirectionUnit = value; }
        }
    }
    #endregion

    #region StringLines and   StringLine_layer

    public class StringLines
    {
        public dVector3_W_Profilenumber[] dVectorWithProfileNumber;
        public Vector3_W_Profilenumber[] vVectorWithProfileNumber;
        public Point[] pointArray;
        public bool bCenterLine;

        /// <summary>
        /// The lists are created per instance, so each line, including one made by DuplicateLine,
        /// gets its own empty lists.
        /// </summary>
        public List<String> Codes = new List<string>();

        public List<String> CoordinateNames = new List<string>();
        public List<dVector3_W_Profilenumber> OriginalCoordinates = new List<dVector3_W_Profilenumber>();

        public byte R = 243;
        public byte G = 241;
        public byte B = 196;

        public ClothoidLine clothoidLine;

        public string sName;
        public string sOriginalName;
        public int iLayerNumber;
        public double dStart;
        public double dLength;

        public bool bIrregularLine;
        public int iNumberOfLayers;
        public bool bNoHeightInfo;

        /// <summary>
        /// Only dVectorWithProfileNumber is made empty here. vVectorWithProfileNumber and
        /// pointArray stay null, so Add(Vector3_W_Profilenumber) throws until
        /// vVectorWithProfileNumber is assigned.
        /// </summary>
        public StringLines()
        {
            this.dVectorWithProfileNumber = new dVector3_W_Profilenumber[0];
        }

        /// <summary>
        /// Same grow-by-one copy as the struct Add. The field is replaced by a new array rather
        /// than changed in place.
        /// </summary>
        public void Add(dVector3_W_Profilenumber dVector3Incoming)
        {
            dVector3_W_Profilenumber[] dVector3_W_Profilenumbers = new dVector3_W_Profilenumber[this.dVectorWithProfileNumber.Length + 1];
            for (int i = 0; i < this.dVectorWithProfileNumber.Length; i++)
            {
                dVector3_W_Profilenumbers[i] = dVectorWithProfileNumber[i];
            }
            dVector3_W_Profilenumbers[this.dVectorWithProfileNumber.Length] = dVector3Incoming;

            this.dVectorWithProfileNumber = dVector3_W_Profilenumbers;
        }

        /// <summary>
        /// Works like the overload above, but on vVectorWithProfileNumber, which must already be
        /// non-null.
        /// </summary>
        public void Add(Vector3_W_Profilenumber dVector3Incoming)
        {
            Vector3_W_Profilenumber[] dVector3_W_Profilenumbers = new Vector3_W_Profilenumber[this.vVectorWithProfileNumber.Length + 1];
            for (int i = 0; i < this.vVectorWithProfileNumber.Length; i++)
            {
                dVector3_W_Profilenumbers[i] = vVectorWithProfileNumber[i];
            }
            dVector3_W_Profilenumbers[this.vVectorWithProfileNumber.Length] = dVector3Incoming;

            this.vVectorWithProfileNumber = dVector3_W_Profilenumbers;
        }

        /// <summary>
        /// The new line refers to the same two point arrays, not copies. Writing an element through
        /// either line shows in both, while Add on one replaces only that line's array.
        /// sOriginalName, iLayerNumber, clothoidLine, pointArray, the lists and the colour are not
        /// carried over; they take their initial values, and iNumberOfLayers is set to 1.
        /// </summary>
        public StringLines DuplicateLine(string sNewName)
        {
            return new StringLines() { sName = sNewName, dVectorWithProfileNumber = this.dVectorWithProfileNumber, vVectorWithProfileNumber = this.vVectorWithProfileNumber, bCenterLine = this.bCenterLine, bIrregularLine = this.bIrregularLine, bNoHeightInfo = this.bNoHeightInfo, dLength = this.dLength, dStart = this.dStart, iNumberOfLayers = 1 };
        }
    }

    public class StringLineLayer
    {
        public String sName = "";
        public StringLines[] stringLinesInLayer;

        /// <summary>
        /// Starts the layer with an empty array so Add always passes a non-null array to
        /// ExpandArray.
        /// </summary>
        public StringLineLayer(String sNameIncoming)
        {
            this.sName = sNameIncoming;
            this.stringLinesInLayer = new StringLines[0];
        }

        public void Add(StringLines stringLineIncoming)
        {
            this.stringLinesInLayer = ZalriVia.UsefulArrayMethods.ExpandArray(this.stringLinesInLayer, stringLineIncoming);
        }
    }
    #endregion

    #region Surfaces
    /// <summary>
    /// zalriViaTriangels and backGroundMapStructArray start empty. vPointsArray,
    /// UnsortedZalriViaTriangels and both face tables start null until filled.
    /// </summary>
    public class Surfaces
    {
        public TorlaLin.Structs.ZalriViaBackGroundMapStruct[] backGroundMapStructArray = new TorlaLin.Structs.ZalriViaBackGroundMapStruct[0];
        public ZalriViaTriangle[] zalriViaTriangels = new ZalriViaTriangle[0];
        public string Name;
        public int dxfLayerIndex;


        public double dEasternMostPoint;
        public double dSouthernMostPoint;
        public double dWesternMostPoint;
        public double dNorthernMostPoint;
        public double dLowestPoint;
        public double dHighestPoint;
        public Vector3[] vPointsArray;
        public ZalriViaTriangle[] UnsortedZalriViaTriangels;
        public int[,] iSurfaceFaces;
        public int[,] iSurfaceFacesNeighbours;

        public Surfaces()
        {
        }

        /// <summary>
        /// Releases the sorted triangles, then the unsorted ones, then each background entry,
        /// skipping null arrays and null elements. Points and face tables hold no resources and are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            if (this.zalriViaTriangels != null)
            {
                for (int i = 0; i < zalriViaTriangels.Length; i++)
                {
                    if (zalriViaTriangels[i] != null)
                    {
                        zalriViaTriangels[i].Dispose();
                    }
                }
            }
            // The unsorted array is freed separately from zalriViaTriangels, so a triangle stored
            // in both gets Dispose called twice.
            if (this.UnsortedZalriViaTriangels != null)
            {
                for (int i = 0; i < UnsortedZalriViaTriangels.Length; i++)
                {
                    if (UnsortedZalriViaTriangels[i] != null)
                    {
                        UnsortedZalriViaTriangels[i].Dispose();
                    }
                }
            }
            if (this.backGroundMapStructArray != null && backGroundMapStructArray != null)
            {
                for (int i = 0; i < backGroundMapStructArray.Length; i++)
                {
                    // The null check presumes ZalriViaBackGroundMapStruct is a reference type
                    // despite its name.
                    if (backGroundMapStructArray[i] != null)
                    {
                        backGroundMapStructArray[i].Dispose();
                    }
                }
            }
        }
    }
    #endregion
}
