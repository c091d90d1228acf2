/*
 * Scans a long array for its maximum and turns a list of flags into a rounded percentage of true
 * entries. One overload blends that percentage with an earlier one.
 */
using System;
using System.Collections.Generic;

namespace IxraVo.ArrayMethods
{
    public static class GetValues
    {
        public static long GetLargestItem(long[] array)
        {
            // Starting at 0 means an empty or all-negative array yields 0.
            long LargestItem = 0;

            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > LargestItem)
                {
                    LargestItem = array[i];
                }
            }

            return LargestItem;
        }

        public static byte GetPercentageTrue(List<bool> boolArray)
        {
            int numberTrue = 0;

            for (int i = 0; i < boolArray.Count; i++)
            {
                if (boolArray[i])
                {
                    numberTrue++;
                }
            }

            return (byte)Math.Round((100d * ((double)(numberTrue)) / ((double)(boolArray.Count))));
        }

        public static byte GetPercentageTrue(List<bool> boolArray, int numberOfSyncsTodayBeforeRestart, byte previousPercentage)
        {
            double NumberOffSync = Convert.ToDouble(boolArray.Count + numberOfSyncsTodayBeforeRestart);

            // Weights this list's percentage by its count and previousPercentage by
            // numberOfSyncsTodayBeforeRestart. For example, 10 entries at 80 and 5 earlier at 50
            // give 80·10/15 + 50·5/15 = 70.
            return (byte)Math.Round(((double)(GetPercentageTrue(boolArray)) * boolArray.Count / NumberOffSync) + ((double)previousPercentage  * (double)numberOfSyncsTodayBeforeRestart / NumberOffSync), 0);
        }
    }
}
