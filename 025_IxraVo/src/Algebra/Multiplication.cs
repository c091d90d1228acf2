/*
 * Multiplies an int by a double and rounds to the nearest int, with ties going to even, so 3 times
 * 0.5 gives 2.
 */
using Microsoft.WindowsMobile.DirectX;
using System;

namespace IxraVo.Algebra
{
    public static class Multiplication
    {
        public static int Multiply(int firstNumber, double secondNumber)
        {
            return (int)Math.Round((Convert.ToDouble(firstNumber) * secondNumber), 0);
        }
    }
}
