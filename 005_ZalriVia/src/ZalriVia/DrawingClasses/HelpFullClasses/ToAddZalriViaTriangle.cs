/*
 * Collects triangles as three parallel ArrayLists of vertex numbers and rebuilds them as
 * ZalriViaTriangle objects. Add stores only the three point numbers, and GetArray creates a new
 * triangle for each index with just those three fields set. Any other data on the incoming
 * triangle is dropped.
 */
using System.Collections;
using TorlaLin.HelpClasses;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    public class ToAddZalriViaTriangle
    {
        private ArrayList AddFirstPoints;
        private ArrayList AddSecondPoints;
        private ArrayList AddThirdPoints;

        private int[] iFirstPoints;
        private int[] iSecondPoints;
        private int[] iThirdPoints;

        /// <summary>
        /// Counts the calls to Add. Nothing is removed, so it equals the number of triangles
        /// GetArray returns.
        /// </summary>
        public int iNumberAdded = 0;
        public ToAddZalriViaTriangle()
        {
            // Empty seed arrays, used only so the three lists start empty.
            iFirstPoints = new int[0];
            iSecondPoints = new int[0];
            iThirdPoints = new int[0];

            AddFirstPoints = new ArrayList(iFirstPoints);
            AddSecondPoints = new ArrayList(iSecondPoints);
            AddThirdPoints = new ArrayList(iThirdPoints);

        }

        public void Add(ZalriViaTriangle zalriviaTriangleIncoming)
        {
            iNumberAdded++;

            AddFirstPoints.Add(zalriviaTriangleIncoming.Number_First_Point);
            AddSecondPoints.Add(zalriviaTriangleIncoming.Number_Second_Point);
            AddThirdPoints.Add(zalriviaTriangleIncoming.Number_Third_Point);
        }

        public ZalriViaTriangle[] GetArray()
        {
            object[] obFirstPoints = AddFirstPoints.ToArray();
            object[] obSecondPoints = AddSecondPoints.ToArray();
            object[] objThirdPoints = AddThirdPoints.ToArray();

            ZalriViaTriangle[] outgoingTriangle = new ZalriViaTriangle[obFirstPoints.Length];

            for (int i = 0; i < outgoingTriangle.Length; i++)
            {
                ZalriViaTriangle zalriViaTriangleTemp = new ZalriViaTriangle();
                zalriViaTriangleTemp.Number_First_Point = (int)obFirstPoints[i];
                zalriViaTriangleTemp.Number_Second_Point = (int)obSecondPoints[i];
                zalriViaTriangleTemp.Number_Third_Point = (int)objThirdPoints[i];
                outgoingTriangle[i] = zalriViaTriangleTemp;
            }

            return outgoingTriangle;
        }
    }
}
