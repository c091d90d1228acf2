using System;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid
{
    internal static class CalculateGeoidClass
	{

		/// <summary>
		/// Weighted average of the four corners, weighted by the area opposite each corner. With
		/// cell 0..1 in both axes and the point at 0.5,0.5, each weight is 0.25. A cell of zero
		/// width in either axis divides by zero.
		/// </summary>
		internal static double BiLiniearInterPolation(double f11, double f21, double f12, double f22, double dLat, double dLon,
			double dLat1, double dLat2, double dLon1, double dLon2)
		{
			double denominator = (dLat2 - dLat1) * (dLon2 - dLon1);
			double dLatTerm2 = dLat2 - dLat;
			double dLatTerm1 = dLat - dLat1;
			double dLonTerm2 = dLon - dLon1;
			double dLonTerm1 = dLon2 - dLon;
			double iLHS = f11 * dLatTerm2 * dLonTerm1 / denominator
			+ f21 * dLatTerm1 * dLonTerm1 / denominator
			+ f12 * dLatTerm2 * dLonTerm2 / denominator
			+ f22 * dLatTerm1 * dLonTerm2 / denominator;
			return iLHS;
		}

		/// <summary>
		/// Get the geoiod value out of the grid files
		/// </summary>
        internal static bool GetGeoideHeightFromGrid(double dLongitud, double dLatitud, dGeoideHeightGridStruct[][] dGridFile, ref double dGeoideHeight)
        {
            // The outer index runs over latitude and the inner index over longitude, and both are
            // ascending.
            int iLatColumn = GetLowestColumn(dGridFile, dLatitud);
            int iLonRow = GetLowestRow(dGridFile, dLongitud);
            // A point outside the grid returns false and leaves dGeoideHeight unchanged.
            if ((iLatColumn == iError) || (iLonRow == iError))
            {
                return false;
            }

            // The +1 indices exist because both searches return an index no greater than length
            // minus 2. The bounds are read from the diagonal corners, which assumes a regular
            // grid.
            dGeoideHeight = BiLiniearInterPolation(dGridFile[iLatColumn][iLonRow].dHeight, dGridFile[iLatColumn + 1][iLonRow].dHeight,
                dGridFile[iLatColumn][iLonRow + 1].dHeight, dGridFile[iLatColumn + 1][iLonRow + 1].dHeight, dLatitud, dLongitud,
                dGridFile[iLatColumn][iLonRow].dLatitude, dGridFile[iLatColumn + 1][iLonRow + 1].dLatitude,
                dGridFile[iLatColumn][iLonRow].dLongitude, dGridFile[iLatColumn + 1][iLonRow + 1].dLongitude);
            return true;
        }

        /// <summary>
        /// Here the grid values are searched for the Lowest Column value to be used for latitude. This uses a special
        /// search method that reduces the search time.
        /// This uses a combination of binary search and iterative search
        /// </summary>
        internal static int GetLowestColumn(dGeoideHeightGridStruct[][] dArrayIncoming, double dValueIncoming)
        {
            //do a quick check to see if latitude is even in grid
            if ((dArrayIncoming[0][0].dLatitude > Math.Round(dValueIncoming,7)) ||
                (dArrayIncoming[dArrayIncoming.GetLength(0) - 1][0].dLatitude < Math.Round(dValueIncoming,7)))
            {
                return iError;
            }

            //mid is used for stepping through the array
            int iStepLength = SetStepLength(dArrayIncoming.GetLength(0));
            // The search starts half a length below the top, then halves the step each time, down
            // to a minimum of 1.
            int iMid = dArrayIncoming.GetLength(0) - iStepLength;
            // The index returned is the lowest row whose latitude is at or below the value while
            // the next row is at or above it. A grid with a single row returns iError.
            while ((iMid >= 0) && (iMid < dArrayIncoming.GetLength(0)-1))
            {
                //check to see if midValue correct
                if (dArrayIncoming[iMid][0].dLatitude <= Math.Round(dValueIncoming,7)) //this will find a value equal to or smaller than
                {
                    if (dArrayIncoming[iMid+1][0].dLatitude >= Math.Round(dValueIncoming,7))
                    {
                        return iMid; //return if within bounds
                    }
                    else //increase step
                    {
                        iStepLength = SetStepLength(iStepLength);
                        iMid = iMid + iStepLength;
                        continue;
                    }
                }
                else //decrease step
                {
                    iStepLength = SetStepLength(iStepLength);
                    iMid = iMid - iStepLength;
                    continue;
                }
            }
            return iError;
        }

        /// <summary>
        /// Set length of step for next try
        /// </summary>
        private static int SetStepLength(int iStepLength)
        {
            // For example, 7 gives 3, and 1 or 0 gives 1, so the search never stops moving.
            iStepLength = (int)Math.Floor((double)iStepLength / 2.0);
            if (iStepLength <= 0) { iStepLength = 1; }
            return iStepLength;
        }

        /// <summary>
        /// The same stepped search as GetLowestColumn, but along the first latitude row only, so
        /// every row is taken to share its longitudes.
        /// </summary>
        internal static int GetLowestRow(dGeoideHeightGridStruct[][] dArrayIncoming, double dValueIncoming)
        {
            //do a quick check to see if longitude is even in grid
            if ((dArrayIncoming[0][0].dLongitude > dValueIncoming) ||
                (dArrayIncoming[0][dArrayIncoming[0].Length-1].dLongitude < dValueIncoming))
            {
                return iError;
            }

            //mid is used for stepping through the array
            int iStepLength = SetStepLength(dArrayIncoming[0].Length);
            int iMid = dArrayIncoming[0].Length - iStepLength; //start in the middle then refine upwards
            while ((iMid >= 0) && (iMid < dArrayIncoming[0].Length-1))
            {
                //check to see if midValue correct
                if (dArrayIncoming[0][iMid].dLongitude <= dValueIncoming) //this will find a value equal to or smaller than
                {
                    if (dArrayIncoming[0][iMid + 1].dLongitude >= dValueIncoming)
                    {
                        return iMid; //return if within bounds
                    }
                    else //increase step
                    {
                        iStepLength = SetStepLength(iStepLength);
                        iMid = iMid + iStepLength;
                        continue;
                    }
                }
                else //decrease step
                {
                    iStepLength = SetStepLength(iStepLength);
                    iMid = iMid - iStepLength;
                    continue;
                }

            }
            return iError;
        }

        /// <summary>
        /// Sentinel value for "not found"; it can never be a valid index.
        /// </summary>
        internal static int iError = -10000;

	}
}
