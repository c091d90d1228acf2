/*
 * Reduces logged GPS radius-check positions to a fitted 3D circle for antenna verification.
 * FilterAndCheckvalidityOfValues gets X, Y and Z arrays from the logs through gpsInformation,
 * optionally stores the log list, and then has FilterAndFixArrays shift and thin those arrays. If
 * at least ten points remain, it fits a circle with NLLSQ_Circle.Compute3Dcircle. It then moves
 * the fitted centre back by the offsets that FilterAndFixArrays collected, and returns a
 * canWeContinueResult with the counts of dropped points.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.VerifyGPSAntenna
{
    using ZalriVia.Calculator.DigCalculations;
    using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
    using IxraVo.Vector;

    internal static class VerifyGPSAccuracyHelpClass
    {
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum canWeContinueResult
        {
            /// <summary>
            /// OK is 1, so TooFewValidPoints is 2 and CouldNotComputeCircle is 3; no member has the
            /// value 0.
            /// </summary>
            OK = 1,
            TooFewValidPoints,
            CouldNotComputeCircle,
        }




        internal static canWeContinueResult FilterAndCheckvalidityOfValues(MainMenuForm mainMenuForm, out double radius, System.Collections.Generic.List<GPS_InformationClass.LogForRadiusCheckStruct> logs, bool storeValues, out int numberWithOutRTKFix, out int numberSkippedBecauseClose, out dVector3 centre)
        {
            // Both out values get defaults first so every return leaves them assigned; on either
            // failure result the centre is the zero vector.
            centre = new dVector3();
            radius = 0;


            double[] arrayWithX_Values = new double[0];
            double[] arrayWithY_Values = new double[0];
            double[] arrayWithZ_Values = new double[0];

            // The arrays are passed by ref so the callee can replace the empty ones;
            // numberWithOutRTKFix comes straight from this call.
            mainMenuForm.gpsInformation.GetArraysWhichHaveFixRadiusCheck(ref arrayWithX_Values, ref arrayWithY_Values, ref arrayWithZ_Values, logs, out numberWithOutRTKFix);
            if (storeValues)
            {
                // What is stored is the list held on gpsInformation, not the logs argument.
                mainMenuForm.ex.StoreRadiusCheckLog(mainMenuForm.gpsInformation.LogForRadiusCheckList.ToArray()); 
            }
            dVector3 valuesWithDrawn = new dVector3();
            valuesWithDrawn = new dVector3();

            // valuesWithDrawn collects the per-axis amounts FilterAndFixArrays takes off the
            // coordinates, so the fit below works in that shifted frame.
            FilterAndFixArrays(ref arrayWithX_Values, ref arrayWithY_Values, ref arrayWithZ_Values, out numberSkippedBecauseClose, ref valuesWithDrawn);

            // The count is checked after filtering and only on the X array, so nine or fewer
            // surviving points end here without a fit.
            if (arrayWithX_Values.Length < 10)
            {
                return canWeContinueResult.TooFewValidPoints;
            }
            else
            {
                // One value per axis, taken from each filtered array through GetMiddleItem, is
                // handed to the fit alongside the known radius from gpsInformation.
                double[] dc_base_Normalized = new double[3] 
                        { 
                            UsefulArrayMethods.GetMiddleItem(arrayWithX_Values), 
                            UsefulArrayMethods.GetMiddleItem(arrayWithY_Values),
                            UsefulArrayMethods.GetMiddleItem(arrayWithZ_Values)
                        };

                dVector3 centreResult = new dVector3();

                double theta = 0;
                double phi = 0;
                double[] weights = null;
                weights = new double[] { 0.0, 0.0, 1.0 };

                if (ZalriVia.Sensor.MathLibrary.NLLSQ_Circle.Compute3Dcircle(arrayWithX_Values, arrayWithY_Values, arrayWithZ_Values, dc_base_Normalized, mainMenuForm.gpsInformation.dKnownRadius, false, weights, ref centreResult.X, ref centreResult.Y, ref centreResult.Z, ref theta, ref phi, ref radius, 500))
                {
                    // The fitted centre is in the shifted frame; adding valuesWithDrawn returns it
                    // to the logged coordinates, e.g. with valuesWithDrawn.X = 1000.0 and a fitted
                    // X of 0.4, centre.X becomes 1000.4.
                    centre = centreResult;
                    centre = dVector3.Add(centre, valuesWithDrawn);
                    return canWeContinueResult.OK;
                }
                else
                {
                    return canWeContinueResult.CouldNotComputeCircle;
                }
            }
        }

        private static void FilterAndFixArrays(ref double[] dXArray, ref double[] dYArray, ref double[] dZArray, out int iNumberClose, ref dVector3 valuesWithDrawn)
        {
            // get rid of number close to each other ------------

            UsefulMathMethods.WithDrawMinFromItems(ref dXArray, ref valuesWithDrawn.X);
            UsefulMathMethods.WithDrawMinFromItems(ref dYArray, ref valuesWithDrawn.Y);
            UsefulMathMethods.WithDrawMinFromItems(ref dZArray, ref valuesWithDrawn.Z);

            // The three arrays go in together by ref with 0.02 as the distance argument, so they
            // may come back replaced; the number of points counted as close is returned in
            // iNumberClose.
            UsefulMathMethods.GetMinimumHorisontalDistanceBetweenPoints(ref dXArray, ref dYArray, ref dZArray, 0.02, out iNumberClose);
        }



    }
}
