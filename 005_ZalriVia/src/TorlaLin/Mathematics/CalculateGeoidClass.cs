/*
 * Estimates the geoid height at a latitude and longitude by bilinear interpolation in a grid of
 * dGeoideHeightGridStruct cells. GetGeoideHeightFromGrid finds the lower latitude index with
 * GetLowestColumn and the lower longitude index with GetLowestRow. It then passes the four
 * surrounding cell heights and corner coordinates to BiLiniearInterPolation. Both searches return
 * iError for a value outside the grid, and the caller then gets false.
 */
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;
namespace TorlaLin.Mathematics
{
    public static class CalculateGeoidClass
    {
        /// <summary>
        /// Sentinel index returned by the searches when no bracketing pair is found.
        /// </summary>
        public static int iError = -10000;

        /// <summary>
        /// Weights each corner by the area of the opposite sub-rectangle divided by the full area:
        /// f11 sits at (dLat1, dLon1), f21 at (dLat2, dLon1), f12 at (dLat1, dLon2) and f22 at
        /// (dLat2, dLon2). Example: a point in the exact middle gives each corner a quarter. Equal
        /// corner latitudes or longitudes make the area zero and the result infinite or NaN.
        /// </summary>
        public static double BiLiniearInterPolation(double f11, double f21, double f12, double f22, double dLat, double dLon, double dLat1, double dLat2, double dLon1, double dLon2)
        {
            //BiLinear interpolation: f(x,y) ~ f(0,0)*(1-x)(1-y)+f(1,0)*x(1-y)+f(0,1)(1-x)y+f(1,1)*xy is used

            double dArea = ((dLat2 - dLat1) * (dLon2 - dLon1));

            double dNormalLatBottom = (dLat2 - dLat);
            double dNormalLatTop = (dLat - dLat1);


            double dNormalLonRight = (dLon - dLon1);
            double dNormalLonLeft = (dLon2 - dLon);


            double f11Weight = f11 * dNormalLatBottom * dNormalLonLeft;
            double f21Weight = f21 * dNormalLatTop * dNormalLonLeft;

            double f12Weight = f12 * dNormalLatBottom * dNormalLonRight;
            double f22Weight = f22 * dNormalLatTop * dNormalLonRight;

            return (f11Weight / dArea + f21Weight / dArea + f12Weight / dArea + f22Weight / dArea);
        }

        /// <summary>
        /// Longitude comes before latitude in the arguments. The outer array steps latitude and the
        /// inner array steps longitude, and corner coordinates are read from cells [i][j] and
        /// [i+1][j+1], which assumes a regular grid. On failure, dGeoideHeight is left unchanged.
        /// </summary>
        public static bool GetGeoideHeightFromGrid(double dLongitud, double dLatitud, dGeoideHeightGridStruct[][] dGridFile, ref double dGeoideHeight)
        {
            int dFirstArr = GetLowestColumn(dGridFile, dLatitud);
            int dScondArr = GetLowestRow(dGridFile, dLongitud);

            if (dFirstArr == iError || dScondArr == iError)
            {
                return false;
            }

            dGeoideHeight = BiLiniearInterPolation(dGridFile[dFirstArr][dScondArr].dHeight, dGridFile[dFirstArr + 1][dScondArr].dHeight,
                                                   dGridFile[dFirstArr][dScondArr + 1].dHeight, dGridFile[dFirstArr + 1][dScondArr + 1].dHeight,
                                                   dLatitud, dLongitud,
                                                   dGridFile[dFirstArr][dScondArr].dLatitude, dGridFile[dFirstArr + 1][dScondArr + 1].dLatitude,
                                                   dGridFile[dFirstArr][dScondArr].dLongitude, dGridFile[dFirstArr + 1][dScondArr + 1].dLongitude);

            return true;
        }

        /// <summary>
        /// *This function needs the input field array to have equaly spaced values, so that a binary search can be performed.
        /// * We have a 2D array, and we need to find where to put an incoming Latitude or Longitude,with a binary algorith in an array that grow "vertivally".
        /// * 
        /// * ALL SEQUENSES HAS TO BE INCREASINGLY SORTED!!!
        /// </summary>
        public static int GetLowestColumn(dGeoideHeightGridStruct[][] dArrayIncoming, double dValueIncoming)
        {
            // The value is rounded to seven decimals before comparison, and a value outside the
            // first-to-last latitude range gives iError.
            if (dArrayIncoming[0][0].dLatitude > System.Math.Round(dValueIncoming, 7) || dArrayIncoming[dArrayIncoming.GetLength(0) - 1][0].dLatitude < System.Math.Round(dValueIncoming, 7))
            {
                return iError;
            }
            // Starts half the length back from the end and halves the step after each move, never
            // below 1, until rows i and i+1 bracket the value. Example: 10 rows start at step 5,
            // index 5. Leaving the range 0 to length-2 ends the search with iError.
            int iStepLength = SetStepLength(dArrayIncoming.GetLength(0));
            int iFoundArrayPositioner = dArrayIncoming.GetLength(0) - iStepLength;

            double dValueToUse = System.Math.Round(dValueIncoming, 7);
            while (iFoundArrayPositioner >= 0 && iFoundArrayPositioner < dArrayIncoming.GetLength(0) - 1)
            {
                if (dArrayIncoming[iFoundArrayPositioner][0].dLatitude <= dValueToUse)
                {
                    if (dArrayIncoming[iFoundArrayPositioner + 1][0].dLatitude >= dValueToUse)
                    {
                        return iFoundArrayPositioner;
                    }
                    else
                    {
                        iStepLength = SetStepLength(iStepLength);
                        iFoundArrayPositioner = iFoundArrayPositioner + iStepLength;
                    }
                }
                else
                {
                    iStepLength = SetStepLength(iStepLength);
                    iFoundArrayPositioner = iFoundArrayPositioner - iStepLength;
                }
            }
            return iError;

        }

        /// <summary>
        /// Halves with floor and clamps to 1: 5 gives 2, and 1 stays 1.
        /// </summary>
        private static int SetStepLength(int iStepLength)
        {
            iStepLength = (int)System.Math.Floor((double)iStepLength / 2f);
            if (iStepLength < 1) { iStepLength = 1; }
            return iStepLength;
        }

        /// <summary>
        /// The same bracketing search, run along the first row's longitudes and without the
        /// seven-decimal rounding.
        /// </summary>
        public static int GetLowestRow(dGeoideHeightGridStruct[][] dArrayIncoming, double dValueIncoming)
        {
            if (dArrayIncoming[0][0].dLongitude > dValueIncoming || dArrayIncoming[0][dArrayIncoming[0].Length - 1].dLongitude < dValueIncoming)
            {
                return iError;
            }

            int iStepLength = SetStepLength(dArrayIncoming[0].Length);

            int iFoundArrayPositioner = dArrayIncoming[0].Length - iStepLength;

            while (iFoundArrayPositioner >= 0 && iFoundArrayPositioner < dArrayIncoming[0].Length - 1)
            {

                if (dArrayIncoming[0][iFoundArrayPositioner].dLongitude <= dValueIncoming)
                {
                    if (dArrayIncoming[0][iFoundArrayPositioner + 1].dLongitude >= dValueIncoming)
                    {
                        return iFoundArrayPositioner;
                    }
                    else
                    {
                        iStepLength = SetStepLength(iStepLength);
                        iFoundArrayPositioner = iFoundArrayPositioner + iStepLength;
                    }
                }
                else
                {
                    iStepLength = SetStepLength(iStepLength);
                    iFoundArrayPositioner = iFoundArrayPositioner - iStepLength;
                }
            }
            return iError;
        }
    }
}
