/*
 * Small static helpers for integer arithmetic with rounding, percentages, the largest array item
 * and a horizontal range test. Results cast to an integer type go through Math.Round first, and
 * its default mode rounds exact halves to the nearest even number.
 */
using Microsoft.DirectX;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalriVia.Business.Kinematics
{
    public static class Division
    {
        public static Int32 Divide(int dividend, double divisor)
        {
            // Example: Divide(7, 2.0) gives 3.5, which rounds to 4, while Divide(5, 2.0) gives
            // 2.5, which rounds to 2.
            return (Int32)Math.Round(Convert.ToDouble(dividend) / divisor);
        }
    }

    public static class Multiplication
    {
        public static Int32 Multiply(Int32 firstNumber, double secondNumber)
        {
            return (Int32)Math.Round(Convert.ToDouble(firstNumber) * secondNumber);
        }
    }

    public static class Percentage
    {
        public static int GetPercentage(long value, long totalValue)
        {
            // Example: 1 of 3 gives 33.33, which is returned as 33.
            return (int)Math.Round(100d * value / totalValue);
        }
    }

    public static class GetValues
    {
        public static long GetLargestItem(long[] array)
        {
            // Because max starts at zero, an empty array or one holding only negative values
            // returns 0.
            long max = 0;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] > max)
                {
                    max = array[i];
                }
            }
            return max;
        }

        public static byte GetPercentageTrue(List<bool> boolArray)
        {
            int count = 0;
            foreach (var item in boolArray)
            {
                if (item == true)
                {
                    count++;
                }
            }
            return (byte)Math.Round(100d * count / boolArray.Count);
        }

        public static byte GetPercentageTrue(List<bool> boolArray, int numberOfSyncsTodayBeforeRestart, byte previousPercentage)
        {
            double total = Convert.ToDouble(boolArray.Count + numberOfSyncsTodayBeforeRestart);
            // Blends this list's percentage with previousPercentage, each weighted by its share of
            // the combined count. Example: 4 items with 3 true give 75; with 4 earlier syncs at
            // 50, the total is 8, so the result is 75*0.5 + 50*0.5 = 62.5, which rounds to 62.
            return (byte)Math.Round((GetPercentageTrue(boolArray) * (boolArray.Count / total)) + (previousPercentage * (numberOfSyncsTodayBeforeRestart / total)));
        }
    }

    public static class Figures
    {
        public static bool InsideFigureHorisontal(int locationX, int width, int position)
        {
            // Both edges count as inside: with locationX 10 and width 5, positions 10 through 15
            // return true.
            return position >= locationX && position <= locationX + width;
        }
    }

}
