/*
 * Fits a circle to logged GNSS positions to check their accuracy. Positions are pulled into
 * coordinate arrays along with a count of entries without RTK fix, optionally stored, shifted by
 * their per-axis minimum and thinned. The remaining points go to a 3D circle least-squares fit,
 * which starts from the middle item of each array and the known radius. The subtracted minimums
 * are then added back to the centre found.
 */
using TorlaLin.Mathematics;

using TorlaLin.GPS_Classes;

using System.Collections.Generic;

using TorlaLin.Forms.MainMenu;

using ZalriVia.Business.Kinematics;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin
{
    
    public static class VerifyGPSAccuracyHelpClass
    {

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum canWeContinueResult
        {
            OK=1,TooFewValidPoints=2,CouldNotComputeCircle=3
        }


        /// <summary>
        /// Returns TooFewValidPoints when fewer than 10 points survive filtering, and
        /// CouldNotComputeCircle when the fit reports failure. In both cases centre stays the zero
        /// vector; radius stays 0 on the too-few path. On OK, centre is back in the unshifted
        /// frame: a fitted X of 3.5 with a subtracted minimum of 1000.0 gives 1003.5.
        /// </summary>
        public static canWeContinueResult FilterAndCheckvalidityOfValues(MainMenuForm mainMenuForm, out double radius, List<GNSSInitializationParameters.LogForRadiusCheckStruct> logs, bool storeValues, out int numberWithOutRTKFix, out int numberSkippedBecauseClose, out dVector3 centre)
        {
            centre = new dVector3();
            radius = 0;


            double[] xValues = new double[]{ };
            double[] yValues = new double[]{ };
            double[] zValues = new double[]{ };

            mainMenuForm.gpsInformation.GetArraysWhichHaveFixRadiusCheck(ref xValues, ref yValues, ref zValues, logs, out numberWithOutRTKFix);

            if (storeValues)
                mainMenuForm.ex.StoreRadiusCheckLog(mainMenuForm.gpsInformation.LogForRadiusCheckList.ToArray());


            dVector3 mins = new dVector3();

            //Filter out values with less than 2 cm between them
            FilterAndFixArrays(ref xValues, ref yValues, ref zValues, out numberSkippedBecauseClose, ref mins);
            if (xValues.Length<10)
                  return canWeContinueResult.TooFewValidPoints;

            double[] initPoint = new double[3] {ZalriVia.UsefulArrayMethods.GetMiddleItem(xValues), ZalriVia.UsefulArrayMethods.GetMiddleItem(yValues), ZalriVia.UsefulArrayMethods.GetMiddleItem(zValues) };

            dVector3 tempCentre = new dVector3();
            double rms = 0, stdDev = 0;
            double[] aNormVector = new double[] { 0, 0, 1 };

            if (NLLSQ_Circle.Compute3Dcircle(xValues, yValues, zValues, initPoint, mainMenuForm.gpsInformation.dKnownRadius, false, aNormVector, ref tempCentre.X, ref tempCentre.Y, ref tempCentre.Z, ref rms, ref stdDev, ref radius, 500))
            {
                centre = tempCentre;

                //Not forgetting to add the mins to the values
                centre = dVector3.Add(centre, mins);
                return canWeContinueResult.OK;
            }
            return canWeContinueResult.CouldNotComputeCircle;
        }

        /// <summary>
        /// Subtracts each axis's minimum in place and records it in valuesWithDrawn, which the
        /// caller adds back to the centre. The distance filter then runs on the shifted arrays.
        /// </summary>
        private static void FilterAndFixArrays(ref double[] dXArray, ref double[] dYArray, ref double[] dZArray, out int iNumberClose, ref dVector3 valuesWithDrawn)
        {
           
            MathLibrary.WithDrawMinFromItems(ref dXArray, ref valuesWithDrawn.X);
            MathLibrary.WithDrawMinFromItems(ref dYArray, ref valuesWithDrawn.Y);
            MathLibrary.WithDrawMinFromItems(ref dZArray, ref valuesWithDrawn.Z);



            MathLibrary.GetMinimumHorisontalDistanceBetweenPoints(ref dXArray, ref dYArray, ref dZArray, 0.02, out iNumberClose);

        }



    }



}
