/*
 * Gives value as a whole percentage of totalValue using double arithmetic, so 1 of 3 gives 33.
 */
using Microsoft.WindowsMobile.DirectX;
using System;

namespace IxraVo.Algebra
{
    public static class Percentage
    {
        public static int GetPercentage(long value, long totalValue)
        {
            return (int)Math.Round((100d * value / totalValue), 0);
        }
    }
}
