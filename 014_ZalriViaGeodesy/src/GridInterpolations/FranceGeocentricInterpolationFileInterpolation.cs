/*
 * Reads a text grid file and uses it to shift geographic points through geocentric coordinates.
 * Convert runs Initialize lazily, which checks the four header lines and derives the grid extent,
 * size and step into GridFileProperties. It then hands the point to ForwardGeo or ReverseGeo.
 * Those make sure a block of grid nodes around the point is loaded, taking it from GridData, then
 * the cache, then GetUpdatedGridData, which reopens the file and reads only that block. The
 * interpolated shift is applied to the point's geocentric coordinates, and the result is converted
 * back to latitude and longitude.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using ZalriVia.Geodesy.Conversions;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    ///     France 2009 geocentric grid interpolation file based coordinate operation.
    /// </summary>
    /// <seealso cref="GridInterpolationBase{T}" />
    [CoordinateOperationMethod(CoordinateOperationMethod.FranceGeocentricInterpolationFileInterpolation)]
    [GeographicTransformations.GeographicTransformation(Forward=true, Reverse=true, GridInterpolation = true)]
    public sealed partial class FranceGeocentricInterpolationFileInterpolation : GridInterpolationBase<GeographicPoint>
    {
        /// <summary>
        ///     The supported axis (lat/lon, long/lat).
        /// </summary>
        private readonly IList<GeographicAxis> _supportedAxis;

        /// <summary>
        ///     The longitude offset used by the transformation.
        /// </summary>
        private readonly double _itrf;

        /// <summary>
        /// Its ConvertForward turns points into geocentric coordinates in ReverseGeo, and its
        /// ConvertReverse turns geocentric results back into geographic points in ForwardGeo.
        /// </summary>
        private readonly GeographicGeocentricConversions _geographicGeocentricConversionsReverse;

        /// <summary>
        /// Its ConvertForward makes the geocentric point in ForwardGeo, and its ConvertReverse
        /// produces the latitude and longitude in ReverseGeo.
        /// </summary>
        private readonly GeographicGeocentricConversions _geographicGeocentricConversionsForward;

        /// <summary>
        ///     Reads the grid file for future interpolations.
        /// </summary>
        /// <returns>
        ///     The grid initialization result.
        /// </returns>
        public override GridInitializationResult Initialize()
        {
            // The base checks run first; if they fail, their stored InitializationResult is
            // returned and the file is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
            {
                return InitializationResult;
            }

            string[]? values;

            // Opened read-only with FileShare.Read, so other readers, such as GetUpdatedGridData,
            // can hold the file at the same time.
            using (FileStream fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(fileStream))
            {
                // ReadLine returns null on an empty file. Splitting on spaces with empty entries
                // removed means runs of spaces count as one separator. The second token must be
                // exactly six characters because it is cut into two three-character parts below.
                if ((values = reader.ReadLine()?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) == null ||
                    values.Length < 4 ||
                    values[0] != "Fichier" ||
                    values[1].Length != 6)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // Substring cannot throw here or at offset 3, since the length was checked to be
                // six.
                string inFrame = values[1].Substring(0, 3);
                if (inFrame != string.Empty)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                string outFrame = values[1].Substring(3, 3);
                if (outFrame != string.Empty)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                string inReferenceYear = values[2];
                if (inReferenceYear != string.Empty)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                string outReferenceYear = values[3];
                if (outReferenceYear != string.Empty)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The second line must start with "Extrema:" and be followed by at least six
                // numbers: the west, east, south and north bounds, then the two steps.
                values = reader.ReadLine()?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (values == null ||
                    values.Length < 7 ||
                    values[0] != "Extrema:")
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // Invariant culture makes a decimal point parse the same under any current
                // culture. Any token that fails to parse rejects the whole file.
                if (!double.TryParse(values[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double itg1W) ||
                    !double.TryParse(values[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double itg1E) ||
                    !double.TryParse(values[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double itg1S) ||
                    !double.TryParse(values[4], NumberStyles.Float, CultureInfo.InvariantCulture, out double itg1N) ||
                    !double.TryParse(values[5], NumberStyles.Float, CultureInfo.InvariantCulture, out double itg1S1) ||
                    !double.TryParse(values[6], NumberStyles.Float, CultureInfo.InvariantCulture, out double itg1S2))
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The counts include both edges, and the cast truncates toward zero. For example,
                // west -6, east 10 and step 0.5 give 16/0.5+1 = 33 columns; south 41, north 52 and
                // step 0.5 give 23 rows.
                int columns = (int)((itg1E - itg1W) / itg1S1 + 1d);
                int rows = (int)((itg1N - itg1S) / itg1S2 + 1d);

                // The start corner comes from the south and west bounds, the end corner from the
                // north and east bounds, and the resolution from the second step, then the first.
                GridFileProperties = new GridFileProperties<GeographicPoint>(
                    Path.GetFileName(FileName),
                    new FileInfo(FileName).Length,
                    new GeographicPoint(itg1S, itg1W, AngleUnit.Degree),
                    new GeographicPoint(itg1N, itg1E, AngleUnit.Degree),
                    new GeographicPoint(itg1S2, itg1S1, AngleUnit.Degree),
                    columns,
                    rows);

                // Only the first token of the third and fourth lines is checked. These two lines,
                // together with the first two, make the four header lines that GetUpdatedGridData
                // skips.
                values = reader.ReadLine()?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (values == null ||
                    values.Length == 0 ||
                    values[0] != "Variables:")
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                values = reader.ReadLine()?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (values == null ||
                    values.Length == 0 ||
                    values[0] != "Nodes:")
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // Success is set only after all four header lines pass. No node data is read here.
                InitializationResult = GridInitializationResult.Success;
            }

            return InitializationResult;
        }

        /// <summary>
        ///     Coverts the specified point based on interpolation of values from a grid file.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="direction">The conversion direction.</param>
        /// <returns>
        ///     The converted point.
        /// </returns>
        protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The first conversion triggers initialization, so callers need not call Initialize
            // themselves.
            if (!IsInitialized)
            {
                Initialize();
            }

            if (InitializationFailed)
            {
                // When initialization failed, AllowInitializationError decides whether the point
                // comes back untouched or only reordered to the supported axes.
                return AllowInitializationError ? point : GeographicGridInterpolationBase.ConvertAxisOrder(point, _supportedAxis);
            }

            // A direction equal to the configured OperationDirection takes the ReverseGeo path;
            // any other direction takes ForwardGeo.
            return direction == OperationDirection ? this.ReverseGeo(point) : this.ForwardGeo(point);
        }

        /// <summary>
        ///     Gets the updated grid data.
        /// </summary>
        /// <param name="point">The loaded point values.</param>
        /// <param name="size">The size.</param>
        /// <returns>
        ///     The updated grid data.
        /// </returns>
        /// <exception cref="ArgumentNullException">point</exception>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // From here on only this new Coordinate<int>, with the same abscissa and ordinate, is
            // read.
            point = new Coordinate<int>(point.Abscissa, point.Ordinate);

            int[] blockPoints = new int[size];
            for (int i = 0; i < size; i++)
            {
                // These start as absolute line numbers within the node data, one per block column.
                // For example, with Rows 23, point (10, 5) and size 4 they are 122, 145, 168 and
                // 191.
                blockPoints[i] = this.GridFileProperties.Rows * (point.Ordinate + i) + point.Abscissa - (size - 1);
            }

            // Going from the end keeps each predecessor absolute when it is subtracted. Each entry
            // becomes the number of lines to skip after the previous column's size lines were
            // read: 191-(168+4) = 19, giving 122, 19, 19, 19.
            for (int index = size - 1; index >= 1; index--)
            {
                blockPoints[index] -= blockPoints[index - 1] + size;
            }

            // The four header lines are added to the first skip, giving 126 in the example.
            blockPoints[0] += 4;

            double[][] gridNorthing = GridInterpolationBase<GeographicPoint>.CreateGrid(size);
            double[][] gridEasting = GridInterpolationBase<GeographicPoint>.CreateGrid(size);
            double[][] gridAltitude = GridInterpolationBase<GeographicPoint>.CreateGrid(size);

            // The file is reopened on every call and read forward from the start, so the skips
            // only work if they are relative and applied in order.
            using (FileStream fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(fileStream))
            {
                for (int i = 0; i < size; i++)
                {
                    for (int j = 0; j < blockPoints[i]; j++)
                    {
                        reader.ReadLine();
                    }

                    for (int j = 0; j < size; j++)
                    {
                        string[]? values = reader.ReadLine()?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // A short or unparsable line is still consumed but leaves its cell as
                        // created. Once the file ends, ReadLine keeps returning null and every
                        // later cell is skipped.
                        if (values == null ||
                            values.Length < 6 ||
                            !double.TryParse(values[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double easting) ||
                            !double.TryParse(values[4], NumberStyles.Float, CultureInfo.InvariantCulture, out double northing) ||
                            !double.TryParse(values[5], NumberStyles.Float, CultureInfo.InvariantCulture, out double altitude))
                        {
                            continue;
                        }

                        // The row index is flipped, so the first line read in a column fills the
                        // last row. The column index i follows the block column.
                        gridNorthing[size - 1 - j][i] = easting;
                        gridEasting[size - 1 - j][i] = northing;
                        gridAltitude[size - 1 - j][i] = altitude;
                    }
                }
            }

            // The block's base corner is the grid start plus whole steps. For example, start
            // latitude 41, step 0.5 and abscissa 10 give 46.
            Angle latitude = this.GridFileProperties.Start.Latitude + point.Abscissa * this.GridFileProperties.Resolution.Latitude;
            Angle longitude = this.GridFileProperties.Start.Longitude + point.Ordinate * this.GridFileProperties.Resolution.Longitude;

            GeographicPoint basePoint = new GeographicPoint(latitude, longitude);

            // The grids are stored in this order; GridData keeps them with the base corner and the
            // file resolution.
            List<double[][]> grids = new List<double[][]>
            {
                gridNorthing,
                gridEasting,
                gridAltitude
            };

            GridData<GeographicPoint> gridData = new GridData<GeographicPoint>(grids, basePoint, this.GridFileProperties.Resolution);

            return gridData;
        }

        /// <summary>
        /// The cell is looked up at the input point itself, because the grid is indexed in the
        /// coordinates this path receives.
        /// </summary>
        private GeographicPoint ReverseGeo(GeographicPoint gp)
        {
            if (!this.GridData.Contains(gp))
            {
                // A cache hit replaces the current block and refreshes that cache entry, with no
                // file access.
                if (this.GetCache().TryGetGridData(gp, out GridData<GeographicPoint> data))
                {
                    this.GridData = data;

                    this.UpdateCacheItem(gp);
                }
                else
                {
                    if (this.AsynchronousGridUpdate)
                    {
                        // With asynchronous updates the block is loaded in the background. This
                        // call returns the point only axis-reordered, and later calls can use the
                        // loaded block.
                        _ = Task.Run(() => this.UpdateCache(gp));

                        return GeographicGridInterpolationBase.ConvertAxisOrder(gp, this._supportedAxis);
                    }

                    if (!this.UpdateCache(gp))
                    {
                        return GeographicGridInterpolationBase.ConvertAxisOrder(gp, this._supportedAxis);
                    }
                }
            }

            // Unless exactly one grid per supported axis is loaded, the point is returned
            // unshifted but reordered.
            if (this.GridData.Grids == null || this.GridData.Grids.Count != this._supportedAxis.Count)
            {
                return GeographicGridInterpolationBase.ConvertAxisOrder(gp, this._supportedAxis);
            }

            (double x, double y, double z) = this._geographicGeocentricConversionsReverse.ConvertForward(gp);

            // The interpolated values are subtracted from the geocentric coordinates, and the
            // longitude of the converted point is then reduced by _itrf.
            double[] valuesItrs = this.GetValues(gp);

            GeocentricPoint geocentricIntermediate = new GeocentricPoint(x - valuesItrs[0], y - valuesItrs[1], z - valuesItrs[2]);
            (double latitude, double longitude) = this._geographicGeocentricConversionsForward.ConvertReverse(geocentricIntermediate);

            // Altitude, epoch and axis flags are copied from the input, so only latitude and
            // longitude change.
            return new GeographicPoint(latitude, longitude - this._itrf, gp.Altitude, gp.Epoch, gp.LongitudeFirst, gp.AltitudeIsDepth);
        }

        private GeographicPoint ForwardGeo(GeographicPoint gp)
        {
            // A fixed shift gives a first estimate of the target position. It is used only to
            // choose and interpolate the grid; it is not added to the final result.
            double[] valuesItrs = new[] { -168.0, -60.0, 320.0 };

            // _itrf is added to the longitude before the geocentric conversion, the opposite of
            // the subtraction in ReverseGeo.
            GeographicPoint geographicIntermediate = new GeographicPoint(gp.Latitude, gp.Longitude + this._itrf);
            (double x, double y, double z) = this._geographicGeocentricConversionsForward.ConvertForward(geographicIntermediate);

            GeocentricPoint geocentricIntermediate = new GeocentricPoint(x + valuesItrs[0], y + valuesItrs[1], z + valuesItrs[2]);
            GeographicPoint converted = this._geographicGeocentricConversionsReverse.ConvertReverse(geocentricIntermediate);
            geographicIntermediate = new GeographicPoint(converted.Latitude, converted.Longitude);

            // Block loading and fallbacks match ReverseGeo, but they are keyed by the estimate.
            // Each fallback returns the original input point reordered, never the estimate.
            if (!this.GridData.Contains(geographicIntermediate))
            {
                if (this.GetCache().TryGetGridData(geographicIntermediate, out GridData<GeographicPoint> data))
                {
                    this.GridData = data;

                    this.UpdateCacheItem(geographicIntermediate);
                }
                else
                {
                    if (this.AsynchronousGridUpdate)
                    {
                        _ = Task.Run(() => this.UpdateCache(geographicIntermediate));

                        return GeographicGridInterpolationBase.ConvertAxisOrder(gp, this._supportedAxis);
                    }

                    if (!this.UpdateCache(geographicIntermediate))
                    {
                        return GeographicGridInterpolationBase.ConvertAxisOrder(gp, this._supportedAxis);
                    }
                }
            }

            if (this.GridData.Grids == null || this.GridData.Grids.Count != this._supportedAxis.Count)
            {
                return GeographicGridInterpolationBase.ConvertAxisOrder(gp, this._supportedAxis);
            }

            // The grid values are read at the estimate but added to the geocentric coordinates of
            // the shifted input, not of the estimate.
            double[] valuesItrf = this.GetValues(geographicIntermediate);
            GeocentricPoint geocentricFinal = new GeocentricPoint(x + valuesItrf[0], y + valuesItrf[1], z + valuesItrf[2]);
            converted = this._geographicGeocentricConversionsReverse.ConvertReverse(geocentricFinal);

            return new GeographicPoint(converted.Latitude, converted.Longitude, gp.Altitude, gp.Epoch, gp.LongitudeFirst, gp.AltitudeIsDepth);
        }
    }
}
