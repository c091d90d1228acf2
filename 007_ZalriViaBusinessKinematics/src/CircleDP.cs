using System;
using System.Collections.Generic;
using Microsoft.DirectX;

namespace ZalriVia.Business.Kinematics
{
    public static class CircleDP
    {
        /// <summary>
        /// This is a shared mutable static, so changing it affects every later circle this class
        /// builds.
        /// </summary>
        public static double circleLineDifferenceAllowed = 0.003;//Max 3 mm line difference from the circle created if you take each point and connect them, this is not used for large circles, only for the small (500mm is controlled with that) and will increase the performance a lot, especially for the bucket end target

        /// <summary>
        /// Returns points counter-clockwise from angle zero, with the first point repeated at the
        /// end so the line closes.
        /// </summary>
        public static dVector3[] GetFullCircleAsContinousLine(dVector3 centre, double radius)
        {
            List<dVector3> resultlist = new();

            // The step comes from the allowed sag. Example: r = 0.5 and sag = 0.003 give a chord
            // of about 0.109 and a step of about 0.219 rad, so roughly 29 points.
            double stepInRadians = 2 * Math.Asin(CalculateLengthOfEachSegment(radius, circleLineDifferenceAllowed) / (2 * radius));
            
            double currentAngle = 0;
            double threesixty = 2 * Math.PI; //Easing performance load
            int times = 0;
            // A NaN or zero step makes this condition false or endless, so a radius of zero yields
            // no points.
            while (threesixty > Math.Abs(stepInRadians*times))
            {
                currentAngle = 0 + stepInRadians * times; //Move one stepinradians every loop
                dVector3 dResult = new() //Result current coordinates
                {
                    X = centre.X + (radius * Math.Cos(currentAngle)),
                    Y = centre.Y + (radius * Math.Sin(currentAngle)),
                    Z = centre.Z
                };

                resultlist.Add(dResult); //Add the current result to the total list
                times++;
            }
            if (resultlist.Count > 0)
            {
                resultlist.Add(resultlist[0]); //Add the first value again to close the circle
            }

            return resultlist.ToArray();
        }

        /// <summary>
        /// Chord length c from sag s: c = sqrt(8rs - 4s²). Example: r = 1 and s = 0.003 give about
        /// 0.155.
        /// </summary>
        public static double CalculateLengthOfEachSegment(double radiusIncoming, double circleLineDifferenceAllowed)
        {
            //Code snippet to get the circle line closer for blade
            return Math.Abs(Math.Sqrt((8 * radiusIncoming * circleLineDifferenceAllowed) - (4 * Math.Pow(circleLineDifferenceAllowed, 2))));
        }

        /// <summary>
        /// Angles are in radians. The end point is always appended exactly, so the last segment may
        /// be shorter than the others.
        /// </summary>
        public static dVector3[] GetPartOfCircleAsContinousLine(dVector3 centre, double radius, double startangle, double endangle)
        {
            List<dVector3> resultlist = new();

            double angleinRadians = Math.Abs(endangle - startangle);
            double stepInRadians = 2 * Math.Asin(CalculateLengthOfEachSegment(radius, circleLineDifferenceAllowed) / (2 * radius));

            if (startangle > endangle)
            {
                // A negative step lets the arc run clockwise when startangle > endangle.
                stepInRadians = -stepInRadians;
            }

            double currentAngle = 0;
            int times = 0;
            dVector3 dResult = new();
            while (angleinRadians > Math.Abs(stepInRadians * times))
            {
                currentAngle = startangle + stepInRadians * times;
                dResult.X = centre.X + (radius * Math.Cos(currentAngle));
                dResult.Y = centre.Y + (radius * Math.Sin(currentAngle));
                dResult.Z = centre.Z;

                resultlist.Add(dResult);
                times++;
            }
            dResult.X = centre.X + (radius * Math.Cos(endangle));
            dResult.Y = centre.Y + (radius * Math.Sin(endangle));
            dResult.Z = centre.Z;

            resultlist.Add(dResult);

            return resultlist.ToArray();
        }

    }
}
