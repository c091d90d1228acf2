/*
 * Builds a 5 by 5 window of geoid grid points around a given position and fills it with heights
 * read from a grid file. A constructor reads the bounds, steps and row and column counts of one
 * named grid from the settings object on the main form. That grid is either the current geoid or
 * the current XY grid with an X or Y suffix. GetGridArrayArray then checks the position against
 * those bounds and picks a start index in each direction with GetRightstartPoint. It sets each
 * point's coordinates and hands the array to UseFulBinaryMethods.GetGridHeight to read the
 * heights.
 */
using System;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;

namespace TorlaLin.Mathematics
{
    public class GetGridArrayClass
    {
        private enum GridOrientation
        {
            NW_toSE
        }

        private readonly AvailableCountrys availableCountrys;
        /// <summary>
        /// Side length of the window, used by GetRightstartPoint and by both fill loops; with 5 the
        /// window reaches two points before and two after the nearest index.
        /// </summary>
        private readonly int iGridSize = 5;
        private readonly int iNumberOfColumns;

        private readonly int iNumberOfRows;

        private readonly MainMenuForm mainMenuForm;

        private readonly string sGeoidName;
        private readonly int valuesToIgnoreNorway;

        private double dMaxLat;

        private double dMaxLon;

        private double dMinLat;

        private double dMinLon;

        private double dStepLat;

        private double dStepLon;

        public GetGridArrayClass(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            sGeoidName = mainMenuForm.ex.CurrentGeoid;

            dMinLon = mainMenuForm.ex.ReadStartLongitudeGeoid(sGeoidName);
            dMinLat = mainMenuForm.ex.ReadStartLatitudeGeoid(sGeoidName);
            valuesToIgnoreNorway = mainMenuForm.ex.ReadValuesToIgnoreLastRowNorway(sGeoidName);
            dMaxLon = mainMenuForm.ex.ReadStopLongitudeGeoid(sGeoidName);

            dMaxLat = mainMenuForm.ex.ReadStopLatitudeGeoid(sGeoidName);

            dStepLat = mainMenuForm.ex.ReadDeltaDistanceLatitudeGeoid(sGeoidName);

            dStepLon = mainMenuForm.ex.ReadDeltaDistanceLongitudeGeoid(sGeoidName);

            iNumberOfColumns = mainMenuForm.ex.ReadNumberOfColumnsGeoid(sGeoidName);

            iNumberOfRows = mainMenuForm.ex.ReadNumberOfRowsGeoid(sGeoidName);

            // The bounds go by reference so the helper can reorder each min and max pair before
            // GetGridArrayArray compares positions against them.
            MathLibrary.SwapValuesIfSmallNotSmallest(ref dMinLat, ref dMaxLat);
            MathLibrary.SwapValuesIfSmallNotSmallest(ref dMinLon, ref dMaxLon);

            availableCountrys = mainMenuForm.ex.ReadCountry();
        }

       public GetGridArrayClass(MainMenuForm mainMenuFormIncoming,bool bX)
        {
            mainMenuForm = mainMenuFormIncoming;
            if (bX)
            {
                // The grid name is the current XY grid name plus an X or Y suffix, so each axis
                // reads its own settings entry.
                sGeoidName = mainMenuForm.ex.ReadCurrentGridXY() + "X";
            }
            else
            {
                sGeoidName = mainMenuForm.ex.ReadCurrentGridXY() + "Y";
            }

            dMinLon = mainMenuForm.ex.ReadStartLongitudeGeoid(sGeoidName);

            valuesToIgnoreNorway = mainMenuForm.ex.ReadValuesToIgnoreLastRowNorway(sGeoidName);

            dMinLat = mainMenuForm.ex.ReadStartLatitudeGeoid(sGeoidName);

            dMaxLon = mainMenuForm.ex.ReadStopLongitudeGeoid(sGeoidName);

            dMaxLat = mainMenuForm.ex.ReadStopLatitudeGeoid(sGeoidName);

            dStepLat = mainMenuForm.ex.ReadDeltaDistanceLatitudeGeoid(sGeoidName);

            dStepLon = mainMenuForm.ex.ReadDeltaDistanceLongitudeGeoid(sGeoidName);

            iNumberOfColumns = mainMenuForm.ex.ReadNumberOfColumnsGeoid(sGeoidName);

            iNumberOfRows = mainMenuForm.ex.ReadNumberOfRowsGeoid(sGeoidName);

            MathLibrary.SwapValuesIfSmallNotSmallest(ref dMinLat, ref dMaxLat);
            MathLibrary.SwapValuesIfSmallNotSmallest(ref dMinLon, ref dMaxLon);

            availableCountrys = mainMenuForm.ex.ReadCountry();
        }

        /// <summary>
        /// Returns false with a 2 by 2 grid of default structs when the position is outside the
        /// bounds, otherwise true with a filled 5 by 5 grid. The flag chooses whether latitude
        /// indices count up from dMinLat or down from dMaxLat; longitude always counts up from
        /// dMinLon.
        /// </summary>
        public bool GetGridArrayArray(string sFilePath, out dGeoideHeightGridStruct[][] dGridStruct, double dLatAsRad,
            double dLonAsRad, bool bSOuthWestToNorthEast)
        {
            // The input is rounded to 7 decimals before comparing, so a point only a rounding
            // error beyond an edge still counts as inside.
            if (dMaxLon < Math.Round(dLonAsRad, 7) || dMinLon > Math.Round(dLonAsRad, 7))
            {
                dGridStruct = SetUpGridIfZero();
                return false;
            }

            if (dMaxLat < Math.Round(dLatAsRad, 7) || dMinLat > Math.Round(dLatAsRad, 7))
            {
                dGridStruct = SetUpGridIfZero();
                return false;
            }

            dGridStruct = new dGeoideHeightGridStruct[iGridSize][];
            for (int i = 0; i < iGridSize; i++)
            {
                dGridStruct[i] = new dGeoideHeightGridStruct[iGridSize];
            }

            int iNumberToUseLat = 0;
            int iNumberToUseLon = 0;
            int iLatStartPoint = 0;
            int iLonStartPoint = 0;

            if (bSOuthWestToNorthEast)
            {
                // Index of the grid line at or below the position, e.g. dMinLat 1.0, dStepLat 0.1
                // and dLatAsRad 1.25 give floor(2.5) = 2.
                iNumberToUseLat = (int) Math.Floor(Math.Abs(dLatAsRad - dMinLat) / dStepLat);
                iNumberToUseLon = (int) Math.Floor((dLonAsRad - dMinLon) / dStepLon);
                // The latitude index is clamped with the column count and the longitude index with
                // the row count.
                iLatStartPoint = GetRightstartPoint(iNumberToUseLat, iNumberOfColumns);
                iLonStartPoint = GetRightstartPoint(iNumberToUseLon, iNumberOfRows);
                for (int i = 0; i < iGridSize; i++)
                {
                    for (int j = 0; j < iGridSize; j++)
                    {
                        dGridStruct[i][j] = new dGeoideHeightGridStruct();
                        dGridStruct[i][j].dLatitude = dMinLat + (iLatStartPoint + i) * dStepLat;
                        dGridStruct[i][j].dLongitude = dMinLon + (iLonStartPoint + j) * dStepLon;
                    }
                }
            }
            else
            {
                // Counts steps down from dMaxLat, so in this branch the latitudes fall as the
                // first index of dGridStruct grows.
                iNumberToUseLat = (int) Math.Floor(Math.Abs(dLatAsRad - dMaxLat) / dStepLat);
                iNumberToUseLon = (int) Math.Floor((dLonAsRad - dMinLon) / dStepLon);
                iLatStartPoint = GetRightstartPoint(iNumberToUseLat, iNumberOfColumns);
                iLonStartPoint = GetRightstartPoint(iNumberToUseLon, iNumberOfRows);
                for (int i = 0; i < iGridSize; i++)
                {
                    for (int j = 0; j < iGridSize; j++)
                    {
                        dGridStruct[i][j] = new dGeoideHeightGridStruct();
                        dGridStruct[i][j].dLatitude = dMaxLat - (iLatStartPoint + i) * dStepLat;
                        dGridStruct[i][j].dLongitude = dMinLon + (iLonStartPoint + j) * dStepLon;
                    }
                }
            }


            // The start indices and grid counts let the reader locate the window in the file; the
            // country and ignore count come from the constructor.
            UseFulBinaryMethods.GetGridHeight(sFilePath, iLatStartPoint, iLonStartPoint, iGridSize, ref dGridStruct,
                iNumberOfColumns, iNumberOfRows, availableCountrys, valuesToIgnoreNorway);
            // Latitudes that descend along the first index, as the second branch produces, send
            // the result through ReverseColumnsArrayArray.
            if (dGridStruct[0][0].dLatitude>dGridStruct[1][0].dLatitude)
            {
                dGridStruct = UsefulArrayMethods.ReverseColumnsArrayArray( dGridStruct);
            }

            return true;
        }

        /// <summary>
        /// Placeholder grid for out-of-range input, in which every entry is a new default struct.
        /// </summary>
        private static dGeoideHeightGridStruct[][] SetUpGridIfZero()
        {
            dGeoideHeightGridStruct[][] dGridStruct =
            {
                new dGeoideHeightGridStruct[2], new dGeoideHeightGridStruct[2]
            };

            dGridStruct[0][0] = new dGeoideHeightGridStruct();
            dGridStruct[0][1] = new dGeoideHeightGridStruct();
            dGridStruct[1][0] = new dGeoideHeightGridStruct();
            dGridStruct[1][1] = new dGeoideHeightGridStruct();

            return dGridStruct;
        }

        /// <summary>
        /// Chooses the first index of a window of iGridSize points so the given index sits in the
        /// middle, shifted near the edges to stay inside 0 to iNumberOfElements-1. With iGridSize
        /// 5, index 1 gives 0, index 10 gives 8 (window 8 to 12), and index 97 of 100 gives 95
        /// (window 95 to 99).
        /// </summary>
        private int GetRightstartPoint(int iNumberToUse, int iNumberOfElements)
        {
            int iDecimalsRounded = (int) Math.Floor((double) iGridSize / 2);
            int iNumberOfRemainingElements = iGridSize - iDecimalsRounded;

            if (iNumberToUse - iDecimalsRounded < 0)
            {
                return 0;
            }

            // With iGridSize 5 this holds when iNumberToUse + 3 >= iNumberOfElements, and the
            // window is then pinned to end at the last element.
            if (iNumberToUse + iNumberOfRemainingElements >= iNumberOfElements)
            {
                return iNumberOfElements - iGridSize;
            }

            return iNumberToUse - iDecimalsRounded;
        }
    }
}
