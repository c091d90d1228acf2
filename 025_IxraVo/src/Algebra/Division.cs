/*
 * Divides an int by a double and rounds to the nearest int, with ties going to even.
 */
using Microsoft.WindowsMobile.DirectX;
using System;

namespace IxraVo.Algebra
{
    public static class Division
    {
        public static int Divide(int dividend, double divisor)
        {
            return (int)Math.Round(((double)(dividend) / divisor), 0);
        }
    }
}
