/*
 * Holds a project's descriptive text, units, control points and geometry: string lines grouped
 * into layers, clothoid lines and triangulated surfaces. XML_Map_Info owns the layer and surface
 * arrays, and its Dispose releases every surface, which in turn releases its triangles and
 * background map entries. SetStringLinesToCalculateFrom builds a filtered working copy of one
 * layer, keeping only the points within a horizontal radius of a given coordinate. StringLines
 * grows its point arrays one element at a time, copying the whole array on each Add.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriViaClasses;
using ZalriViaDataType;
using IxraVo.AngelCalculation;
using IxraVo.Triangle;
using IxraVo.Vector;
using ZalriViaProject.CustomException;
using HardwareProperties;
using Microsoft.WindowsMobile.DirectX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    /// <summary>
    /// Plain container with one distance-filtering method; every field other than the collections
    /// is set only through the properties below.
    /// </summary>
    internal class XML_Map_Info
    {
        #region XML_INFO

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

        /// <summary>
        /// Because CgPoints is a struct, an element read from CgPointsList is a copy, so setting
        /// Name or Coordinate on it changes nothing in the list unless the changed value is written
        /// back by index.
        /// </summary>
        internal struct CgPoints
        {
            private string name;

            /// <summary>
            /// Name of the Control Point
            /// </summary>
            internal string Name
            {
                get { return name; }
                set { name = value; }
            }

            private string description;

            /// <summary>
            /// Description of the Control Point
            /// </summary>
            internal string Description
            {
                get { return description; }
                set { description = value; }
            }

            private dVector3 coordinate;

            /// <summary>
            /// Coordinate of the Control Point
            /// </summary>
            internal dVector3 Coordinate
            {
                get { return coordinate; }
                set { coordinate = value; }
            }
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts any list, including null, and stores it
        /// without copying.
        /// </summary>
        private List<CgPoints> cgPoints = new List<CgPoints>();

        /// <summary>
        /// List of Control Points (CgPoints)
        /// </summary>
        internal List<CgPoints> CgPointsList
        {
            get { return cgPoints; }
            set { cgPoints = value; }
        }

        /// <summary>
        /// These enum fields hold their type's default value until the MeasuringUnit_ properties
        /// set them.
        /// </summary>
        private MeasuringUnit lengtMeasuringUnit;
        private AngleRepresantion AngularUnit;
        private AngleRepresantion DirectionUnit;
        #endregion

        /// <summary>
        /// These four arrays start empty so their Length can be read at once; surfaceArray and the
        /// two StringLines arrays stay null until assigned.
        /// </summary>
        internal string[] dxfLayers = new string[0];
        internal string[] sTempCenterLinesArray = new string[0];
        internal StringLineLayer[] stringLineLayerArray = new StringLineLayer[0];
        internal ClothoidLine[] tempClothoidLine = new ClothoidLine[0];
        internal Surfaces[] surfaceArray;
        internal StringLines[] stringLinesTemp;
        internal StringLines[] stringLinesToCalculateFrom;

        /// <summary>
        /// Releases only the surfaces and skips null entries; the array itself is kept, so a second
        /// call disposes the same surfaces again.
        /// </summary>
        internal void Dispose()
        {
            #region Surfaces
            if (surfaceArray != null)
            {
                for (int i = 0; i < surfaceArray.Length; i++)
                {
                    if (surfaceArray[i] != null)
                    {
                        surfaceArray[i].Dispose();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Replaces stringLinesToCalculateFrom with one new StringLines per line in layer iLayer,
        /// at the same index, copying the names and the two flags and keeping only the points
        /// closer than fDistance to vCoordinateToCheckFrom by dVector3.LengthXZ. The kept points go
        /// into vVectorWithProfileNumber; the double-precision array of each copy stays empty.
        /// </summary>
        internal void SetStringLinesToCalculateFrom(float fDistance, int iLayer, Vector3 vCoordinateToCheckFrom)
        {
            // Any exception, for example an iLayer outside stringLineLayerArray or a null point
            // array, is swallowed. The new array may then hold the lines built so far, followed by
            // nulls, or the previous result if the failure came before the allocation.
            try
            {

                stringLinesToCalculateFrom = new StringLines[this.stringLineLayerArray[iLayer].stringLinesInLayer.Length];
                for (int i = 0; i < this.stringLinesToCalculateFrom.Length; i++)
                {
                    stringLinesToCalculateFrom[i] = new StringLines();
                    stringLinesToCalculateFrom[i].sName = stringLineLayerArray[iLayer].stringLinesInLayer[i].sName;
                    stringLinesToCalculateFrom[i].sOriginalName = stringLineLayerArray[iLayer].stringLinesInLayer[i].sOriginalName;
                    stringLinesToCalculateFrom[i].bCenterLine = stringLineLayerArray[iLayer].stringLinesInLayer[i].bCenterLine;
                    stringLinesToCalculateFrom[i].bIrregularLine = stringLineLayerArray[iLayer].stringLinesInLayer[i].bIrregularLine;
                    // Must be set before the Add below, because the constructor leaves the
                    // single-precision array null.
                    stringLinesToCalculateFrom[i].vVectorWithProfileNumber = new Vector3_W_Profilenumber[0];
                    for (int x = 0; x < stringLineLayerArray[iLayer].stringLinesInLayer[i].vVectorWithProfileNumber.Length; x++)
                    {
                        // The test is strict: with fDistance 10, a point whose measured distance
                        // is exactly 10 is left out and one at 9.99 is kept.
                        if (fDistance >IxraVo.Vector.dVector3.LengthXZ(Vector3.Subtract(vCoordinateToCheckFrom,
                                                                             this.stringLineLayerArray[iLayer].stringLinesInLayer[i].vVectorWithProfileNumber[x].dCoordinate)))
                        {
                            // Each kept point reallocates the array, so a line of n kept points
                            // costs about n²/2 element copies.
                            stringLinesToCalculateFrom[i].Add(this.stringLineLayerArray[iLayer].stringLinesInLayer[i].vVectorWithProfileNumber[x]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        #region XML_INFO Get Set Methods

        /// <summary>
        /// The time for the XML export.
        /// </summary>
        internal string TimeCreated
        {
            set { sTimeCreated = value; }
            get { return sTimeCreated; }
        }

        /// <summary>
        /// Version of the XML-file.
        /// </summary>
        internal string XMLVersion
        {
            set { sXMLVersion = value; }
            get { return sXMLVersion; }
        }

        /// <summary>
        /// The date for the XML export.
        /// </summary>
        internal string DateCreated
        {
            set { sDateCreated = value; }
            get { return sDateCreated; }
        }

        /// <summary>
        /// The application type that has exported the XML-file.
        /// </summary>
        internal string ApplicationName
        {
            set { sApplicationName = value; }
            get { return sApplicationName; }
        }

        /// <summary>
        /// The manufacturer of the hardware.
        /// </summary>
        internal string ManufacturerName
        {
            set { sManufacturer = value; }
            get { return sManufacturer; }
        }

        /// <summary>
        /// The version of the hardware.
        /// </summary>
        internal string ManufacturerVersion
        {
            set { sManufacturerVersion = value; }
            get { return sManufacturerVersion; }
        }

        /// <summary>
        /// The manufacturer URL.
        /// </summary>
        internal string ManufacturerURL
        {
            set { sManufacturerURL = value; }
            get { return sManufacturerURL; }
        }

        /// <summary>
        /// The Author of the XML-file.
        /// </summary>
        internal string Author
        {
            set { sAuthor = value; }
            get { return sAuthor; }
        }

        /// <summary>
        /// The name of the Project.
        /// </summary>
        internal string ProjectName
        {
            set { sProjectName = value; }
            get { return sProjectName; }
        }

        /// <summary>
        /// The description of the project.
        /// </summary>
        internal string ProjectDescription
        {
            set { sProjectDescription = value; }
            get { return sProjectDescription; }
        }

        /// <summary>
        /// The measure unit (m, cm, mm, in, ft) that is used inside the XML-file (Length).
        /// </summary>
        internal MeasuringUnit MeasuringUnit_Length
        {
            set { this.lengtMeasuringUnit = value; }
            get { return lengtMeasuringUnit; }
        }

        /// <summary>
        /// The measure unit (RAD, GRAD, DEG, DMS) that is used inside the XML-file (Angles).
        /// </summary>
        internal AngleRepresantion MeasuringUnit_Angle
        {
            set { this.AngularUnit = value; }
            get { return AngularUnit; }
        }

        /// <summary>
        /// The measure unit (RAD, GRAD, DEG, DMS) that is used inside the XML-file (Direction).
        /// </summary>
        internal AngleRepresantion MeasuringUnit_Direction
        {
            set { this.DirectionUnit = value; }
            get { return DirectionUnit; }
        }
        #endregion

    }

    /// <summary>
    /// A single line of points with a name, flags, a clothoid and code lists. Points can be held at
    /// two precisions in separate arrays that are filled independently.
    /// </summary>
    internal class StringLines
    {
       internal byte R = 243;
        internal byte G = 241;
        internal byte B = 196;

        /// <summary>
        /// Not set by the constructor, so it is null until assigned; Add(Vector3_W_Profilenumber)
        /// throws until then.
        /// </summary>
        internal Vector3_W_Profilenumber[] vVectorWithProfileNumber;
        internal dVector3_W_Profilenumber[] dVectorWithProfileNumber;
        internal System.Drawing.Point[] pointArray;

        internal bool bCenterLine;
        internal string sName;
        internal string sOriginalName;
        internal int iLayerNumber;
        internal double dStart;
        internal double dLength;
        internal bool bIrregularLine;
        internal ClothoidLine clothoidLine = new ClothoidLine();
        internal int iNumberOfLayers;
        internal List<string> Codes = new List<string>();
        internal List<string> CoordinateNames = new List<string>();
        internal List<dVector3_W_Profilenumber> OriginalCoordinates = new List<dVector3_W_Profilenumber>();
        internal bool bNoHeightInfo;
        /// <summary>
        /// Only the double-precision array is created here, so Add(dVector3_W_Profilenumber) works
        /// on a new instance straight away.
        /// </summary>
        internal StringLines()
        {
            dVectorWithProfileNumber = new dVector3_W_Profilenumber[0];

        }


        /// <summary>
        /// Appends by building an array one element longer. With 3 points, a 4-element array is
        /// made, indexes 0 to 2 are copied and the new point goes into index 3, and the old array
        /// is dropped.
        /// </summary>
        internal void Add(dVector3_W_Profilenumber dVector3Incoming)
        {
            dVector3_W_Profilenumber[] tempDVector3 = new dVector3_W_Profilenumber[this.dVectorWithProfileNumber.Length + 1];
            for (int i = 0; i < this.dVectorWithProfileNumber.Length; i++)
            {
                tempDVector3[i] = this.dVectorWithProfileNumber[i];
            }
            tempDVector3[this.dVectorWithProfileNumber.Length] = dVector3Incoming;
            this.dVectorWithProfileNumber = tempDVector3;
        }

        /// <summary>
        /// Same append for the single-precision array; vVectorWithProfileNumber must be non-null
        /// first.
        /// </summary>
        internal void Add(Vector3_W_Profilenumber dVector3Incoming)
        {


            Vector3_W_Profilenumber[] tempDVector3 = new Vector3_W_Profilenumber[this.vVectorWithProfileNumber.Length + 1];
            for (int i = 0; i < this.vVectorWithProfileNumber.Length; i++)
            {
                tempDVector3[i] = this.vVectorWithProfileNumber[i];
            }
            tempDVector3[this.vVectorWithProfileNumber.Length] = dVector3Incoming;
            this.vVectorWithProfileNumber = tempDVector3;
        }

        /// <summary>
        /// The copy shares both point arrays with this line, so changing an element in place is
        /// seen by both. An Add on either line swaps in a new array, and after that the two no
        /// longer share it. sOriginalName, iLayerNumber, the colour, pointArray, the clothoid and
        /// the three lists are not carried over and keep their defaults, and iNumberOfLayers is
        /// always 1.
        /// </summary>
        internal StringLines DuplicateLine(string sNewName)
        {
            StringLines stringLine = new StringLines();
            stringLine.sName = sNewName;
            stringLine.dVectorWithProfileNumber = this.dVectorWithProfileNumber;
            stringLine.vVectorWithProfileNumber = this.vVectorWithProfileNumber;
            stringLine.bCenterLine = bCenterLine;
            stringLine.bIrregularLine = bIrregularLine;
            stringLine.bNoHeightInfo = bNoHeightInfo;
            stringLine.dLength = dLength;
            stringLine.dStart = dStart;
            stringLine.iNumberOfLayers = 1;

            return stringLine;
        }

    }

    /// <summary>
    /// Named group of string lines; the array starts empty so it can be counted or looped at once.
    /// </summary>
    internal class StringLineLayer
    {
        internal StringLines[] stringLinesInLayer;
        internal string sName = "";

        internal StringLineLayer(string sNameIncoming)
        {
            sName = sNameIncoming;
            stringLinesInLayer = new StringLines[0];
        }

        /// <summary>
        /// Reassigns the field with the array UsefulArrayMethods.ExpandArray returns, so a
        /// reference to the array taken before the call may not include the new line.
        /// </summary>
        internal void Add(StringLines stringLineIncoming)
        {
            this.stringLinesInLayer = UsefulArrayMethods.ExpandArray(this.stringLinesInLayer, stringLineIncoming);
        }
    }

    /// <summary>
    /// One triangulated surface with its extent and height range. These start at 0 until assigned,
    /// so a surface that has not been filled reports a zero-sized box at the origin.
    /// </summary>
    internal class Surfaces
    {
        internal string Name;
        internal int dxfLayerIndex;
        /// <summary>
        /// The triangle and background map arrays start empty; vPointsArray,
        /// UnsortedZalriViaTriangels and the two face tables stay null until assigned.
        /// </summary>
        internal ZalriViaBackGroundMapStruct[] backGroundMapStructArray = new ZalriViaBackGroundMapStruct[0];
        internal ZalriViaTriangle[] zalriViaTriangels = new ZalriViaTriangle[0];
        internal double dEasternMostPoint;
        internal double dSouthernMostPoint;
        internal double dWesternMostPoint;
        internal double dNorthernMostPoint;
        internal double dLowestPoint;
        internal double dHighestPoint;

        internal Vector3[] vPointsArray;
        internal ZalriViaTriangle[] UnsortedZalriViaTriangels;
        internal int[,] iSurfaceFaces;
        internal int[,] iSurfaceFacesNeighbours;

        /// <summary>
        /// Disposes every non-null triangle in the sorted array and then in the unsorted array, and
        /// then the background map entries. If one triangle object is in both arrays, Dispose is
        /// called on it twice. The arrays are left in place after the call.
        /// </summary>
        internal void Dispose()
        {
            if (zalriViaTriangels != null)
            {
                for (int i = 0; i < zalriViaTriangels.Length; i++)
                {
                    if (zalriViaTriangels[i] != null)
                    {
                        zalriViaTriangels[i].Dispose();
                    }
                }
            }
            if (this.UnsortedZalriViaTriangels != null)
            {
                for (int i = 0; i < this.UnsortedZalriViaTriangels.Length; i++)
                {
                    if (this.UnsortedZalriViaTriangels[i] != null)
                    {
                        this.UnsortedZalriViaTriangels[i].Dispose();
                    }
                }
            }

            if (backGroundMapStructArray != null)
            {
                if (backGroundMapStructArray != null)
                {
                    for (int i = 0; i < backGroundMapStructArray.Length; i++)
                    {
                        if (backGroundMapStructArray[i] != null)
                        {
                            backGroundMapStructArray[i].Dispose();
                        }
                    }
                }
            }
        }
    }
}
