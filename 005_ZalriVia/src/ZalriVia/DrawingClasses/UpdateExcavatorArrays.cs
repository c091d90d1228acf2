/*
 * Stateless helpers that turn angle and distance pairs around a pivot into screen Points. Angle 0
 * points up the screen and larger angles turn clockwise: x = pivot.X + sin·d and y = pivot.Y −
 * cos·d. The usual sequence is UpdateAngles to add an offset to stored angles, then UpdateFigures
 * to place the points. Results go into arrays or points the caller supplies, which must already be
 * large enough.
 */
using System;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
    public static class UpdateExcavatorArrays
    {
        #region Methods

        public static void UpdateAngles(float[] OriginalAngles, float fAngleToAdd, ref float[] NewAngles)
        {
            for (int i = 0; i < OriginalAngles.Length; i++)
            {
                // The target must be at least as long as the source. It may be the same array,
                // because each element is read before it is written.
                NewAngles[i] = OriginalAngles[i] + fAngleToAdd;
            }
        }
        public static void UpdateAngles(float[][] OriginalAngles, float fAngleToAdd, ref float[][] NewAngles)
        {
            // Handles one inner array per outline part. NewAngles needs a matching row for every
            // source row.
            for (int i = 0; i < OriginalAngles.GetLength(0); i++)
            {
                UpdateAngles(OriginalAngles[i], fAngleToAdd, ref NewAngles[i]);
            }
        }

        public static void UpdateFigures(float[] fCurrentAngles, float[] fDistancesToRotationPoint, Point pRotationPoint, ref Point[] OutgoingPoints)
        {
            // The loop runs over the distance array, so the angle and output arrays must be at
            // least as long. For an angle of π/2, a distance of 10 and a pivot at (100,100), the
            // point lands at (110,100).
            for (int i = 0; i < fDistancesToRotationPoint.Length; i++)
            {
                double fDistTEmp = 0;
                // A NaN distance is treated as 0, so that point falls on the rotation point
                // instead of producing NaN.
                if (!float.IsNaN(fDistancesToRotationPoint[i]))
                {
                    fDistTEmp = fDistancesToRotationPoint[i];
                }
                OutgoingPoints[i].X = (int)Math.Round(Math.Sin(fCurrentAngles[i]) * fDistTEmp + pRotationPoint.X);
                OutgoingPoints[i].Y = (int)Math.Round(pRotationPoint.Y - Math.Cos(fCurrentAngles[i]) * fDistTEmp);
            }
        }

        public static void UpdateFigures(float[][] fCurrentAngles, float[][] fDistancesToRotationPoint, Point pRotationPoint, ref Point[][] OutgoingPoints)
        {
            for (int i = 0; i < fCurrentAngles.GetLength(0); i++)
            {
                UpdateFigures(fCurrentAngles[i], fDistancesToRotationPoint[i], pRotationPoint, ref OutgoingPoints[i]);
            }
        }

        public static void UpDateBoomRotationPoint(float fOriginalAngle, float fNewAngle, float fLengthToRotationPoint,
            Point pOriginalRotationPoint, ref Point pUpdatedRotationPoint)
        {
            // Uses the same rule as UpdateFigures, applied to the sum of the two angles, and moves
            // a single point.
            pUpdatedRotationPoint.X = (int)Math.Round(Math.Sin(fOriginalAngle + fNewAngle) * fLengthToRotationPoint + pOriginalRotationPoint.X);
            pUpdatedRotationPoint.Y = (int)Math.Round(pOriginalRotationPoint.Y - Math.Cos(fOriginalAngle + fNewAngle) * fLengthToRotationPoint);
        }
        public static void UpDateRotationPointsTopView(float fOriginalAngle, float fNewAngle, float fLengthToRotationPoint,
            Point pOriginalRotationPoint, ref Point pUpdatedRotationPoint)
        {
            pUpdatedRotationPoint.X = (int)Math.Round(Math.Sin(fOriginalAngle + fNewAngle) * fLengthToRotationPoint + pOriginalRotationPoint.X);
            pUpdatedRotationPoint.Y = (int)Math.Round(pOriginalRotationPoint.Y - Math.Cos(fOriginalAngle + fNewAngle) * fLengthToRotationPoint);
        }
        public static void UpDateArrowTopView(float fAngle, Point[] pOriginalPoints, ref Point[] pUpdatedRotationPoint, Point pStartPoint)
        {
            for (int i = 0; i < pOriginalPoints.Length; i++)
            {
                // Rotates each offset by fAngle and adds the start point. Each product is rounded
                // on its own before the terms are added. At an angle of 0 this gives X = start.X −
                // x and Y = start.Y + y, so the X offset is mirrored.
                pUpdatedRotationPoint[i].X = pStartPoint.X + (int)Math.Round(Math.Sin(fAngle) * pOriginalPoints[i].Y, 0) - (int)Math.Round(Math.Cos(fAngle) * pOriginalPoints[i].X, 0);
                pUpdatedRotationPoint[i].Y = pStartPoint.Y + (int)Math.Round(Math.Sin(fAngle) * pOriginalPoints[i].X, 0) + (int)Math.Round(Math.Cos(fAngle) * pOriginalPoints[i].Y, 0);
            }
        }
        #region Method: UpDateRotationPoints - MECHANIST

        public static void UpDateRotationPointAfterBoomArticBoom(float fAngle, int iExcavatorPartLengthInPixels, Point pPointRotatedAround, ref Point pUpdatedRotationPoint)
        {
            // Moves back along the angle from the pivot. With an angle of 0, a length of 50 and a
            // pivot at (200,100), the result is (150,100).
            pUpdatedRotationPoint.X = pPointRotatedAround.X - (int)Math.Round(iExcavatorPartLengthInPixels * Math.Cos(fAngle));
            pUpdatedRotationPoint.Y = pPointRotatedAround.Y -(int) Math.Round(iExcavatorPartLengthInPixels * Math.Sin(fAngle));
           
        }

        public static void UpDateRotationPointAfterArmArticArm(float fAngle, int iExcavatorPartLengthInPixels, Point pPointRotatedAround, ref Point pUpdatedRotationPoint)
        {
           
            // Here an angle of 0 points straight down the screen: X stays at the pivot and Y grows
            // by the full length.
            pUpdatedRotationPoint.X = pPointRotatedAround.X  -(int) Math.Round(iExcavatorPartLengthInPixels * Math.Sin(fAngle));
            pUpdatedRotationPoint.Y = pPointRotatedAround.Y + (int)Math.Round(iExcavatorPartLengthInPixels * Math.Cos(fAngle));
        }
        #endregion
        #endregion
    }
}
