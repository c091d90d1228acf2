/*
 * Turns raw two-axis accelerometer readings into an angle in radians by comparing them with
 * per-sensor calibration readings taken at multiples of 45 degrees, and reads temperature, battery
 * voltage and link values from the worker objects of six sensor slots. Each slot getter returns a
 * value only when the slot is configured with a matching sensor type and its worker reports the
 * matching sensor number. Every other case, including NaN readings and caught exceptions, returns
 * 0. Intermediate results go into instance fields such as fTempAngle, fValueToCalcFrom, fIdealAmp,
 * fTemperature, fBattery and fLowerLimitBattery, which each call overwrites, so callers should
 * rely only on return values.
 */
using ZalriVia.SensorModule;
using TorlaLin.Sensor;
using OpenNETCF.IO.Ports;
using OpenNETCF.Threading;
using System;
using System.Management;
using System.Runtime.CompilerServices;

namespace TorlaLin.Forms.Sensor
{
    public partial class SerialPortSupervisor : ZalriViaForm
	{
        /// <summary>
        /// Calls the second step for the raw angle, then bends it by up to fValue_ToAddToAngle
        /// inside four 45-degree bands: (0, π/4), (π/4, π/2), (3π/4, π) and (3π/2, 7π/4).
        /// </summary>
        public float CalculateAngleRegularWay_FirstStep(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            // The raw angle is kept in the shared field fTempAngle, so a later call replaces it.
            fTempAngle = this.CalculateAngleRegularWay_SecondStep(XValueIncoming, YValueIncoming, iSensorNumber);
            // Adds a triangular offset that is fully applied at the band centre π/8 and shrinks to
            // nothing at both edges; with fValue_ToAddToAngle = 0.02, an angle of π/16 gives |(π/8
            // − π/16)/(π/8)| = 0.5, so 0.01 is added.
            if (fTempAngle > 0f && fTempAngle < 0.7853982f)
                return fTempAngle + fValue_ToAddToAngle - fValue_ToAddToAngle * Math.Abs((0.3926991f - fTempAngle) / 0.3926991f);
            // Same triangle centred on 3π/8, but the offset is subtracted, so angles just below
            // π/2 are pulled down rather than up.
            if (fTempAngle > 0.7853982f && fTempAngle < 1.5707964f)
                return fTempAngle - fValue_ToAddToAngle + fValue_ToAddToAngle * Math.Abs((1.1780972f - fTempAngle) / 0.3926991f);
            // Band centred on 7π/8, also subtracted.
            if (fTempAngle > 2.3561945f && fTempAngle < 3.1415927f)
                return fTempAngle - fValue_ToAddToAngle + fValue_ToAddToAngle * Math.Abs((2.7488937f - fTempAngle) / 0.3926991f);
            // Band centred on 13π/8, added like the first band.
            if (fTempAngle > 4.712389f && fTempAngle < 5.4977875f)
                return fTempAngle + fValue_ToAddToAngle - fValue_ToAddToAngle * Math.Abs((5.105088f - fTempAngle) / 0.3926991f);
            // Angles in (π/2, 3π/4), (π, 3π/2) and (7π/4, 2π) come back unchanged, as do exact
            // band edges. The −1 error value from the second step also matches no band and passes
            // through as −1.
            return fTempAngle;
        }

        /// <summary>
        /// Chooses one of six formula branches from where X and Y sit against the calibration
        /// tables of the given sensor. Each branch returns a base angle (0, π/2, π, 3π/2 or 2π)
        /// plus or minus asin(offset / amplitude). The amplitude comes from the reading at an axis
        /// angle and the reading at a neighbouring 45-degree point. It returns −1 only when an
        /// exception is thrown.
        /// </summary>
        private float CalculateAngleRegularWay_SecondStep(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            try
            {
                // Callers pass a one-based sensor number; all calibration arrays are indexed from
                // zero. Sensor 0 or a number above the array length throws and ends in the −1
                // path.
                --iSensorNumber;
                // True whenever X exceeds the smaller of the 45-degree and 135-degree X readings.
                // This upper region is resolved from Y against the 90-degree reading.
                if ((double)XValueIncoming > (double)this.AccX_When_45deg[iSensorNumber] || (double)XValueIncoming > (double)this.AccX_When_135deg[iSensorNumber])
                {
                    // Y above the 90-degree reading uses the 45-degree point to size the
                    // amplitude; otherwise the 135-degree point is used.
                    if ((double)YValueIncoming > (double)this.AccY_When_90deg[iSensorNumber])
                    {
                        this.fValueToCalcFrom = YValueIncoming - this.AccY_When_90deg[iSensorNumber];
                        // At 45 degrees from an axis a sine reading sits at sin(π/4) ≈ 0.7071 of
                        // full scale, so dividing the calibration difference by it recovers the
                        // full amplitude. Example: AccY_When_90deg = 0 and AccY_When_45deg =
                        // 0.7071 give an amplitude of about 1.0.
                        this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_45deg[iSensorNumber] - (double)this.AccY_When_90deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                        // Continuing the example, Y = 0.5 gives asin(0.5) = π/6, so the result is
                        // π/2 − π/6 = π/3. If the ratio leaves −1..1, Math.Asin returns NaN rather
                        // than throwing, and that NaN is returned as is.
                        return (float)(1.57079632679489 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                    }
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_90deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_135deg[iSensorNumber] - (double)this.AccY_When_90deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(1.57079632679489 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // Mirror of the upper region: X below either the 225-degree or 315-degree X
                // reading is resolved from Y against the 270-degree reading.
                if ((double)XValueIncoming < (double)this.AccX_When_225deg[iSensorNumber] || (double)XValueIncoming < (double)this.AccX_When_315deg[iSensorNumber])
                {
                    if ((double)YValueIncoming < (double)this.AccY_When_270deg[iSensorNumber])
                    {
                        this.fValueToCalcFrom = YValueIncoming - this.AccY_When_270deg[iSensorNumber];
                        this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_225deg[iSensorNumber] - (double)this.AccY_When_270deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                        // The base of 3π/2 plus asin of a negative offset moves the angle below
                        // 270 degrees, toward 225.
                        return (float)(4.71238898038469 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                    }
                    // Y at or above the 270-degree reading falls on the 315-degree side, and that
                    // point sizes the amplitude.
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_270deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_315deg[iSensorNumber] - (double)this.AccY_When_270deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(4.71238898038469 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // Compares Y with literal 0, not with a calibration value. Together with the next
                // test, every Y > 0 ends in one of these two branches, because X is either ≥ or ≤
                // the 0-degree reading. The last two branches are therefore reached only when Y ≤
                // 0.
                if ((double)XValueIncoming >= (double)this.AccX_When_0deg[iSensorNumber] && (double)YValueIncoming > 0.0)
                {
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_0deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_45deg[iSensorNumber] - (double)this.AccX_When_0deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    // Near 0 degrees: a positive X offset gives a small positive angle.
                    return (float)Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp);
                }
                if ((double)XValueIncoming <= (double)this.AccX_When_0deg[iSensorNumber] && (double)YValueIncoming > 0.0)
                {
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_0deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_315deg[iSensorNumber] - (double)this.AccX_When_0deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    // A negative X offset gives asin < 0, and adding 2π keeps the result just
                    // under 2π instead of negative.
                    return (float)(6.28318530717959 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // From here Y ≤ 0, and X is measured against the 180-degree reading.
                if ((double)XValueIncoming > (double)this.AccX_When_180deg[iSensorNumber])
                {
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_180deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_135deg[iSensorNumber] - (double)this.AccX_When_180deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    // π − asin maps a positive offset toward 135 degrees.
                    return (float)(3.14159265358979 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                this.fValueToCalcFrom = XValueIncoming - this.AccX_When_180deg[iSensorNumber];
                this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_225deg[iSensorNumber] - (double)this.AccX_When_180deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                // A negative offset makes π − asin exceed π, toward 225 degrees.
                return (float)(3.14159265358979 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Logging runs only when one of these two debug flags is set. The printed sensor
                // number is the already decremented zero-based index, and iDEBUG_Counter is shared
                // with the other two calculation methods.
                if (this.bDEBUG_CARW || this.bDEBUG_ExOnly)
                {
                    ++this.iDEBUG_Counter;
                    if (this.iDEBUG_Counter == 1 || this.iDEBUG_Counter > 2000)
                    {
                        this.iDEBUG_Counter = 0;
                        Console.WriteLine("\nCalculateAngleRegularWay(): Exception. iSensorNumber = " + iSensorNumber.ToString());
                        Console.WriteLine(ex.ToString());
                    }
                }
                // −1 is outside 0..2π, so callers can tell it apart from any angle produced above,
                // apart from NaN.
                return -1f;
            }
        }

        /// <summary>
        /// Uses the same region tests as the second step, but every branch derives the angle from Y
        /// only: π/2 − asin against the 90-degree reading, or 3π/2 + asin against the 270-degree
        /// reading. X only chooses the branch and the calibration point. On exception it also
        /// returns −1.
        /// </summary>
        public float CalculateAngleRegularWay_YCalculation(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            try
            {
                --iSensorNumber;
                if ((double)XValueIncoming > (double)this.AccX_When_45deg[iSensorNumber] || (double)XValueIncoming > (double)this.AccX_When_135deg[iSensorNumber])
                {
                    if ((double)YValueIncoming > (double)this.AccY_When_90deg[iSensorNumber])
                    {
                        // Each branch unconditionally writes its number, 1 to 8, to the console,
                        // whatever the debug flags are.
                        Console.WriteLine("1");
                        this.fValueToCalcFrom = YValueIncoming - this.AccY_When_90deg[iSensorNumber];
                        this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_45deg[iSensorNumber] - (double)this.AccY_When_90deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                        return (float)(1.57079632679489 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                    }
                    Console.WriteLine("2");
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_90deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_135deg[iSensorNumber] - (double)this.AccY_When_90deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(1.57079632679489 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                if ((double)XValueIncoming < (double)this.AccX_When_225deg[iSensorNumber] || (double)XValueIncoming < (double)this.AccX_When_315deg[iSensorNumber])
                {
                    if ((double)YValueIncoming < (double)this.AccY_When_270deg[iSensorNumber])
                    {
                        Console.WriteLine("3");
                        this.fValueToCalcFrom = YValueIncoming - this.AccY_When_270deg[iSensorNumber];
                        this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_225deg[iSensorNumber] - (double)this.AccY_When_270deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                        return (float)(4.71238898038469 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                    }
                    Console.WriteLine("4");
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_270deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_315deg[iSensorNumber] - (double)this.AccY_When_270deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(4.71238898038469 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // Unlike the second step, this Y > 0 branch with X at or right of the 0-degree
                // reading reuses the 90-degree formula sized by the 45-degree point.
                if ((double)XValueIncoming >= (double)this.AccX_When_0deg[iSensorNumber] && (double)YValueIncoming > 0.0)
                {
                    Console.WriteLine("5");
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_90deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_45deg[iSensorNumber] - (double)this.AccY_When_90deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(1.57079632679489 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // Y > 0 with X at or left of the 0-degree reading is resolved against 270 degrees,
                // sized by the 315-degree point.
                if ((double)XValueIncoming <= (double)this.AccX_When_0deg[iSensorNumber] && (double)YValueIncoming > 0.0)
                {
                    Console.WriteLine("6");
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_270deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_315deg[iSensorNumber] - (double)this.AccY_When_270deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(4.71238898038469 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // Y ≤ 0 with X right of the 180-degree reading uses the 90-degree formula sized by
                // the 135-degree point.
                if ((double)XValueIncoming > (double)this.AccX_When_180deg[iSensorNumber])
                {
                    Console.WriteLine("7");
                    this.fValueToCalcFrom = YValueIncoming - this.AccY_When_90deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_135deg[iSensorNumber] - (double)this.AccY_When_90deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(1.57079632679489 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // Remaining case: 270-degree formula sized by the 225-degree point.
                Console.WriteLine("8");
                this.fValueToCalcFrom = YValueIncoming - this.AccY_When_270deg[iSensorNumber];
                this.fIdealAmp = (float)Math.Abs(((double)this.AccY_When_225deg[iSensorNumber] - (double)this.AccY_When_270deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                return (float)(4.71238898038469 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
            }
            catch (Exception ex)
            {
                ex.ToString();
                if (this.bDEBUG_CARW || this.bDEBUG_ExOnly)
                {
                    ++this.iDEBUG_Counter;
                    if (this.iDEBUG_Counter == 1 || this.iDEBUG_Counter > 2000)
                    {
                        this.iDEBUG_Counter = 0;
                        Console.WriteLine("\nCalculateAngleRegularWay(): Exception. iSensorNumber = " + iSensorNumber.ToString());
                        Console.WriteLine(ex.ToString());
                    }
                }
                return -1f;
            }
        }

        /// <summary>
        /// Counterpart of the Y calculation: every branch derives the angle from X only, relative
        /// to the 0-degree or 180-degree reading. The region tests are the same as in the second
        /// step, and an exception also returns −1.
        /// </summary>
        public float CalculateAngleRegularWay_XCalculation(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            try
            {
                --iSensorNumber;
                // In the upper region, Y above the 90-degree reading selects the 0/45 side;
                // otherwise the 180/135 side is used.
                if ((double)XValueIncoming > (double)this.AccX_When_45deg[iSensorNumber] || (double)XValueIncoming > (double)this.AccX_When_135deg[iSensorNumber])
                {
                    if ((double)YValueIncoming > (double)this.AccY_When_90deg[iSensorNumber])
                    {
                        // Only the first four branches write their number to the console; the last
                        // four are silent.
                        Console.WriteLine("1");
                        this.fValueToCalcFrom = XValueIncoming - this.AccX_When_0deg[iSensorNumber];
                        this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_45deg[iSensorNumber] - (double)this.AccX_When_0deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                        // Gives an angle near 0 from the X offset, even though this region is near
                        // 90 degrees in the second step.
                        return (float)Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp);
                    }
                    Console.WriteLine("2");
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_180deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_135deg[iSensorNumber] - (double)this.AccX_When_180deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    // π − asin against the 180-degree reading, sized by the 135-degree point.
                    return (float)(3.14159265358979 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                if ((double)XValueIncoming < (double)this.AccX_When_225deg[iSensorNumber] || (double)XValueIncoming < (double)this.AccX_When_315deg[iSensorNumber])
                {
                    if ((double)YValueIncoming < (double)this.AccY_When_270deg[iSensorNumber])
                    {
                        Console.WriteLine("3");
                        // Lower region with Y below the 270-degree reading is resolved against 180
                        // degrees, sized by the 225-degree point.
                        this.fValueToCalcFrom = XValueIncoming - this.AccX_When_180deg[iSensorNumber];
                        this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_225deg[iSensorNumber] - (double)this.AccX_When_180deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                        return (float)(3.14159265358979 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                    }
                    Console.WriteLine("4");
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_0deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_315deg[iSensorNumber] - (double)this.AccX_When_0deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    // Adding 2π keeps a negative asin result just under 2π.
                    return (float)(6.28318530717959 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                // These four remaining branches match the last four of the second step term for
                // term.
                if ((double)XValueIncoming >= (double)this.AccX_When_0deg[iSensorNumber] && (double)YValueIncoming > 0.0)
                {
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_0deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_45deg[iSensorNumber] - (double)this.AccX_When_0deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp);
                }
                if ((double)XValueIncoming <= (double)this.AccX_When_0deg[iSensorNumber] && (double)YValueIncoming > 0.0)
                {
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_0deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_315deg[iSensorNumber] - (double)this.AccX_When_0deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(6.28318530717959 + Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                if ((double)XValueIncoming > (double)this.AccX_When_180deg[iSensorNumber])
                {
                    this.fValueToCalcFrom = XValueIncoming - this.AccX_When_180deg[iSensorNumber];
                    this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_135deg[iSensorNumber] - (double)this.AccX_When_180deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                    return (float)(3.14159265358979 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
                }
                this.fValueToCalcFrom = XValueIncoming - this.AccX_When_180deg[iSensorNumber];
                this.fIdealAmp = (float)Math.Abs(((double)this.AccX_When_225deg[iSensorNumber] - (double)this.AccX_When_180deg[iSensorNumber]) / Math.Sin(0.785398163397448));
                return (float)(3.14159265358979 - Math.Asin((double)this.fValueToCalcFrom / (double)this.fIdealAmp));
            }
            catch (Exception ex)
            {
                ex.ToString();
                if (this.bDEBUG_CARW || this.bDEBUG_ExOnly)
                {
                    ++this.iDEBUG_Counter;
                    if (this.iDEBUG_Counter == 1 || this.iDEBUG_Counter > 2000)
                    {
                        this.iDEBUG_Counter = 0;
                        Console.WriteLine("\nCalculateAngleRegularWay(): Exception. iSensorNumber = " + iSensorNumber.ToString());
                        Console.WriteLine(ex.ToString());
                    }
                }
                return -1f;
            }
        }
        //Temperature
        public float GetBoomSensorTemperature()
		{
			// Returns the slot-one temperature only when that slot is set as a boom sensor and its
			// worker reports sensor number 1. Otherwise, and for NaN, it returns 0, which callers
			// cannot tell apart from a true reading of 0.
			try
			{
				if (this.SensorOneIs.Equals(enumTypeOfSensor.BoomSensor))
				{
					// Checking the reported number as well as the configured type means a worker
					// holding data for another sensor is not read.
					if (this.workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
					{
						// The value goes through the shared field fTemperature, which every
						// temperature getter here overwrites.
						this.fTemperature = this.workerThreadReadProgress_SensorOne.GetSetTemperature;
						if (float.IsNaN(this.fTemperature))
						{
							return 0f;
						}
						return this.fTemperature;
					}
					else
					{
						return 0f;
					}
				}
				else
				{
					return 0f;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are not rethrown; they are passed to
				// WorkerThreadReadProgressException, if any handler is attached, with
				// EventArgs.Empty as the first argument, and 0 is returned.
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				return 0f;
			}
		}

		public float GetArmSensorTemperature()
		{
			// Same pattern for slot four, which accepts either an arm or an arm laser sensor type
			// and requires sensor number 4.
			try
			{
				if (this.SensorFourIs.Equals(enumTypeOfSensor.ArmSensor) || this.SensorFourIs.Equals(enumTypeOfSensor.ArmLaserSensor))
				{
					if (this.workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
					{
						this.fTemperature = this.workerThreadReadProgress_SensorFour.GetSetTemperature;
						if (float.IsNaN(this.fTemperature))
						{
							return 0f;
						}
						return this.fTemperature;
					}
					else
					{
						return 0f;
					}
				}
				else
				{
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				return 0f;
			}
		}

		public float GetBucketSensorTemperature()
		{
			try
			{
				// iDEBUG_CounterTemperature advances only while bDEBUG_TemperatureReading is set
				// and is shared with the tilt bucket getter. Each message needs the counter above
				// 10 and then resets it, so with the flag set and the counter starting at 0, the
				// eleventh call prints.
				if (this.bDEBUG_TemperatureReading)
				{
					this.iDEBUG_CounterTemperature++;
				}
				// Slot five must be a bucket sensor reporting sensor number 5.
				if (this.SensorFiveIs.Equals(enumTypeOfSensor.BucketSensor))
				{
					if (this.workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
					{
						this.fTemperature = this.workerThreadReadProgress_SensorFive.GetSetTemperature;
						if (float.IsNaN(this.fTemperature))
						{
							// With only bDEBUG_ExOnly set, this method does not advance the
							// counter, so these messages appear only if it is already above 10.
							if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
							{
								Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception. NaN.");
								this.iDEBUG_CounterTemperature = 0;
							}
							return 0f;
						}
						// The success message needs bDEBUG_TemperatureReading itself;
						// bDEBUG_ExOnly alone never prints it.
						if (this.bDEBUG_TemperatureReading && this.iDEBUG_CounterTemperature > 10)
						{
							Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  returning fTemperature = " + this.fTemperature.ToString());
							this.iDEBUG_CounterTemperature = 0;
						}
						return this.fTemperature;
					}
					else
					{
						// Type matches but the worker reports a different sensor number.
						if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
						{
							Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception. Mismatch.");
							this.iDEBUG_CounterTemperature = 0;
						}
						return 0f;
					}
				}
				else
				{
					if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
					{
						Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception. No such sensor.");
						this.iDEBUG_CounterTemperature = 0;
					}
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				// The handler is raised before the throttled message, and 0 is returned either
				// way.
				if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
				{
					Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception.");
					this.iDEBUG_CounterTemperature = 0;
				}
				return 0f;
			}
		}

		public float GetTiltBucketSensorTemperature()
		{
			// Same as the bucket getter for slot six and sensor number 6. It advances and resets
			// the same debug counter, so calling both getters makes each print less often.
			try
			{
				if (this.bDEBUG_TemperatureReading)
				{
					this.iDEBUG_CounterTemperature++;
				}
				if (this.SensorSixIs.Equals(enumTypeOfSensor.TiltBucketSensor))
				{
					if (this.workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
					{
						this.fTemperature = this.workerThreadReadProgress_SensorSix.GetSetTemperature;
						if (float.IsNaN(this.fTemperature))
						{
							if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
							{
								Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception. NaN.");
								this.iDEBUG_CounterTemperature = 0;
							}
							return 0f;
						}
						if (this.bDEBUG_TemperatureReading && this.iDEBUG_CounterTemperature > 10)
						{
						Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  returning fTemperature = " + this.fTemperature.ToString());
							this.iDEBUG_CounterTemperature = 0;
						}
						return this.fTemperature;
					}
					else
					{
						if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
						{
							Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception. Mismatch.");
							this.iDEBUG_CounterTemperature = 0;
						}
						return 0f;
					}
				}
				else
				{
					if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
					{
					Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception. No such sensor.");
						this.iDEBUG_CounterTemperature = 0;
					}
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				if ((this.bDEBUG_TemperatureReading || this.bDEBUG_ExOnly) && this.iDEBUG_CounterTemperature > 10)
				{
				Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception.");
					this.iDEBUG_CounterTemperature = 0;
				}
				return 0f;
			}
		}

		public float GetPitchRollCompassSensorTemperature()
		{
			// Slot two accepts either a pitch/roll/compass or a pitch/roll sensor type and
			// requires sensor number 2, with the same 0 fallbacks and exception forwarding.
			try
			{
				if (this.SensorTwoIs.Equals(enumTypeOfSensor.PitchRollCompassSensor) || this.SensorTwoIs.Equals(enumTypeOfSensor.PitchRollSensor))
				{
					if (this.workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
					{
						this.fTemperature = this.workerThreadReadProgress_SensorTwo.GetSetTemperature;
						if (float.IsNaN(this.fTemperature))
						{
							return 0f;
						}
						return this.fTemperature;
					}
					else
					{
						return 0f;
					}
				}
				else
				{
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				return 0f;
			}
		}

		public float GetArticBoomSensorTemperature()
		{
			// Slot three must be an articulated boom sensor reporting sensor number 3.
			try
			{
				if (this.SensorThreeIs.Equals(enumTypeOfSensor.ArticBoomSensor))
				{
					if (this.workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
					{
						this.fTemperature = this.workerThreadReadProgress_SensorThree.GetSetTemperature;
						if (float.IsNaN(this.fTemperature))
						{
							return 0f;
						}
						return this.fTemperature;
					}
					else
					{
						return 0f;
					}
				}
				else
				{
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				return 0f;
			}
		}


		//Voltage
		public float GetBoomSensorBatteryVoltage(out short LQIValueIncoming)
		{
			// Returns the slot-one battery reading and, through the out parameter, LQI_Value of
			// the worker's GetSetLQI. The out value must be assigned on every path, including the
			// catch, so each fallback assigns LQI_Value(0) alongside the 0 return.
			try
			{
				if (this.SensorOneIs.Equals(enumTypeOfSensor.BoomSensor))
				{
					if (this.workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
					{
						// Stored in the shared fBattery field before the NaN test.
						this.fBattery = this.workerThreadReadProgress_SensorOne.GetSetBattery;
						if (float.IsNaN(this.fBattery))
						{
							// A NaN battery discards the worker's link value as well; LQI_Value(0)
							// is reported instead.
							LQIValueIncoming = this.LQI_Value(0);
							return 0f;
						}
						// Only this path passes the worker's real link value.
						LQIValueIncoming = this.LQI_Value(this.workerThreadReadProgress_SensorOne.GetSetLQI);
						return this.fBattery;
					}
					else
					{
						LQIValueIncoming = this.LQI_Value(0);
						return 0f;
					}
				}
				else
				{
					LQIValueIncoming = this.LQI_Value(0);
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				LQIValueIncoming = this.LQI_Value(0);
				return 0f;
			}
		}

		/// <summary>
		/// Runs the slot-one battery reading and temperature through LowerBatteryVoltage. There is
		/// no try/catch here, so an exception from that call or from the worker propagates to the
		/// caller.
		/// </summary>
		public float GetBoomSensor_LowerLimitBatteryVoltage()
		{
			float result;
			if (this.SensorOneIs.Equals(enumTypeOfSensor.BoomSensor))
			{
				if (this.workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
				{
					// Arguments are evaluated left to right: the raw battery value is read first,
					// without the NaN check used above, then the temperature getter runs. That
					// getter overwrites fTemperature and returns 0 on any of its own fallbacks.
					this.fLowerLimitBattery = this.LowerBatteryVoltage(this.workerThreadReadProgress_SensorOne.GetSetBattery, this.GetBoomSensorTemperature());
					// A NaN result, for example from a NaN battery reading passing through,
					// becomes 0.
					if (float.IsNaN(this.fLowerLimitBattery))
					{
						if (this.bDEBUG_ExOnly)
						{
							Console.WriteLine("SerialPortSupervisor.GetBoomSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0.");
						}
						result = 0f;
					}
					else
					{
						result = this.fLowerLimitBattery;
					}
				}
				else
				{
					if (this.bDEBUG_ExOnly)
					{
						Console.WriteLine("SerialPortSupervisor.GetBoomSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0.");
					}
					result = 0f;
				}
			}
			else
			{
				if (this.bDEBUG_ExOnly)
				{
					Console.WriteLine("SerialPortSupervisor.GetBoomSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0.");
				}
				result = 0f;
			}
			return result;
		}

		/// <summary>
		/// Returns the stored flag as it stands; this method does not check the voltage.
		/// </summary>
		public bool IsBoomSensorBatteryVoltageOK()
		{
			return this.bBoomSensorBatteryVoltageIsOK;
		}

		public float GetArmSensorBatteryVoltage(out short LQIValueIncoming)
		{
			// Slot four accepts an arm or an arm laser sensor with sensor number 4. Fallbacks and
			// the out link value follow the boom getter.
			try
			{
				if (this.SensorFourIs.Equals(enumTypeOfSensor.ArmSensor) || this.SensorFourIs.Equals(enumTypeOfSensor.ArmLaserSensor))
				{
					if (this.workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
					{
						this.fBattery = this.workerThreadReadProgress_SensorFour.GetSetBattery;
						if (float.IsNaN(this.fBattery))
						{
							LQIValueIncoming = this.LQI_Value(0);
							return 0f;
						}
						LQIValueIncoming = this.LQI_Value(this.workerThreadReadProgress_SensorFour.GetSetLQI);
						return this.fBattery;
					}
					else
					{
						LQIValueIncoming = this.LQI_Value(0);
						return 0f;
					}
				}
				else
				{
					LQIValueIncoming = this.LQI_Value(0);
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				LQIValueIncoming = this.LQI_Value(0);
				return 0f;
			}
		}

		public float GetArmSensor_LowerLimitBatteryVoltage()
		{
			float result;
			// Same type test as the arm battery getter, so the lower limit is available whenever
			// the battery reading is.
			if (this.SensorFourIs.Equals(enumTypeOfSensor.ArmSensor) || this.SensorFourIs.Equals(enumTypeOfSensor.ArmLaserSensor))
			{
				if (this.workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
				{
					// The temperature comes from the arm temperature getter, evaluated after the
					// battery read.
					this.fLowerLimitBattery = this.LowerBatteryVoltage(this.workerThreadReadProgress_SensorFour.GetSetBattery, this.GetArmSensorTemperature());
					if (float.IsNaN(this.fLowerLimitBattery))
					{
						if (this.bDEBUG_ExOnly)
						{
							Console.WriteLine("SerialPortSupervisor.GetArmSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0.");
						}
						result = 0f;
					}
					else
					{
						result = this.fLowerLimitBattery;
					}
				}
				else
				{
					if (this.bDEBUG_ExOnly)
					{
						Console.WriteLine("SerialPortSupervisor.GetArmSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0.");
					}
					result = 0f;
				}
			}
			else
			{
				if (this.bDEBUG_ExOnly)
				{
					Console.WriteLine("SerialPortSupervisor.GetArmSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0.");
				}
				result = 0f;
			}
			return result;
		}

		public bool IsArmSensorBatteryVoltageOK()
		{
			// Stored flag only; nothing is computed here.
			return this.bArmSensorBatteryVoltageIsOK;
		}

		public float GetBucketSensorBatteryVoltage(out short LQIValueIncoming)
		{
			// Slot five must be a bucket sensor with sensor number 5; fallbacks match the other
			// battery getters.
			try
			{
				if (this.SensorFiveIs.Equals(enumTypeOfSensor.BucketSensor))
				{
					if (this.workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
					{
						this.fBattery = this.workerThreadReadProgress_SensorFive.GetSetBattery;
						if (float.IsNaN(this.fBattery))
						{
							LQIValueIncoming = this.LQI_Value(0);
							return 0f;
						}
						LQIValueIncoming = this.LQI_Value(this.workerThreadReadProgress_SensorFive.GetSetLQI);
						return this.fBattery;
					}
					else
					{
						LQIValueIncoming = this.LQI_Value(0);
						return 0f;
					}
				}
				else
				{
					LQIValueIncoming = this.LQI_Value(0);
					return 0f;
				}
			}
			catch (Exception ex)
			{
				if (this.WorkerThreadReadProgressException != null)
				{
					this.WorkerThreadReadProgressException(EventArgs.Empty, ex);
				}
				LQIValueIncoming = this.LQI_Value(0);
				return 0f;
			}
		}

		public float GetBucketSensor_LowerLimitBatteryVoltage()
		{
			float result;
			if (this.SensorFiveIs.Equals(enumTypeOfSensor.BucketSensor))
			{
				if (this.workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
				{
					// Calling the bucket temperature getter here also advances its debug counter
					// when temperature debugging is on, which changes when its throttled messages
					// appear.
					this.fLowerLimitBattery = this.LowerBatteryVoltage(this.workerThreadReadProgress_SensorFive.GetSetBattery, this.GetBucketSensorTemperature());
                    if (float.IsNaN(this.fLowerLimitBattery))
					{
						if (this.bDEBUG_ExOnly)
						{
                            Console.WriteLine("SerialPortSupervisor.GetBucketSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0.");
						}
						result = 0f;
					}
					else
					{
						result = this.fLowerLimitBattery;
					}
				}
				else
				{
					if (this.bDEBUG_ExOnly)
					{
                        Console.WriteLine("SerialPortSupervisor.GetBucketSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0.");
					}
					result = 0f;
				}
			}
			else
			{
				if (this.bDEBUG_ExOnly)
				{
                    Console.WriteLine("SerialPortSupervisor.GetBucketSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0.");
				}
				result = 0f;
			}
			return result;
        }

        /// <summary>
        /// Stored flag only; nothing is computed here.
        /// </summary>
        public bool IsBucketSensorBatteryVoltageOK()
		{
			return this.bBucketSensorBatteryVoltageIsOK;
		}
	}
}
