/*
 * Holds one coordinate control check for a named machine: who took it, when, and per-point
 * differences along x, y and z in three parallel arrays. GetHorisontalOffset combines the x and y
 * entries at one index into a planar distance.
 */
using System;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class CoordinateControlClass
    {
        UserClass user;
        DateTimeDP timeTaken;
        string machineName;
        
        
        double[] xDifference;
        double[] yDifference;
        double[] zDifference;

        public UserClass User
        {
            get { return user; }
            set { user = value; }
        }

        public DateTimeDP TimeTaken
        {
            get { return timeTaken; }
            set { timeTaken = value; }
        }

        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }

        public double[] XDifference
        {
            get { return xDifference; }
            set { xDifference = value; }
        }

        public double[] YDifference
        {
            get { return yDifference; }
            set { yDifference = value; }
        }

        public double[] ZDifference
        {
            get { return zDifference; }
            set { zDifference = value; }
        }

        /// <summary>
        /// Returns sqrt(x² + y²) for point i; for example, differences of 0.03 and 0.04 give 0.05.
        /// The z difference is ignored, and i must be a valid index in both the x and y arrays.
        /// </summary>
        public double GetHorisontalOffset(int i)
        {
            double offset = Math.Sqrt(Math.Pow(xDifference[i], 2) + Math.Pow(yDifference[i], 2));
            return offset;
        }
    }
}
