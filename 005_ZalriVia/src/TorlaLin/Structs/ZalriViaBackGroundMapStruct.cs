/*
 * Holds one background map layer: a growing array of 3D coordinates, optional profile numbers,
 * per-point colour bytes, drawing pens and a brush, a jagged array of line start/stop indices,
 * point names and DXF layer index flags. Coordinates and way-to-choose entries grow or shrink by
 * copying into a new array one element longer or shorter, while the colour bytes live in three
 * parallel lists. ResetResources empties the arrays and keeps the drawing objects, so the instance
 * can be filled again. Dispose also empties the arrays but releases the pens and brush.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using TorlaLin.Enums;
using ZalriVia.Business.Kinematics;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using static TorlaLin.HelpClasses.XML_Map_Info;

namespace TorlaLin.Structs
{
    public class ZalriViaBackGroundMapStruct
    {
        // using stacked layer
        public bool withDXFLayerIndexStartStop;
        // using stacked layer
        public bool withDXFLayerIndex;
        /// <summary>
        /// Starts as an empty array rather than null, so Length can be read before anything is
        /// assigned.
        /// </summary>
        public int[] indexDXFLayerStartStop = new int[0];
        public int indexDXFLayer;
        // using single layer
        public bool withDXFLayerIndexSinglePoints;
        public int[] indexDXFLayerSinglePoints = new int[0];

        bool containsProfileNumbers;
        /// <summary>
        /// The initializer sets true, but the constructor runs afterwards and sets false, so every
        /// new instance starts without lines.
        /// </summary>
        bool withLines = true;
        public bool bInUseForDistCalc;

        public TypeOfBackGround typeOfBackGound;
        /// <summary>
        /// A capacity of 5000 only preallocates, and the lists still grow past it. AddRGB and
        /// ResetRGB act on all three lists together, so the lists stay the same length as long as
        /// only these methods change them.
        /// </summary>
        public List<byte> RValues = new List<byte>(5000);
        public List<byte> GValues = new List<byte>(5000);
        public List<byte> BValues = new List<byte>(5000);

        public string sName;

        public dVector3[] dVectorArray;
        public Vector3[] vVectorArray;

        private WayToChoosePoint[] wayToChoosePointArray;

        public Pen pen;
        public Pen DifferentColorsPen;
        public Pen currentPen;

        public SolidBrush brushToUse;

        public Point[] pointArray;
        public int[][] iStart_StopLinesArray;

        public bool bHeightInformationPresent;

        public Vector3 vMoved;
        public float fDistanceMoved;

        private float[] profileNumbers;

        public string[] sNameOfPoints;

        /// <summary>
        /// Holds positions into dVectorArray; AddToSingleCoordinateList fills it, and neither
        /// Dispose nor ResetResources clears it.
        /// </summary>
        public List<int> indexSingleCoordinates = new List<int>();

        public bool ContainsProfileNumbers
        {
            get { return containsProfileNumbers; }
            set { containsProfileNumbers = value; }
        }

        public bool WithLines
        {
            get
            {
                return withLines;
            }
            set
            {
                withLines = value;
            }
        }

        public float[] ProfileNumbers
        {
            get
            {
                return profileNumbers;
            }
            set
            {
                profileNumbers = value;
            }
        }

        /// <summary>
        /// Arrays start empty, and the drawing objects are created here: one brush and three pens,
        /// which Dispose later releases.
        /// </summary>
        public ZalriViaBackGroundMapStruct(string sNameIncoming, TypeOfBackGround typeOfBackGroundIncoming)
        {
            bInUseForDistCalc = false;

            bHeightInformationPresent = true;

            sName = sNameIncoming;
            typeOfBackGound = typeOfBackGroundIncoming;

            dVectorArray = new dVector3[0];
            pointArray = new Point[0];
            vVectorArray = new Vector3[0];

            brushToUse = new SolidBrush(Color.Red);
            pen = new Pen(Color.FromArgb(152, 115, 90));
            DifferentColorsPen = new Pen(Color.Black);

            this.wayToChoosePointArray = new WayToChoosePoint[0];

            currentPen = new Pen(ColorDP.ExcavatorColor);

            iStart_StopLinesArray = new int[0][];

            sNameOfPoints = new string[0];

            this.withLines = false;

            fDistanceMoved = 0;
            vMoved = new Vector3(0, 0, 0);

            containsProfileNumbers = false;
            profileNumbers = new float[0];
        }

        public void AddCoordinate(dVector3_W_Profilenumber dVector3Incoming)
        {
            AddCoordinate(dVector3Incoming.dCoordinate);
        }

        /// <summary>
        /// Each call allocates an array one element longer and copies the old elements, so adding n
        /// points this way copies about n squared over two elements; the batch overloads below copy
        /// once per batch.
        /// </summary>
        public void AddCoordinate(dVector3 dVector3Incoming)
        {
            dVector3[] dVector3Array = new dVector3[dVectorArray.Length + 1];

            // first copy existing info to new array
            for (int i = 0; i < dVectorArray.Length; i++)
                dVector3Array[i] = dVectorArray[i];

            // now store new point in new array as well
            dVector3Array[dVectorArray.Length] = dVector3Incoming;

            // store parameter in old dVectorArray
            this.dVectorArray = dVector3Array;
        }

        /// <summary>
        /// Drops the last coordinate. On an empty array Length - 1 is -1, and the allocation throws
        /// OverflowException.
        /// </summary>
        public void RemoveCoordinate()
        {
            dVector3[] dVector3Array = new dVector3[dVectorArray.Length - 1];

            // first copy existing info to decreased array
            for (int i = 0; i < dVector3Array.Length; i++)
                dVector3Array[i] = dVectorArray[i];

            // store parameter in old dVectorArray
            this.dVectorArray = dVector3Array;
        }

        /// <summary>
        /// Will return number of way to choose connect of a certain point. (See enum)
        /// </summary>
        public int NumberOfWayToChoose
        {
            get { return wayToChoosePointArray.Length; }
        }

        /// <summary>
        /// Returns last way to choose connect of a certain point. (See Enum)
        /// </summary>
        public WayToChoosePoint LastWayToChoosePoint
        {
            // Throws IndexOutOfRangeException when no way-to-choose entry has been added.
            get { return wayToChoosePointArray[wayToChoosePointArray.Length - 1]; }
        }

        /// <summary>
        /// Removes last item in array of WayToChoosePoints
        /// </summary>
        public void RemoveWayToChoosePoint()
        {
            // Uses the same shrink-by-copy as RemoveCoordinate and fails the same way on an empty
            // array.
            WayToChoosePoint[] wayToChoosePoint = new WayToChoosePoint[wayToChoosePointArray.Length - 1];

            // first copy existing info to decreased array
            for (int i = 0; i < wayToChoosePoint.Length; i++)
                wayToChoosePoint[i] = wayToChoosePointArray[i];

            // store parameter in old wayToChoosePointArray
            this.wayToChoosePointArray = wayToChoosePoint;
        }

        /// <summary>
        /// Expands the WayToChoosePoint array with one item
        /// </summary>
        /// <param name="wayToChoosePointIncoming">WayToChoosePoint Input</param>
        public void AddWayToChoosePoint(WayToChoosePoint wayToChoosePointIncoming)
        {
            WayToChoosePoint[] wayToChoosePoint = new WayToChoosePoint[wayToChoosePointArray.Length + 1];

            // first copy existing info to new array
            for (int i = 0; i < wayToChoosePointArray.Length; i++)
                wayToChoosePoint[i] = wayToChoosePointArray[i];

            // now store new point in new array as well
            wayToChoosePoint[wayToChoosePointArray.Length] = wayToChoosePointIncoming;

            // store parameter in old wayToChoosePointArray
            this.wayToChoosePointArray = wayToChoosePoint;
        }

        public void AddProfileNumber(double profileNumber)
        {
            // The value is rounded to three decimals before the float conversion, so 12.34567 is
            // stored near 12.346. dVectorArray is not touched, so keeping profile numbers aligned
            // with coordinates is left to the caller.
            profileNumbers = UsefulArrayMethods.ExpandArray(profileNumbers, Convert.ToSingle(Math.Round(profileNumber, 3)));
        }

        public void AddCoordinate(dVector3_W_Profilenumber[] dVector3_W_Profilenumber)
        {
            // Presizes the list to the old plus new length, copies the existing coordinates first,
            // then appends each incoming dCoordinate; the profile numbers in the input are not
            // stored.
            List<dVector3> dVector3Array = new List<dVector3>(dVector3_W_Profilenumber.Length + this.dVectorArray.Length);

            // First copy existing array as first content
            dVector3Array.AddRange(dVectorArray);

            // Now add new content to list
            for (int i = 0; i < dVector3_W_Profilenumber.Length; i++)
                dVector3Array.Add(dVector3_W_Profilenumber[i].dCoordinate);

            // Store parameter in old dVectorArray
            this.dVectorArray = dVector3Array.ToArray();
            dVector3Array.Clear();
        }

        public void AddCoordinate(List<CgPoints> cgiPoints)
        {
            List<dVector3> dVector3Array = new List<dVector3>(cgiPoints.Count + this.dVectorArray.Length);

            // First copy existing array as first content
            dVector3Array.AddRange(dVectorArray);

            // Now add new content to list
            for (int i = 0; i < cgiPoints.Count; i++)
                dVector3Array.Add(cgiPoints[i].Coordinate);

            // Store parameter in old dVectorArray
            this.dVectorArray = dVector3Array.ToArray();
        }

        /// <summary>
        /// Releases the brush and the three pens besides emptying the arrays; the RGB lists,
        /// indexSingleCoordinates and the flags stay as they were, and the released objects stay
        /// referenced in their fields.
        /// </summary>
        public void Dispose()
        {
            dVectorArray = new dVector3[0];
            pointArray = new Point[0];
            vVectorArray = new Vector3[0];
            brushToUse.Dispose();
            pen.Dispose();
            DifferentColorsPen.Dispose();
            wayToChoosePointArray = new WayToChoosePoint[0];
            currentPen.Dispose();
            iStart_StopLinesArray = new int[0][];
            sNameOfPoints = new string[0];
            profileNumbers = new float[0];
        }

        /// <summary>
        /// Empties the same arrays as Dispose but keeps the pens, brush, RGB lists and
        /// single-coordinate indices, so the instance can be filled again.
        /// </summary>
        public void ResetResources()
        {
            dVectorArray = new dVector3[0];
            pointArray = new Point[0];
            vVectorArray = new Vector3[0];
            wayToChoosePointArray = new WayToChoosePoint[0];
            iStart_StopLinesArray = new int[0][];
            sNameOfPoints = new string[0];
            profileNumbers = new float[0];
        }

        public void AddRGB(byte R, byte G, byte B)
        {
            RValues.Add(R);
            GValues.Add(G);
            BValues.Add(B);
        }

        public void ResetRGB()
        {
            RValues.Clear();
            GValues.Clear();
            BValues.Clear();
        }

        /// <summary>
        /// Only the list's Count is used, and the indices continue from the current dVectorArray
        /// length, so call this before AddCoordinate with the same list. With 10 coordinates and 3
        /// points it adds 10, 11 and 12, the positions AddCoordinate will give them; called
        /// afterwards it would add 13 to 15.
        /// </summary>
        public void AddToSingleCoordinateList(List<CgPoints> list)
        {
            for (int i = 0; i < list.Count; i++)
                indexSingleCoordinates.Add(i + dVectorArray.Length);
        }
    }
}
