/*
 * Reads a text grid of geoid undulations, one node per line as easting, northing and value in a
 * transverse Mercator plane, and adds the interpolated value to the altitude of geographic points.
 * Initialize scans the whole file once to find the first node, the node spacing and the column and
 * row counts, which later block reads depend on. Convert projects each point to easting and
 * northing and makes sure the loaded block of nodes covers it, from the grid factory cache or by
 * calling TryUpdateBuffer synchronously or on a background task. It then builds a matching
 * interpolator and adds the signed result to the altitude. Blocks are read by counting lines from
 * the start of the file, so a node's position comes from its line order rather than from the
 * coordinates written on that line.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Provides interpolation of geoidal undulation grids in the HEPOS file format.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.HeposKastellorizoFileInterpolation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HeposGeoidFileInterpolation)]
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed partial class HeposGeoidFileInterpolation : GridInterpolationBase<GeographicPoint>
    {
        #region Private Fields

        /// <summary>
        /// Cache of node blocks, queried by projected location; Convert asks it for a covering
        /// block before going back to the file.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridFactory<TopocentricPoint> buffer;

        /// <summary>
        /// Maps geographic points to the grid's easting and northing plane; Convert uses the
        /// forward direction for each point, and Initialize uses the reverse direction to report
        /// the grid extent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TransverseMercatorProjection projection;

        /// <summary>
        /// Node count per row, found by Initialize from how many eastings rise past the first one;
        /// IsPointCloudInside bounds column indices with it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ushort columns;

        /// <summary>
        /// Block of nodes currently loaded around recent locations; it is replaced when a projected
        /// point falls outside it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridData<TopocentricPoint> gridData;

        /// <summary>
        /// Node spacing in projected units, used for both axes; Initialize derives it from the span
        /// of the first row.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double gridInterval;

        /// <summary>
        /// Row count: one for the first row plus each later line that repeats the last easting of
        /// the first row.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ushort rows;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object syncRoot = new object();

        /// <summary>
        /// Stays a NoInterpolator until CreateInterpolator has a block with nodes, and is reset to
        /// one when a block is empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IInterpolator topocentricInterpolator = new NoInterpolator();

        /// <summary>
        /// Reference node that GetValueAt measures offsets from; CreateInterpolator sets it to a
        /// node of the loaded block and clears it to null for an empty block.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TopocentricPoint topocentricOrigin = TopocentricPoint.Origin;

        /// <summary>
        /// Easting and northing of the first node in the file; column and row indices in
        /// GetSurroundingPoints and block corners in GetUpdatedGridData are counted from it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TopocentricPoint topocentricSouthwestCorner = TopocentricPoint.Origin;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HeposGeoidFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">The parameters of the transformation.</param>
        /// <param name="method">One of the <see cref="CoordinateOperationMethod.HeposKastellorizoFileInterpolation"/>
        /// or <see cref="CoordinateOperationMethod.HeposGeoidFileInterpolation"/> methods.</param>
        [SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
        public HeposGeoidFileInterpolation(HeposGeoidFileInterpolationParameters parameters,
            CoordinateOperationMethod method = CoordinateOperationMethod.HeposGeoidFileInterpolation)
            : base(parameters, method, AxesOrientation.EastNorth)
        {
            // The factory depends on InterpolationMethod, which is read here after the base
            // constructor has run.
            this.buffer = new GridFactory<TopocentricPoint>(4, this.InterpolationMethod);
            // The method picks the plane the grid file is written in: natural origin at latitude 0
            // and longitude 24 degrees with scale 0.9996, or longitude 30 degrees with scale 1.
            // Both use false easting 500000 and false northing -2000000 on GRS 1980. Any other
            // method value throws ArgumentOutOfRangeException.
            this.projection = method switch
            {
                CoordinateOperationMethod.HeposGeoidFileInterpolation => new TransverseMercatorProjection(
                                    new TransverseMercatorProjectionParameters(
                                        new GeographicPoint(0, 24, AngleUnit.Degree),
                                        new ScaleFactor(0.9996, ScaleFactorUnit.Unity),
                                        new TopocentricPoint(500000, -2000000),
                                        string.Empty),
                    ReferenceEllipsoid.Grs1980),

                CoordinateOperationMethod.HeposKastellorizoFileInterpolation => new TransverseMercatorProjection(
                                    new TransverseMercatorProjectionParameters(
                                        new GeographicPoint(0, 30, AngleUnit.Degree),
                                        new ScaleFactor(1.0, ScaleFactorUnit.Unity),
                                        new TopocentricPoint(500000, -2000000),
                                        string.Empty),
                    ReferenceEllipsoid.Grs1980),

                _ => throw new ArgumentOutOfRangeException(nameof(method)),
            };
        }

        #endregion

        #region GridInterpolationBase<GeographicPoint> Overrides

        /// <inheritdoc />
        public override GridInitializationResult Initialize()
        {
            // The base checks run first; if they fail, their stored result is returned and the
            // file is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
            {
                return this.InitializationResult;
            }

            // Read-only access with shared reading lets other readers open the same file at the
            // same time.
            using var fileStream = File.Open(
                this.FileName,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read);
            using TextReader reader = new StreamReader(fileStream);
            var line = string.Empty;
            // Skips blank lines. At end of file ReadLine gives null, which ends the loop and then
            // fails the three-field check, so an empty file is UnknownFileFormat.
            do
            {
                line = reader.ReadLine()?.Trim();
            } while (line?.Length == 0);

            // The first node must have exactly three space-separated fields, read as easting,
            // northing and value.
            var parameters = line?.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parameters == null || parameters.Length != 3)
            {
                this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                return this.InitializationResult;
            }

            // The second node is read past without checking it, because starting columnCount at 2
            // already counts it.
            do
            {
                line = reader.ReadLine()?.Trim();
            } while (line?.Length == 0);

            try
            {
                // The first node's easting and northing become the corner that every later node
                // index is counted from.
                var min = double.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                var originNorthing = double.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                // Counts start at two columns for the first two nodes and at one row for the first
                // row, whose end the first loop finds.
                var columnCount = (ushort)2;
                var rowCount = (ushort)1;
                // Ends up holding the easting of the last node in the first row.
                var previousNonZero = double.NaN;

                // Walks the first row: each easting above the first node's adds a column, and the
                // first easting not above it is taken as the start of the second row. For example,
                // eastings 100, 200, 300, 400 followed by 100 give columnCount 4 and
                // previousNonZero 400. If the file ends inside this loop, the null line fails the
                // field check, so at least two rows are needed.
                while (true)
                {
                    line = reader.ReadLine()?.Trim();
                    // Blank lines are skipped here without an end-of-stream test; a null line at
                    // end of file falls through to the field check instead.
                    if (line?.Length == 0)
                    {
                        continue;
                    }

                    parameters = line?.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parameters == null || parameters.Length != 3)
                    {
                        this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return this.InitializationResult;
                    }

                    var east = double.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                    if (east > min)
                    {
                        columnCount++;
                        previousNonZero = east;
                    }
                    else
                    {
                        break;
                    }
                }

                // Walks the remaining lines and counts a row each time a line's easting matches
                // the first row's last easting within 1e-6, stopping when Peek reports the end of
                // the stream. With three rows of four nodes, rows two and three each end at 400,
                // so rowCount becomes 3.
                while (true)
                {
                    line = reader.ReadLine()?.Trim();
                    if (line?.Length == 0)
                    {
                        // A blank line at the end of the stream stops the scan while parameters
                        // still holds the last data line.
                        if (reader.Peek() <= -1)
                        {
                            break;
                        }

                        continue;
                    }

                    parameters = line?.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parameters == null || parameters.Length != 3)
                    {
                        this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return this.InitializationResult;
                    }

                    var east = double.Parse(parameters[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                    if (Math.Abs(east - previousNonZero) < 1e-6)
                    {
                        rowCount++;
                    }

                    if (reader.Peek() <= -1)
                    {
                        break;
                    }
                }

                // The northing of the last data line read gives the opposite corner of the grid.
                var max = double.Parse(parameters[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                // The spacing is the first row's span divided by its gaps: eastings 100 to 400
                // over 4 columns give (400 - 100) / 3 = 100. The same value is used for northing
                // steps.
                var searchInterval = (previousNonZero - min) / (columnCount - 1);
                this.topocentricSouthwestCorner = new TopocentricPoint(min, originNorthing);
                this.gridInterval = searchInterval;
                this.columns = columnCount;
                this.rows = rowCount;
                // The reported extent runs from the first node to the last easting of the first
                // row and the northing of the last line, both converted back to geographic points.
                this.GridFileProperties = new GridFileProperties<GeographicPoint>(
                    Path.GetFileName(this.FileName),
                    new FileInfo(this.FileName).Length,
                    this.projection.ConvertReverse(new TopocentricPoint(min, originNorthing)),
                    this.projection.ConvertReverse(new TopocentricPoint(previousNonZero, max)),
                    GeographicPoint.NullIsland,
                    columnCount,
                    rowCount);
            }
            catch (FormatException)
            {
                // Any unparsable number in the scanned fields marks the file as an unknown format;
                // other exceptions, such as I/O errors, are not caught here.
                this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                return this.InitializationResult;
            }

            this.InitializationResult = GridInitializationResult.Success;
            return this.InitializationResult;
        }

        /// <inheritdoc />
        protected override GeographicPoint Convert(GeographicPoint point,
            CoordinateOperationDirection direction)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Initialization happens lazily, on the first conversion.
            if (!this.IsInitialized)
            {
                this.Initialize();
            }

            if (this.InitializationFailed)
            {
                // After a failed initialization, AllowInitializationError returns the point
                // unchanged; otherwise the altitude is set to NaN so the failure shows in the
                // result.
                return this.AllowInitializationError
                    ? point
                    : new GeographicPoint(
                        point.Latitude,
                        point.Longitude,
                        double.NaN,
                        point.Epoch,
                        point.LongitudeFirst,
                        point.AltitudeIsDepth);
            }

            // Grid nodes are addressed in the projected plane, so the point is converted to
            // easting and northing first.
            var location = this.projection.ConvertForward(point);
            // A new block is needed only when the point leaves the block already loaded.
            if (!this.gridData.Contains(location))
            {
                // A cached block is reused and an interpolator is rebuilt around the point without
                // reading the file.
                if (this.buffer.GetCache(location, out var buffer))
                {
                    this.gridData = buffer;
                    this.CreateInterpolator(location);
                }
                else if (this.AsynchronousGridUpdate)
                {
                    // With asynchronous updates, loading runs on a background task and this point
                    // gets a NaN altitude instead of waiting for it.
                    Task.Run(() => this.TryUpdateBuffer(location, point));
                    return new GeographicPoint(
                        point.Latitude,
                        point.Longitude,
                        double.NaN,
                        point.Epoch,
                        point.LongitudeFirst,
                        point.AltitudeIsDepth);
                }
                else if (!this.TryUpdateBuffer(location, point))
                {
                    // Synchronous loading failed, so the altitude is NaN.
                    return new GeographicPoint(
                        point.Latitude,
                        point.Longitude,
                        double.NaN,
                        point.Epoch,
                        point.LongitudeFirst,
                        point.AltitudeIsDepth);
                }
            }

            // An empty block, such as the one GetUpdatedGridData returns when a line cannot be
            // parsed, also gives NaN.
            if (this.gridData.Grids == null || this.gridData.Grids.Count == 0)
            {
                return new GeographicPoint(
                    point.Latitude,
                    point.Longitude,
                    double.NaN,
                    point.Epoch,
                    point.LongitudeFirst,
                    point.AltitudeIsDepth);
            }

            var result = this.GetValueAt(location);
            // The sign flips once for a reverse call and once for an operation set to reverse, so
            // the two flips cancel: a reverse call on a reverse operation adds the value, and a
            // forward call on it subtracts it.
            if (direction == CoordinateOperationDirection.Reverse)
            {
                result = -result;
            }

            if (this.OperationDirection == CoordinateOperationDirection.Reverse)
            {
                result = -result;
            }

            // Only the altitude changes; latitude, longitude, epoch and the axis and depth flags
            // are carried over.
            return new GeographicPoint(
                point.Latitude,
                point.Longitude,
                point.Altitude + result,
                point.Epoch,
                point.LongitudeFirst,
                point.AltitudeIsDepth);
        }

        #endregion

        #region GridInterpolationBase<GeographicPoint> Abstract Methods Implementations

        /// <inheritdoc />
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point,
            int size) => throw new NotSupportedException();

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the vertical offset at the given topocentric location.
        /// <param name="location">A <see cref="TopocentricPoint"/> describing the point to calculate.</param>
        /// </summary>
        private double GetValueAt(TopocentricPoint location)
        {
            // Position in node steps from topocentricOrigin, with x growing eastward and y growing
            // as northing decreases. With spacing 100, a point 250 east of the origin and 150
            // below its northing gives (2.5, 1.5).
            var normalizedEasting = (location.Easting - this.topocentricOrigin.Easting) /
                                      this.gridInterval;
            var normalizedNorthing = (this.topocentricOrigin.Northing - location.Northing) /
                                       this.gridInterval;
            var result = this.topocentricInterpolator.Interpolate(
                normalizedEasting,
                normalizedNorthing);

            return result;
        }

        /// <summary>
        /// Gets the surrounding points of the requested geographic location having the given count.
        /// <param name="location">A <see cref="TopocentricPoint"/> describing the point to calculate.</param>
        /// <param name="count">The point count.</param>
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        private ICoordinatePair<int> GetSurroundingPoints(TopocentricPoint location, int count)
        {
            if (location == null)
            {
                throw new ArgumentNullException(nameof(location));
            }

            // Fractional column index from the first node: with corner easting 100 and spacing
            // 100, easting 630 gives 5.3.
            var exactX = (location.Easting - this.topocentricSouthwestCorner.Easting) /
                         this.gridInterval;
            var roundedX = (ushort)Math.Round(exactX);
            int x;
            // A value within 1e-12 of a whole index is used as it is, so floating-point noise such
            // as 4.9999999999999 counts as node 5 instead of flooring to 4.
            if (Math.Abs(roundedX - exactX) < 1E-12)
            {
                x = roundedX;
            }
            else
            {
                // Odd window sizes center on the nearest node, and even sizes start at the node at
                // or below the point.
                x = count % 2 == 1 ? (int)Math.Round(exactX) : (int)Math.Floor(exactX);
            }

            var exactY = (location.Northing - this.topocentricSouthwestCorner.Northing) / this.gridInterval;
            var roundedY = (ushort)Math.Round(exactY);
            int y;
            if (Math.Abs(roundedY - exactY) < 1E-12)
            {
                y = roundedY;
            }
            else
            {
                // For even sizes y takes the ceiling, so it names the higher row index of the pair
                // that encloses the point.
                y = count % 2 == 1 ? (int)Math.Round(exactY) : (int)Math.Ceiling(exactY);
            }

            // Shifts to the first column and the highest row of the window. For count 4 and exact
            // (5.3, 7.4), floor and ceiling give (5, 8) and the result is (4, 9): columns 4 to 7
            // and rows 9 down to 6. For count 3 the nearest node (5, 7) gives (4, 8): columns 4 to
            // 6 and rows 8 down to 6.
            x -= ((count >> 1) - 1);
            if (count % 2 == 1)
            {
                x--;
            }

            y += ((count >> 1) - 1);
            if (count % 2 == 1)
            {
                y++;
            }

            ICoordinatePair<int> result = new CoordinatePair<int>(x, y);

            return result;
        }

        /// <summary>
        /// Determines if the surrounding points are inside the grid boundaries.
        /// </summary>
        /// <param name="surroundingPoints">An <see cref="ICoordinatePair{T}"/> containing the updated grid.</param>
        private bool IsPointCloudInside(ICoordinatePair<int> surroundingPoints)
        {
            if (surroundingPoints == null)
            {
                throw new ArgumentNullException(nameof(surroundingPoints));
            }

            // The window covers rows Ordinate - (points - 1) through Ordinate and columns Abscissa
            // through Abscissa + points - 1, and both ranges must lie within the counts from
            // Initialize. With 100 columns and 4 points, Abscissa 96 fits and 97 does not.
            var points = GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[this.InterpolationMethod];
            var latitudeIsInside = surroundingPoints.Ordinate - (points - 1) >= 0 &&
                surroundingPoints.Ordinate < this.rows;
            var longitudeIsInside = surroundingPoints.Abscissa >= 0 &&
                surroundingPoints.Abscissa + points <= this.columns;
            var result = latitudeIsInside && longitudeIsInside;

            return result;
        }

        /// <summary>
        /// Initializes the topocentric interpolator object.
        /// </summary>
        /// <param name="location">A <see cref="TopocentricPoint"/> describing the point to calculate.</param>
        private void CreateInterpolator(TopocentricPoint location)
        {
            // Without nodes there is nothing to interpolate, so the state falls back to a
            // NoInterpolator.
            if (this.gridData.Grids == null || this.gridData.Grids.Count == 0)
            {
                this.topocentricOrigin = null;
                this.topocentricInterpolator = new NoInterpolator();
                return;
            }

            // Offset of the point from the block origin in node steps, eastward and toward lower
            // northing.
            var buffer = GridInterpolationBase<TopocentricPoint>.GetInterpolationOrders()[this.InterpolationMethod];
            var normalizedEasting = (location.Easting - this.gridData.Origin.Easting) /
                                    this.gridInterval;
            var normalizedNorthing = (this.gridData.Origin.Northing - location.Northing) /
                                     this.gridInterval;
            // Offsets that fall before the block origin are clamped to its first node.
            if (normalizedEasting <= 0)
            {
                normalizedEasting = 0;
            }

            if (normalizedNorthing < 0)
            {
                normalizedNorthing = 0;
            }

            // Odd orders snap the reference node to the nearest node and even orders to the node
            // at or before the point, the same choice GetSurroundingPoints makes for the window.
            if (buffer % 2 == 1)
            {
                normalizedEasting = Math.Round(normalizedEasting);
                normalizedNorthing = Math.Round(normalizedNorthing);
            }
            else
            {
                normalizedEasting = Math.Floor(normalizedEasting);
                normalizedNorthing = Math.Floor(normalizedNorthing);
            }

            // The reference node is placed back in projected units, so GetValueAt can measure from
            // it.
            this.topocentricOrigin = new TopocentricPoint(
                this.gridData.Origin.Easting + (normalizedEasting * this.gridInterval),
                this.gridData.Origin.Northing - (normalizedNorthing * this.gridInterval));

            // Each interpolator wraps the block's first grid; any method not listed falls back to
            // NoInterpolator.
            switch (this.InterpolationMethod)
            {
                case GridInterpolationMethod.NearestNeighbor:
                    this.topocentricInterpolator =
                        new NearestNeighborInterpolator(this.gridData.Grids[0]);
                    break;

                case GridInterpolationMethod.Bilinear:
                    this.topocentricInterpolator =
                        new BilinearInterpolator(this.gridData.Grids[0]);
                    break;

                case GridInterpolationMethod.Biquadratic:
                    this.topocentricInterpolator =
                        new BiquadraticInterpolator(this.gridData.Grids[0]);
                    break;

                case GridInterpolationMethod.Bicubic:
                    this.topocentricInterpolator =
                        new BicubicInterpolator(this.gridData.Grids[0]);
                    break;

                case GridInterpolationMethod.BicubicSpline:
                    this.topocentricInterpolator =
                        new BicubicSplineInterpolator(this.gridData.Grids[0]);
                    break;

                case GridInterpolationMethod.OverhauserSpline:
                    this.topocentricInterpolator =
                        new OverhauserSplineInterpolator(this.gridData.Grids[0]);
                    break;

                case GridInterpolationMethod.InverseDistanceWeighting:
                    this.topocentricInterpolator =
                        new InverseDistanceWeightingInterpolator(
                            this.gridData.Grids[0]);
                    break;

                default:
                    this.topocentricInterpolator = new NoInterpolator();
                    break;
            }

            // Accuracy information is refreshed from the same grid each time a new interpolator is
            // built.
            this.GetOperationAccuracyInformation(
                this.GetAccuracyThresholds(),
                this.gridData.Grids[0]);
        }

        /// <summary>
        /// Gets an <see cref="GridData{T}"/> containing the values of the given interval.
        /// </summary>
        /// <param name="surroundingPoints">An <see cref="ICoordinatePair{T}"/> containing the updated grid.</param>
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        private GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> surroundingPoints)
        {
            if (surroundingPoints == null)
            {
                throw new ArgumentNullException(nameof(surroundingPoints));
            }

            // Block side length for the current method; the array from CreateGrid is filled as
            // grids[row][column] with that many rows and columns.
            var buffer = GridInterpolationBase<TopocentricPoint>.GetInterpolationOrders()[this.InterpolationMethod];
            var grids = GridInterpolationBase<TopocentricPoint>.CreateGrid(buffer);
            // The file is reopened and read from the start for each block load, because nodes are
            // located by counting lines.
            using var fileStream = File.Open(
                this.FileName,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read);
            using TextReader reader = new StreamReader(fileStream);
            var line = string.Empty;
            // Each nonblank line is one node and each row is GridFileProperties.Columns nodes
            // long, so the rows before the window take (Ordinate - (buffer - 1)) × Columns lines.
            // With buffer 4, Ordinate 9 and 100 columns, 600 lines are skipped. This relies on
            // Initialize having set GridFileProperties.
            var counter = 0;

            /* Skip the rows before the requested ones. */
            while (counter < (surroundingPoints.Ordinate - (buffer - 1)) * this.GridFileProperties.Columns)
            {
                // Blank lines are not counted as nodes.
                do
                {
                    line = reader.ReadLine()?.Trim();
                }
                while (line?.Length == 0);

                counter++;
            }

            /* Rows */
            for (var i = buffer - 1; i >= 0; i--)
            {
                /* Skip the columns before the requested ones. */
                for (var j = 0; j < surroundingPoints.Abscissa; j++)
                {
                    do
                    {
                        line = reader.ReadLine()?.Trim();
                    }
                    while (line?.Length == 0);
                }

                /* Columns */
                for (var j = 0; j < buffer; j++)
                {
                    do
                    {
                        line = reader.ReadLine()?.Trim();
                    }
                    while (line?.Length == 0);

                    // Only the third field, the value, is used; its position comes from the line
                    // count, so every row must list every node.
                    var collection = line?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (collection == null || collection.Length != 3 || !double.TryParse(
                            collection[2],
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture,
                            out var undulationImage))
                    {
                        // A missing line at end of file or an unparsable value gives a block with
                        // no grids, which Convert turns into a NaN altitude.
                        return new GridData<TopocentricPoint>(
                            new System.Collections.Generic.List<double[][]>(),
                            TopocentricPoint.Origin,
                            TopocentricPoint.Origin);
                    }

                    // With i counting down, the first file row of the window lands in grids[buffer
                    // - 1] and row Ordinate lands in grids[0].
                    grids[i][j] = undulationImage;
                }

                /* Skip the rest of the columns. */
                for (var j = 0; j < this.GridFileProperties.Columns - (surroundingPoints.Abscissa + buffer); j++)
                {
                    // Skipping the rest of the row keeps the line count lined up with the first
                    // column of the next row.
                    do
                    {
                        line = reader.ReadLine()?.Trim();
                    }
                    while (line?.Length == 0);
                }
            }

            // The block origin is the node at column Abscissa and row Ordinate, the row stored in
            // grids[0]; the spacing is passed in for both axes.
            var lowerLeftEasting = this.topocentricSouthwestCorner.Easting + (surroundingPoints.Abscissa *
                                   this.gridInterval);
            var lowerLeftNorthing = this.topocentricSouthwestCorner.Northing + (surroundingPoints.Ordinate *
                                   this.gridInterval);
            var result = new GridData<TopocentricPoint>(
                new System.Collections.Generic.List<double[][]>
                {
                    grids
                },
                new TopocentricPoint(lowerLeftEasting,
                    lowerLeftNorthing),
                new TopocentricPoint(this.gridInterval, this.gridInterval));

            return result;
        }

        #endregion
    }
}
