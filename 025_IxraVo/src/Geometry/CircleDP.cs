/*
 * Approximates a circle or arc in the XY plane as a polyline at the centre's Z. The shared
 * circleLineDifferenceAllowed sets the largest gap between each chord and the arc.
 * CalculateLengthOfEachSegment turns that gap into a chord length, and both point generators
 * convert the chord into a fixed angular step and walk around the centre.
 */
using Microsoft.WindowsMobile.DirectX;
using System;
using System.Collections.Generic;
using IxraVo.Vector;

namespace IxraVo.Geometry
{
    public static class CircleDP
    {
        /// <summary>
        /// Public and static, so changing it alters the point spacing of every later call in either
        /// method.
        /// </summary>
        public static double circleLineDifferenceAllowed = 0.003;
        public static IxraVo.Vector.dVector3[] GetFullCircleAsContinousLine(IxraVo.Vector.dVector3 centre, double radius)
        {
            List<IxraVo.Vector.dVector3> pointList = new List<IxraVo.Vector.dVector3>();

            int i;

            double currentAngle, angle;

            double distanceBetweenPoints = CalculateLengthOfEachSegment(radius, circleLineDifferenceAllowed);

            // Step angle between points. Example: radius 1 gives a segment of about 0.1548 and a
            // step of about 0.1550 rad, so about 41 points.
            angle = (2 * Math.Asin(distanceBetweenPoints / (2 * radius)));
            currentAngle = 0;
            i = 0;

            double endAngle = (2 * Math.PI); //0-2pi is full circle
            double startAngle = 0;
            while (endAngle > Math.Abs(angle * i))
            {
                currentAngle = startAngle + angle * i;

                dVector3 currentPoint;
                currentPoint = new dVector3(); //new vector

                currentPoint.X = (centre.X + radius * Math.Cos(currentAngle));
                currentPoint.Y = (centre.Y + radius * Math.Sin(currentAngle));
                currentPoint.Z = centre.Z;

                pointList.Add(currentPoint);
                i++;
            }

            if (pointList.Count > 0)
            {
                // Repeats the first point so the returned line closes on itself.
                pointList.Add(pointList[0]);
            }

            return pointList.ToArray();
        }

        /// <summary>
        /// Chord length for a sagitta s on radius r comes from c = 2√(2rs − s²), written here as
        /// √(8rs − 4s²); r 1 and s 0.003 give about 0.1548.
        /// </summary>
        public static double CalculateLengthOfEachSegment(double radiusIncoming, double circleLineDifferenceAllowed)
        {
            return Math.Abs(Math.Sqrt((8 * radiusIncoming * circleLineDifferenceAllowed) - (4 * Math.Pow(circleLineDifferenceAllowed, 2))));
        }

        public static IxraVo.Vector.dVector3[] GetPartOfCircleAsContinousLine(IxraVo.Vector.dVector3 centre, double radius, double startangle, double endangle)
        {
            double angle;

            int i;

            List<IxraVo.Vector.dVector3> pointList = new List<IxraVo.Vector.dVector3>();

            double currentAngle;

            double minimumarcangle;

            // Only the size of the span is used here; the direction comes from flipping the step's
            // sign below.
            minimumarcangle = Math.Abs(endangle - (startangle));

            double distanceBetweenPoints = CalculateLengthOfEachSegment(radius, circleLineDifferenceAllowed);

            angle = (2 * Math.Asin(distanceBetweenPoints / (2 * radius)));

            if (startangle > endangle)
            {
                angle = -angle;
            }

            currentAngle = 0;
            i = 0;

            // One struct is reused for every point; List.Add stores a copy, so later writes don't
            // change points already added.
            dVector3 currentPoint;
            currentPoint = new dVector3(); //new vector

            // Start 0, end 0.5 and step 0.155 emit angles 0, 0.155, 0.31 and 0.465, then the exact
            // endpoint is appended below, giving five points.
            while (minimumarcangle > Math.Abs(angle * i))
            {
                currentAngle = startangle + angle * i;

                currentPoint.X = (centre.X + radius * Math.Cos(currentAngle));
                currentPoint.Y = (centre.Y + radius * Math.Sin(currentAngle));
                currentPoint.Z = centre.Z;

                pointList.Add(currentPoint);
                i++;
            }

            currentPoint.X = (centre.X + radius * Math.Cos(endangle));
            currentPoint.Y = (centre.Y + radius * Math.Sin(endangle));
            currentPoint.Z = centre.Z;

            pointList.Add(currentPoint);

            return pointList.ToArray();
        }
    }
}
