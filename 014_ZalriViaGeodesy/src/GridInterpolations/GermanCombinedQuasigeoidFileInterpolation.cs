using System;
using System.IO;
using System.Collections.Generic;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>Provides height interpolation based on the German Combined Quasigeoid 2016.</summary>
    /// <seealso cref="GeographicGridInterpolationBase" />
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.GermanCombinedQuasigeoidFileInterpolation)]
    public sealed class GermanCombinedQuasigeoidFileInterpolation : GeographicGridInterpolationBase
    {    
        /// <summary>
        /// Initializes a new instance of the <see cref="GermanCombinedQuasigeoidFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public GermanCombinedQuasigeoidFileInterpolation(GermanCombinedQuasigeoidFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.GermanCombinedQuasigeoidFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        /// <summary>Performs additional initialization as required by the grid interpolator and sets the result to <see
        /// cref="GridInterpolationBase{T}.InitializationResult" />.</summary>
        /// <returns>Returns the result of initialization.</returns>
        public override GridInitializationResult Initialize()
        {
            // A missing file gets one retry under a resolved name; any other non-success result
            // from the base initialization is returned unchanged.
            if (base.Initialize() == GridInitializationResult.FileNotFound)
            {
                // Try an alternate grid file name than provided
                FileName = ResolveGridFileName(FileName);
                if (!File.Exists(FileName))
                {
                    // InitializationResult still holds the base's FileNotFound here, because only
                    // FileName was changed.
                    return InitializationResult;
                }
            }
            else if (InitializationResult != GridInitializationResult.Success)
            {
                return InitializationResult;
            }

            using (FileStream grid = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader br = new BinaryReader(grid))
            {
                // The header is 72 bytes: six 12-byte values, for the latitude and longitude
                // bounds and the two resolutions.
                if (br.BaseStream.Length < 72)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                byte[] buffer = br.ReadBytes(72);

                #region Determine grid properties

                // Bounding bbox
                double minLat = GetSexaDecimal(buffer, 0);  // φMIN
                double maxLat = GetSexaDecimal(buffer, 12); // φMAX
                double minLon = GetSexaDecimal(buffer, 24); // λMIN
                double maxLon = GetSexaDecimal(buffer, 36); // λMAX

                double resLat = GetSexaDecimal(buffer, 48); // φΔ
                double resLon = GetSexaDecimal(buffer, 60); // λΔ

                // Calculate grid dimensions
                double rows = (maxLon - minLon) / resLon;
                // The grid edges are both inclusive, so one is added to the interval count. For
                // example, a span of 10 degrees at a 0.5 degree step gives 21 nodes.
                rows = Math.Round(rows) + 1;

                double cols = (maxLat - minLat) / resLat;
                cols = Math.Round(cols) + 1;

                // The start is the north-west corner (maxLat, minLon) and the end is the
                // south-east corner. Rows therefore run southward from the start.
                GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName),
                    br.BaseStream.Length,
                    new GeographicPoint(maxLat, minLon, AngleUnit.Degree),
                    new GeographicPoint(minLat, maxLon, AngleUnit.Degree),
                    new GeographicPoint(resLat, resLon, AngleUnit.Degree), (int) rows, (int) cols);

                // Each grid value is a 4-byte integer following the header. The position here is
                // 72 because the header has just been read.
                if (br.BaseStream.Position + ((GridFileProperties.Count)*4) > br.BaseStream.Length)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                #endregion
            }

            // This is reached only after the header and the data length have both been checked.
            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <summary>
        /// This drops everything from the first underscore onward. It first looks for that exact
        /// name in each grid location, then for the name with any extension. Locations that cannot
        /// be listed are skipped. If nothing is found, the stripped name is returned so that the
        /// file check fails.
        /// </summary>
        internal static string ResolveGridFileName(string fileName)
        {
            // Use only the part of the file name before the first underscore
            if (fileName.Contains("_"))
                fileName = fileName.Split('_')[0];

            foreach (string path in DependencyManager.DependenciesPaths)
            {
                if (File.Exists(path + Path.DirectorySeparatorChar + fileName))
                {
                    return path + Path.DirectorySeparatorChar + fileName;
                }
            }

            foreach (string dependencyLocation in DependencyManager.DependenciesPaths)
            {
                try
                {
                    string[] matches = Directory.GetFiles(dependencyLocation, fileName + ".*");

                    if(matches.Length > 0)
                    {
                        return matches[0];
                    }
                }
                catch (UnauthorizedAccessException) { }
                catch (PathTooLongException) { }
                catch (DirectoryNotFoundException) { }
            }

            // If we can't find a grid file, just return the untouched value and allow the InitializationResult to tell us we failed
            return fileName;
        }

        /// <summary>Gets a <see cref="GridData{TPoint}" /> of the specified <paramref name="size" /> at the specified
        /// <paramref name="point" />.</summary>
        /// <param name="point">The point around which the <see cref="GridData{TPoint}" /> is defined.</param>
        /// <param name="size">The size of the returned <see cref="GridData{TPoint}" />.</param>
        /// <returns>Returns a <see cref="GridData{TPoint}" /> of the specified <paramref name="size" /> at the
        /// specified <paramref name="point" />.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point" /> is <see langword="null" />.</exception>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Note: The offset is the interpolation point
            double[][] offsets = CreateGrid(size);

            // Pre-cache the row offsets
            int[] rows = new int[size];
            for (int i = 0; i < size; i++)
            {
                // (Y * COLUMNS) + X = OFFSET
                rows[i] = (GridFileProperties.Columns*(point.Ordinate + i)) + point.Abscissa;
            }

            // Seek to start of the data block
            using (FileStream grid = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader br = new BinaryReader(grid))
            {

                // This is the absolute byte position of the block's first value, in the first
                // requested row.
                long pos = 72 + (rows[0]*4);
                br.BaseStream.Seek(pos, SeekOrigin.Begin);

                for (int y = 0; y < size; y++)
                {
                    if (y > 0)
                    {
                        // Seek to the relative offset within the grid
                        long offset = (72 + (rows[y]*4) - (size*4 + pos));
                        pos = br.BaseStream.Seek(offset, SeekOrigin.Current);
                    }

                    for (int x = 0; x < size; x++)
                    {
                        //Read a column of data
                        int rawVal = br.ReadInt32();
                        // 99999999 marks a node without data, which becomes NaN. Other values are
                        // stored in units of 1/10000; for example, 123456 becomes 12.3456.
                        offsets[y][x] = rawVal == 99999999 ? double.NaN : rawVal/10000.0;
                    }
                }

                // Latitude decreases with the row index, because the start is the northern edge.
                Angle lat = (Angle)(GridFileProperties.Start.Latitude - (point.Ordinate*GridFileProperties.Resolution.Latitude));
                Angle lon = (Angle)(GridFileProperties.Start.Longitude + (point.Abscissa*GridFileProperties.Resolution.Longitude));
                GeographicPoint start = new GeographicPoint(lat,lon);

                return new GridData<GeographicPoint>( new List<double[][]>{ offsets }, start, GridFileProperties.Resolution);
            }
        }

        /// <summary>
        /// Gets a decimal representation of a sexa decimal value.
        /// </summary>
        /// <param name="buffer">The buffer holding the 12-byte sexa decimal value.</param>
        /// <param name="x">Offset of the first value.</param>
        /// <returns>
        /// Returns the specified sexa decimal value as a decimal.
        /// </returns>
        private static double GetSexaDecimal(byte[] buffer, int x)
        {
            // The three integers are degrees, minutes, and seconds scaled by 1,000,000. For
            // example, 47, 30, 0 gives 47.5.
            return BitConverter.ToInt32(buffer, x) +
                    BitConverter.ToInt32(buffer, x + 4) / 60.0 +
                    BitConverter.ToInt32(buffer, x + 8) / 3600000000.0;
        }
    }
}
