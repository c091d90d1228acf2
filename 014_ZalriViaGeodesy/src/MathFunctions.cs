/*
 * Stateless trigonometric and hyperbolic formulas built on System.Math, each used on its own.
 */
using System;

internal static class MathFunctions
{
	internal static double ClampedAsin(double value)
	{
		// Rounding can push a sine slightly past ±1, and clamping then returns ±π/2 where
		// Math.Asin would return NaN.
		if (value > 1.0)
		{
			return Math.PI / 2;
		}
		if (value < -1.0)
		{
			return -Math.PI / 2;
		}
		return Math.Asin(value);
	}

	internal static double Asinh(double value)
	{
		return Math.Log(value + Math.Sqrt(1.0 + Math.Pow(value, 2.0)));
	}

	internal static double Atanh(double value)
	{
		return 0.5 * (Math.Log(1.0 + value) - Math.Log(1.0 - value));
	}

	internal static double Cot(double value)
	{
		return 1.0 / Math.Tan(value);
	}

	internal static double Sec(double value)
	{
		return 1.0 / Math.Cos(value);
	}
}
