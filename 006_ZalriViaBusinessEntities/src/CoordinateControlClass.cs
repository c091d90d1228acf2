/*
 * Holds the X, Y and Z differences per point from one coordinate check, with the user, the machine
 * name and the time.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class CoordinateControlClass
    {

        public UserClass User { get; set; }
        public DateTime TimeTaken { get; set; }

        public string MachineName { get; set; }

        public double[] XDifference { get; set; }
        public double[] YDifference { get; set; }
        public double[] ZDifference { get; set; }

        /// <summary>
        /// Returns the planar distance sqrt(dx² + dy²) for point i; for example, 0.03 and 0.04 give
        /// 0.05. The index i must be valid in both arrays.
        /// </summary>
        public double GetHorisontalOffset(int i)
        {
            return Math.Sqrt(Math.Pow(XDifference[i], 2) + Math.Pow(YDifference[i], 2));
        }

    }
}
