/*
 * Parses text lines of geoid or grid data into records of latitude, longitude and a value, and
 * lays a whole file's lines out as a jagged grid of rows. Each line parser picks fields by
 * position, and the parsers differ in separator, field order and culture handling. The grid
 * builders first parse every line. They then take the row width to be the number of leading
 * records that share the first latitude, and cut the flat array into rows of that width. For this
 * to work, the input must come row by row, with one latitude per row.
 */
using System;
using System.Globalization;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid
{
    /// <summary>
    /// One grid point: a position plus a single value, which the callers here use for a height or
    /// for one shift component.
    /// </summary>
    public struct dGeoideHeightGridStruct
    {
        internal double dLatitude;
        internal double dLongitude;
        internal double dHeight;

        internal dGeoideHeightGridStruct(double dLatitudeIncoming, double dLongitudeIncoming, double dHeightIncoming)
        {
            dLatitude = dLatitudeIncoming;
            dLongitude = dLongitudeIncoming;
            dHeight = dHeightIncoming;
        }
    }

    internal static class ReadGeoidClass
    {
        /// <summary>
        /// Fields 0, 1 and 2 are read as latitude, longitude and height with the invariant culture,
        /// so '.' is always the decimal mark; for example, "59.5 10.25 38.1" gives (59.5, 10.25,
        /// 38.1). Too few fields throws IndexOutOfRangeException, and non-numeric text throws
        /// FormatException.
        /// </summary>
        internal static dGeoideHeightGridStruct Get_GeoideStruct_From_StringWithLatLonHei(string sIncoming)
        {
            string[] sFirstFour = UsefulStringMethods.SplitWithWhiteSpace(sIncoming);
            return new dGeoideHeightGridStruct(Convert.ToDouble(sFirstFour[0].Replace(" ", ""), CultureInfo.InvariantCulture),
                                               Convert.ToDouble(sFirstFour[1].Replace(" ", ""), CultureInfo.InvariantCulture),
                                               Convert.ToDouble(sFirstFour[2].Replace(" ", ""), CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The first two fields are swapped here: field 1 becomes latitude and field 0 becomes
        /// longitude. No culture is passed, so the decimal mark follows the current thread culture.
        /// </summary>
        internal static dGeoideHeightGridStruct Get_GeoideStruct_From_StringWithLatLonHeiBelgium(string sIncoming)
        {
            string[] sFirstFour = UsefulStringMethods.SplitWithWhiteSpace(sIncoming);
            return new dGeoideHeightGridStruct(Convert.ToDouble(sFirstFour[1].Replace(" ", "")),
                                               Convert.ToDouble(sFirstFour[0].Replace(" ", "")),
                                               Convert.ToDouble(sFirstFour[2].Replace(" ", "")));
        }

        /// <summary>
        /// This uses the same swapped order and current-culture parsing as the method above. Both
        /// outputs get the same position; X takes its value from field 2 and Y from field 3.
        /// </summary>
        internal static void Get_GeoideStruct_From_StringWithLatLonXY(string sIncoming,
                                                                      out dGeoideHeightGridStruct XGrid,
                                                                      out dGeoideHeightGridStruct YGrid)
        {
            string[] sFirstFour = UsefulStringMethods.SplitWithWhiteSpace(sIncoming);
            XGrid = new dGeoideHeightGridStruct(Convert.ToDouble(sFirstFour[1].Replace(" ", "")),
                                                Convert.ToDouble(sFirstFour[0].Replace(" ", "")),
                                                Convert.ToDouble(sFirstFour[2].Replace(" ", "")));
            YGrid = new dGeoideHeightGridStruct(Convert.ToDouble(sFirstFour[1].Replace(" ", "")),
                                                Convert.ToDouble(sFirstFour[0].Replace(" ", "")),
                                                Convert.ToDouble(sFirstFour[3].Replace(" ", "")));
        }

        /// <summary>
        /// The line is split on the comma separator instead of whitespace. Field 2 is latitude and
        /// field 1 is longitude, and fields 4, 3 and 5 fill X, Y and Z. Field 0 is never read.
        /// </summary>
        internal static void Get_GeoideStruct_From_StringWithLatLonXYZBritain(string sIncoming,
                                                                              out dGeoideHeightGridStruct XGrid,
                                                                              out dGeoideHeightGridStruct YGrid,
                                                                              out dGeoideHeightGridStruct ZGrid)
        {
            try
            {
                string[] sSplitted =
                    sIncoming.Split(UsefulStringMethods.cToSplit_Comma);
                XGrid = new dGeoideHeightGridStruct(sSplitted[2].Replace(" ", "").ToDoubleFull(),
                                                    sSplitted[1].Replace(" ", "").ToDoubleFull(),
                                                    sSplitted[4].Replace(" ", "").ToDoubleFull());
                YGrid = new dGeoideHeightGridStruct(sSplitted[2].Replace(" ", "").ToDoubleFull(),
                                                    sSplitted[1].Replace(" ", "").ToDoubleFull(),
                                                    sSplitted[3].Replace(" ", "").ToDoubleFull());
                ZGrid = new dGeoideHeightGridStruct(sSplitted[2].Replace(" ", "").ToDoubleFull(),
                                                    sSplitted[1].Replace(" ", "").ToDoubleFull(),
                                                    sSplitted[5].Replace(" ", "").ToDoubleFull());
            }
            catch
            {
                // Any failure, such as fewer than six fields or an unparsable number, resets all
                // three outputs to default structs with every field 0. This includes outputs that
                // were already assigned before the failing field.
                XGrid = new dGeoideHeightGridStruct();
                YGrid = new dGeoideHeightGridStruct();
                ZGrid = new dGeoideHeightGridStruct();
            }
        }


        #region Interal methods to get structure

        /// <summary>
        /// Each line goes through the invariant-culture parser before the flat array is reshaped
        /// into rows.
        /// </summary>
        internal static dGeoideHeightGridStruct[][] GetGeoideHeightStructArrayFromStringArray(string[] sIncoming)
        {
            var dGeoideHeightGridStructIncoming = new dGeoideHeightGridStruct[sIncoming.Length];

            int i;
            for (i = 0; i < dGeoideHeightGridStructIncoming.Length; i++)
            {
                dGeoideHeightGridStructIncoming[i] = Get_GeoideStruct_From_StringWithLatLonHei(sIncoming[i]);
            }
            int iNumberInRows = GetNumberInRows(dGeoideHeightGridStructIncoming);
            // Worked example: with 12 records and a row width of 4, the code gets 3 rows.
            // Math.Round rounds half to even, so 10 records of width 4 give 2.5, which becomes 2
            // rows, and the last two records are left out. With 11 records, 2.75 becomes 3 rows,
            // and the final read runs past the array and throws.
            var iNumberOfRows = (int) Math.Round(dGeoideHeightGridStructIncoming.Length/(double) iNumberInRows, 0);
            var
                dGeoideHeightGridStructOutgoing = new dGeoideHeightGridStruct[iNumberOfRows][];

            for (int iRows = 0; iRows < iNumberOfRows; iRows++)
            {
                dGeoideHeightGridStructOutgoing[iRows] = new dGeoideHeightGridStruct[iNumberInRows];
                for (int iCollumn = 0; iCollumn < iNumberInRows; iCollumn++)
                {
                    // Row-major index: with width 4, row 1 column 2 reads flat element 4*1+2 = 6.
                    dGeoideHeightGridStructOutgoing[iRows][iCollumn] =
                        dGeoideHeightGridStructIncoming[iNumberInRows*iRows + iCollumn];
                }
            }

            return dGeoideHeightGridStructOutgoing;
        }

        /// <summary>
        /// Both X and Y grids are filled with the same row layout, which is taken from the X
        /// positions. The X grid is returned and the Y grid given out.
        /// </summary>
        internal static dGeoideHeightGridStruct[][] GetTwoGeoideHeightStructArrayFromStringArray(string[] sIncoming,
                                                                                               out dGeoideHeightGridStruct[][] dGeoideHeightGridStructYOutgoing)
        {
            var dGeoideHeightGridStructXIncoming = new dGeoideHeightGridStruct[sIncoming.Length];
            var dGeoideHeightGridStructYIncoming = new dGeoideHeightGridStruct[sIncoming.Length];

            int i;
            for (i = 0; i < dGeoideHeightGridStructXIncoming.Length; i++)
            {
                // X and Y come from the same line and share its position fields, so element i of
                // both arrays describes the same point.
                Get_GeoideStruct_From_StringWithLatLonXY(sIncoming[i],
                                                         out dGeoideHeightGridStructXIncoming[i],
                                                         out dGeoideHeightGridStructYIncoming[i]);
            }

            int iNumberInRows = GetNumberInRows(dGeoideHeightGridStructXIncoming);
            var iNumberOfRows = (int) Math.Round(dGeoideHeightGridStructXIncoming.Length/(double) iNumberInRows, 0);
            var dGeoideHeightGridStructXOutgoing =
                new dGeoideHeightGridStruct[iNumberOfRows][];
            dGeoideHeightGridStructYOutgoing =
                new dGeoideHeightGridStruct[iNumberOfRows][];

            for (int iRows = 0; iRows < iNumberOfRows; iRows++)
            {
                dGeoideHeightGridStructXOutgoing[iRows] = new dGeoideHeightGridStruct[iNumberInRows];
                dGeoideHeightGridStructYOutgoing[iRows] = new dGeoideHeightGridStruct[iNumberInRows];
                for (int iCollumn = 0; iCollumn < iNumberInRows; iCollumn++)
                {
                    dGeoideHeightGridStructXOutgoing[iRows][iCollumn] =
                        dGeoideHeightGridStructXIncoming[iNumberInRows*iRows + iCollumn];
                    dGeoideHeightGridStructYOutgoing[iRows][iCollumn] =
                        dGeoideHeightGridStructYIncoming[iNumberInRows*iRows + iCollumn];
                }
            }

            return dGeoideHeightGridStructXOutgoing;
        }

        /// <summary>
        /// Returns the index of the first record whose latitude differs from record 0, which equals
        /// the length of the leading run; for example, latitudes 60, 60, 60, 59.5 give 3. If every
        /// record shares one latitude, the whole length comes back and the result is a single row.
        /// The comparison uses exact !=, so latitudes within a row must match exactly. An empty
        /// array throws on the read of element 0.
        /// </summary>
        private static int GetNumberInRows(dGeoideHeightGridStruct[] dArrayIncoming)
        {
            double dStartLatitude = dArrayIncoming[0].dLatitude;
            for (int i = 0; i < dArrayIncoming.Length; i++)
            {
                if (dArrayIncoming[i].dLatitude != dStartLatitude)
                {
                    return i;
                }
            }

            return dArrayIncoming.Length;
        }

        #endregion Interal methods to get structure
    }
}
