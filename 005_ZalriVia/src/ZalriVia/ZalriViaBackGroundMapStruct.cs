/*
 * Holds one background map layer: its name and kind, the coordinates read or made for it, optional
 * profile numbers, point names, start/stop line indices, per-point colours, and the pens and brush
 * used to draw it. Each single add or remove on the coordinate and waypoint arrays replaces the
 * array with a copy one element longer or shorter. The array and list AddCoordinate overloads
 * append many points in one copy. ResetResources empties the data arrays but keeps the drawing
 * objects, while Dispose also releases the pens and brush.
 */
using System;
using System.Reflection;
using Microsoft.WindowsMobile.DirectX;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses.XML_Map_Info;
using System.Collections.Generic;

namespace ZalriVia
{
    internal class ZalriViaBackGroundMapStruct
    {
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TypeOfBackGround
        {
            LinesMadeInZalriVia,
            LinesReadFromXMLFile,
            PointsReadFromFile,
            PointsDocumented
        }

        internal System.Boolean withDXFLayerIndexStartStop;
        internal int[] indexDXFLayerStartStop = new int[0];

        internal bool withDXFLayerIndex;
        internal int indexDXFLayer;

        internal System.Boolean withDXFLayerIndexSinglePoints;
        internal int[] indexDXFLayerSinglePoints = new int[0];

        private System.Boolean containsProfileNumbers;

        internal bool bInUseForDistCalc;
        internal TypeOfBackGround typeOfBackGound;
        internal string sName;


        /// <summary>
        /// Main coordinate store, filled by the AddCoordinate overloads and trimmed from the end by
        /// RemoveCoordinate; it starts empty.
        /// </summary>
        internal IxraVo.Vector.dVector3[] dVectorArray;
        internal Vector3[] vVectorArray;
        private WayToChoosePoint[] wayToChoosePointArray;


        internal System.Drawing.Pen pen;
        internal Pen DifferentColorsPen;
        internal Pen currentPen;

        /// <summary>
        /// Per-point colour channels; each AddRGB call adds one entry to each list, so index i
        /// across the three lists forms one colour. Capacity 5000 is only a starting size, and the
        /// lists grow past it; ResetRGB clears them, while Dispose and ResetResources leave them as
        /// they are.
        /// </summary>
        internal System.Collections.Generic.List<byte> RValues = new System.Collections.Generic.List<byte>(5000);
        internal System.Collections.Generic.List<byte> GValues = new System.Collections.Generic.List<byte>(5000);
        internal System.Collections.Generic.List<byte> BValues = new System.Collections.Generic.List<byte>(5000);


        internal System.Drawing.SolidBrush brushToUse;

        internal Point[] pointArray;

        internal int[][] iStart_StopLinesArray;

        internal bool bHeightInformationPresent;

        internal Vector3 vMoved;
        internal float fDistanceMoved;

        private System.Single[] profileNumbers;

        internal System.String[] sNameOfPoints;

        /// <summary>
        /// The field starts true, but the constructor sets it to false, so WithLines reads false on
        /// a new instance.
        /// </summary>
        private bool withLines = true;

        /// <summary>
        /// Positions in dVectorArray of points added as single coordinates;
        /// AddToSingleCoordinateList fills it.
        /// </summary>
        internal List<int> indexSingleCoordinates = new List<int>();

        internal ZalriViaBackGroundMapStruct(string sNameIncoming, TypeOfBackGround typeOfBackGroundIncoming)
        {
            bInUseForDistCalc = false;
            // Height information counts as present until a caller clears this flag.
            bHeightInformationPresent = true;

            sName = sNameIncoming;

            this.typeOfBackGound = typeOfBackGroundIncoming;

            dVectorArray = new IxraVo.Vector.dVector3[0];

            pointArray = new Point[0];
            vVectorArray = new Vector3[0];

            brushToUse = new System.Drawing.SolidBrush(Color.Red);
            pen = new System.Drawing.Pen(Color.FromArgb(152, 115, 90));

            DifferentColorsPen = new Pen(Color.Black);

            wayToChoosePointArray = new WayToChoosePoint[0];

            currentPen = new Pen(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);

            iStart_StopLinesArray = new int[0][];
            sNameOfPoints = new string[0];
            withLines = false;
            fDistanceMoved = 0;
            vMoved = new Vector3(0, 0, 0);

            containsProfileNumbers = false;
            profileNumbers = new float[0];
        }

        internal bool ContainsProfileNumbers
        {
            get
            {
                return containsProfileNumbers;
            }
            set
            {
                containsProfileNumbers = value;
            }
        }

        internal bool WithLines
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

        internal float[] ProfileNumbers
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
        /// Only the coordinate is kept; a profile number has to be stored separately through
        /// AddProfileNumber.
        /// </summary>
        internal void AddCoordinate(IxraVo.Vector.dVector3_W_Profilenumber dVector3Incoming)
        {
            AddCoordinate(dVector3Incoming.dCoordinate);
        }


        internal void AddCoordinate(IxraVo.Vector.dVector3 dVector3Incoming)
        {
            // Grows by one with a full copy, so n single adds copy about n²/2 elements (1000 adds
            // copy roughly 500000); the array and list overloads suit adding many points.
            IxraVo.Vector.dVector3[] tempArray = new IxraVo.Vector.dVector3[this.dVectorArray.Length + 1];

            for (int i = 0; i < this.dVectorArray.Length; i++)
            {
                tempArray[i] = this.dVectorArray[i];
            }
            tempArray[this.dVectorArray.Length] = dVector3Incoming;

            this.dVectorArray = tempArray;
        }

        internal void RemoveCoordinate()
        {
            // Drops the last coordinate. The array must hold at least one element, because with an
            // empty array the size becomes -1 and the allocation throws.
            IxraVo.Vector.dVector3[] tempArray = new IxraVo.Vector.dVector3[this.dVectorArray.Length - 1];

            for (int i = 0; i < tempArray.Length; i++)
            {
                tempArray[i] = this.dVectorArray[i];
            }

            this.dVectorArray = tempArray;
        }

        internal int NumberOfWayToChoose
        {
            get
            {
                return wayToChoosePointArray.Length;
            }
        }

        internal WayToChoosePoint LastWayToChoosePoint
        {
            get
            {
                // Throws IndexOutOfRangeException when no way-to-choose point is stored.
                return wayToChoosePointArray[wayToChoosePointArray.Length - 1];
            }
        }

        internal void RemoveWayToChoosePoint()
        {
            // Removes the last point; as with RemoveCoordinate, the array must not be empty.
            WayToChoosePoint[] tempArray = new WayToChoosePoint[this.wayToChoosePointArray.Length - 1];

            for (int i = 0; i < tempArray.Length; i++)
            {
                tempArray[i] = this.wayToChoosePointArray[i];
            }

            this.wayToChoosePointArray = tempArray;
        }

        internal void AddWayToChoosePoint(WayToChoosePoint wayToChoosePointIncoming)
        {
            WayToChoosePoint[] tempArray = new WayToChoosePoint[this.wayToChoosePointArray.Length + 1];

            for (int i = 0; i < this.wayToChoosePointArray.Length; i++)
            {
                tempArray[i] = this.wayToChoosePointArray[i];
            }
            tempArray[this.wayToChoosePointArray.Length] = wayToChoosePointIncoming;

            this.wayToChoosePointArray = tempArray;
        }





        internal void AddProfileNumber(
            double profileNumber
            )
        {
            // The value is rounded to three decimals before conversion to float, so 12.34567
            // becomes 12.346; the array returned by ExpandArray replaces the stored one.
            profileNumbers = UsefulArrayMethods.ExpandArray(profileNumbers, Convert.ToSingle(System.Math.Round(profileNumber, 3)));
        }

        internal void AddCoordinate(IxraVo.Vector.dVector3_W_Profilenumber[] dVector3_W_Profilenumber)
        {
            // Capacity is set to the final count so the list does not regrow; each element's
            // coordinate is appended after the existing ones, and ToArray builds the new array.
            List<IxraVo.Vector.dVector3> temporaryList = new List<IxraVo.Vector.dVector3>(dVector3_W_Profilenumber.Length + this.dVectorArray.Length);

            temporaryList.AddRange(this.dVectorArray);

            for (int i = 0; i < dVector3_W_Profilenumber.Length; i++)
            {
                temporaryList.Add(dVector3_W_Profilenumber[i].dCoordinate);
            }

            this.dVectorArray = temporaryList.ToArray();

            temporaryList.Clear();
        }

        internal void AddCoordinate(List<CgPoints> cgiPoints)
        {


            // Same single-copy append as the overload above, taking the Coordinate of each
            // CgPoints entry.
            List<IxraVo.Vector.dVector3> temporaryList = new List<IxraVo.Vector.dVector3>(cgiPoints.Count + this.dVectorArray.Length);

            temporaryList.AddRange(this.dVectorArray);

            for (int i = 0; i < cgiPoints.Count; i++)
            {

                temporaryList.Add(cgiPoints[i].Coordinate);
            }

            this.dVectorArray = temporaryList.ToArray();

        }

        /// <summary>
        /// Empties the arrays like ResetResources and also disposes brushToUse and the three pens,
        /// so the instance must not be drawn with afterwards; the RGB lists and
        /// indexSingleCoordinates are left untouched.
        /// </summary>
        internal void Dispose()
        {
            dVectorArray = new IxraVo.Vector.dVector3[0];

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
        /// Clears the data arrays but keeps the pens and brush, so the instance can be refilled and
        /// drawn again.
        /// </summary>
        internal void ResetResources()
        {
            dVectorArray = new IxraVo.Vector.dVector3[0];

            pointArray = new Point[0];
            vVectorArray = new Vector3[0];

            wayToChoosePointArray = new WayToChoosePoint[0];

            iStart_StopLinesArray = new int[0][];
            sNameOfPoints = new string[0];
            profileNumbers = new float[0];
        }


        internal void AddRGB(byte R, byte G, byte B)
        {
            this.RValues.Add(R);
            this.GValues.Add(G);
            this.BValues.Add(B);
        }

        internal void ResetRGB()
        {
            RValues.Clear();
            GValues.Clear();
            BValues.Clear();
        }

        internal void AddToSingleCoordinateList(List<CgPoints> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Records the positions the points will take once appended, so it has to run
                // before AddCoordinate(cgiPoints). With 10 stored coordinates and 3 points, it
                // adds 10, 11 and 12; called afterwards, it would record 13 to 15 instead.
                indexSingleCoordinates.Add(i + dVectorArray.Length);
            }
        }
    }
}
