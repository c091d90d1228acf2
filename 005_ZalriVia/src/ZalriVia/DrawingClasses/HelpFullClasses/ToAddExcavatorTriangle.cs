/*
 * Stores excavator triangles as flat parallel lists and turns them back into ExcavatorTriangle
 * objects. It keeps the three vertex indices, the barycenter split into X, Y and Z, and the brush
 * colour split into R, G and B ints. Every Add appends one entry to each of the nine lists, so
 * index i describes one triangle across all of them. GetArray reads the lists back and builds a
 * new triangle with a new SolidBrush for each index.
 */
using System;
using System.Collections;
using System.Drawing;
using TorlaLin.HelpClasses;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    public class ToAddExcavatorTriangle
    {
        private ArrayList AddFirstPoints;
        private ArrayList AddSecondPoints;
        private ArrayList AddThirdPoints;

        private int[] iFirstPoints;
        private int[] iSecondPoints;
        private int[] iThirdPoints;

        private ArrayList AddXCoordinateBarryCenter;
        private ArrayList AddYCoordinateBarryCenter;
        private ArrayList AddZCoordinateBarryCenter;

        /// <summary>
        /// Empty seed arrays, used only to start the ArrayLists empty.
        /// </summary>
        private  Single[] fXCoordinateBarryCenter;
        private  Single[] fYCoordinateBarryCenter;
        private  Single[] fZCoordinateBarryCenter;

        private ArrayList AddR;
        private ArrayList AddG;
        private ArrayList AddB;

        private int[] iR;
        private int[] iG;
        private int[] iB;

        public ToAddExcavatorTriangle()
        {
            iFirstPoints = new int[0];
            iSecondPoints = new int[0];
            iThirdPoints = new int[0];

            fXCoordinateBarryCenter = new Single[0];
            fYCoordinateBarryCenter = new Single[0];
            fZCoordinateBarryCenter = new Single[0];

            iR = new int[0];
            iG = new int[0];
            iB = new int[0];

            AddFirstPoints = new ArrayList(iFirstPoints);
            AddSecondPoints = new ArrayList(iSecondPoints);
            AddThirdPoints = new ArrayList(iThirdPoints);

            AddXCoordinateBarryCenter = new ArrayList(fXCoordinateBarryCenter);
            AddYCoordinateBarryCenter = new ArrayList(fYCoordinateBarryCenter);
            AddZCoordinateBarryCenter = new ArrayList(fZCoordinateBarryCenter);

            AddR = new ArrayList(iR);
            AddG = new ArrayList(iG);
            AddB = new ArrayList(iB);

        }

        public void Add(ExcavatorTriangle excavatorTriangleIncoming)
        {
            AddFirstPoints.Add(excavatorTriangleIncoming.Number_First_Point);
            AddSecondPoints.Add(excavatorTriangleIncoming.Number_Second_Point);
            AddThirdPoints.Add(excavatorTriangleIncoming.Number_Third_Point);

            AddXCoordinateBarryCenter.Add(excavatorTriangleIncoming.vBarryCenter.X);
            AddYCoordinateBarryCenter.Add(excavatorTriangleIncoming.vBarryCenter.Y);
            AddZCoordinateBarryCenter.Add(excavatorTriangleIncoming.vBarryCenter.Z);

            // The colour channels are bytes. They are converted to int so that
            // AddR.ToArray(typeof(int)) in GetArray can copy them into an int[]. Boxed bytes would
            // not match that element type.
            AddR.Add(Convert.ToInt32(excavatorTriangleIncoming.TriangleBrush.Color.R));
            AddG.Add(Convert.ToInt32(excavatorTriangleIncoming.TriangleBrush.Color.G));
            AddB.Add(Convert.ToInt32(excavatorTriangleIncoming.TriangleBrush.Color.B));

        }

        /// <summary>
        /// Returns new objects, not the ones passed to Add. Only the vertex numbers, the barycenter
        /// and an opaque solid colour are carried over.
        /// </summary>
        public ExcavatorTriangle[] GetArray()
        {
            object[] objFirstPoints = AddFirstPoints.ToArray();
            object[] objSecondPoints = AddSecondPoints.ToArray();
            object[] objThirdPoints = AddThirdPoints.ToArray();

            object[] objXCoordinateBarryCenter = AddXCoordinateBarryCenter.ToArray();
            object[] objYCoordinateBarryCenter = AddYCoordinateBarryCenter.ToArray();
            object[] objZCoordinateBarryCenter = AddZCoordinateBarryCenter.ToArray();

            // Typed copies, so the colour values come out as ints with no per-element unboxing.
            // These locals hide the empty iR, iG and iB fields.
            int[] iR = (int[])AddR.ToArray(typeof(int));
            int[] iG = (int[])AddG.ToArray(typeof(int));
            int[] iB = (int[])AddB.ToArray(typeof(int));

            ExcavatorTriangle[] outgoingTriangle = new ExcavatorTriangle[objFirstPoints.Length];

            for (int i = 0; i < outgoingTriangle.Length; i++)
            {
                ExcavatorTriangle excavatorTriangleTemp = new ExcavatorTriangle();
                excavatorTriangleTemp.vBarryCenter = new Vector3((float)objXCoordinateBarryCenter[i], (float)objYCoordinateBarryCenter[i], (float)objZCoordinateBarryCenter[i]);
                // Color.FromArgb with three arguments sets alpha to 255, so any transparency in
                // the brush passed to Add is not kept.
                excavatorTriangleTemp.TriangleBrush = new SolidBrush(Color.FromArgb(iR[i], iG[i], iB[i]));

                excavatorTriangleTemp.Number_First_Point = (int)objFirstPoints[i];
                excavatorTriangleTemp.Number_Second_Point = (int)objSecondPoints[i];
                excavatorTriangleTemp.Number_Third_Point = (int)objThirdPoints[i];

                outgoingTriangle[i] = excavatorTriangleTemp;
            }
            return outgoingTriangle;
        }
    }
}
