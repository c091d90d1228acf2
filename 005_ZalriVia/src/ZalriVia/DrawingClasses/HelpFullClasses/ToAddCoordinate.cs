/*
 * Collects 3D points one by one and hands them back as a Vector3 array. Each point is rounded to
 * three decimals, and its X, Y and Z are stored in three parallel ArrayLists that share one index
 * per point. GetArray rebuilds the vectors by walking those lists in step.
 */
using System;
using System.Collections;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    public class ToAddCoordinate
    {
        /// <summary>
        /// Counts the calls to Add. Nothing removes entries, so it matches the length of each list.
        /// </summary>
        public int iNumberAdded = 0;
        private ArrayList AddXCoordinate;
        private ArrayList AddYCoordinate;
        private ArrayList AddZCoordinate;

        private  Single[] fXCoordinate;
        private  Single[] fYCoordinate;
        private  Single[] fZCoordinate;

        public ToAddCoordinate()
        {
            // These empty arrays only seed the ArrayList constructors, which copy their zero
            // elements, so each list starts empty.
            fXCoordinate = new Single[0];
            fYCoordinate = new Single[0];
            fZCoordinate = new Single[0];

            AddXCoordinate = new ArrayList(fXCoordinate);
            AddYCoordinate = new ArrayList(fYCoordinate);
            AddZCoordinate = new ArrayList(fZCoordinate);
        }
        public void Add(Vector3 vIncoming)
        {
            iNumberAdded++;
            // Rounds to three decimals before storing, so 1.23456 is kept as 1.235.
            vIncoming.X = (float)Math.Round(vIncoming.X, 3);
            vIncoming.Y = (float)Math.Round(vIncoming.Y, 3);
            vIncoming.Z = (float)Math.Round(vIncoming.Z, 3);

            AddXCoordinate.Add(vIncoming.X);
            AddYCoordinate.Add(vIncoming.Y);
            AddZCoordinate.Add(vIncoming.Z);

        }

        public Vector3[] GetArray()
        {
            // The lists hold boxed floats, so each element is unboxed with a (float) cast below.
            // The X list's length sets the output size, and the three lists always grow together.
            object[] objAddXCoordinate = AddXCoordinate.ToArray();
            object[] objAddYCoordinate = AddYCoordinate.ToArray();
            object[] objAddZCoordinate = AddZCoordinate.ToArray();

            Vector3[] vOutgoing = new Vector3[objAddXCoordinate.Length];
            for (int i = 0; i < objAddXCoordinate.Length; i++)
            {
                vOutgoing[i] = new Vector3
                {
                    X = (float)objAddXCoordinate[i],
                    Y = (float)objAddYCoordinate[i],
                    Z = (float)objAddZCoordinate[i]
                };
            }

            return vOutgoing;
        }
    }
}
