/*
 * Adds geoid heights from a BGGeoid98 binary grid to the altitude of geographic points. Each point
 * is first projected to a transverse Mercator plane on GRS80. Its easting and northing then select
 * a window of nodes spaced 300 m apart. The window is taken from a cache or read from the file,
 * then handed to an interpolator chosen by the configured method. The current window, its
 * interpolator and its anchor node are instance state shared across calls, so later points that
 * fall inside the same window reuse it. Convert runs Initialize lazily, and Initialize must
 * succeed before any value is read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Service heights interpolation in the Bulgarian geoid model (BGGeoid98) for Grs80 reference ellipsoid.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.BulgarianGeoidFileInterpolation)]
    [GeographicTransformation(GridInterpolation = true, Forward = true, Reverse = true)]
    public sealed partial class BulgarianGeoidFileInterpolation : GridInterpolationBase<GeographicPoint>
    {
        #region Private fields

        /// <summary>
        /// Grid cache consulted in Convert before the file is read; it is built with the configured
        /// interpolation method.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridFactory<TopocentricPoint> _validator;

        /// <summary>
        /// Window currently used for interpolation; Convert replaces it when a point falls outside
        /// it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridData<TopocentricPoint> _refGridData;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Reference node of the file grid in projected metres: column indexes count eastward and
        /// row indexes count southward from it, in 300 m steps.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint _l811 = new TopocentricPoint((Length)128717.955, (Length)4902793.36);

        /// <summary>
        /// Projection applied to every input point before grid lookup: central meridian 27°, scale
        /// 0.9996, false easting 500000 m, on GRS80.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TransverseMercatorProjection _stereo70P = new TransverseMercatorProjection(
            new TransverseMercatorProjectionParameters(new GeographicPoint(0d, 27d, AngleUnit.Degree), (ScaleFactor)0.9996,
                new TopocentricPoint((Length)500000d, (Length)0d), string.Empty), ReferenceEllipsoid.Grs1980);

        /// <summary>
        /// Stays a NoInterpolator until UpdateInterpolator selects one for a loaded window.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IInterpolator _interpolator = new NoInterpolator();

        /// <summary>
        /// Grid node from which InterpolateValue measures its offsets; set by UpdateInterpolator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TopocentricPoint _interpolationPoint = TopocentricPoint.Origin;

        #endregion

        #region Initialization

        /// <summary>
        /// Parametrized constructor.
        /// </summary>
        /// <param name="parameters">Parameters for grid interpolation method.</param>
        public BulgarianGeoidFileInterpolation(BulgarianGeoidFileInterpolationParameters parameters) :
            base(parameters, CoordinateOperationMethod.BulgarianGeoidFileInterpolation, AxesOrientation.EastSouth)
        {
            _validator = new GridFactory<TopocentricPoint>(4, InterpolationMethod);
        }

        /// <inheritdoc />
        public override GridInitializationResult Initialize()
        {
            // A failed base check is reported as is, using the result the base already stored.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            // Only a file named BGGEOID98.GSF is accepted, compared without regard to case.
            if (Path.GetFileName(FileName).ToUpperInvariant() != "BGGEOID98.GSF")
            {
                InitializationResult = GridInitializationResult.UnknownFileFormat;
                return InitializationResult;
            }

            //file size should be = 134 + 1095 x 1671 x 4 = 7319114
            var fileInfo = new FileInfo(FileName ?? string.Empty);
            // Any length other than the 134-byte header plus 1095 rows of 1671 four-byte floats is
            // treated as an incomplete file.
            if (fileInfo.Length != 7319114)
            {
                InitializationResult = GridInitializationResult.IncompleteFile;
                return InitializationResult;
            }

            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        #endregion

        #region Conversions

        /// <inheritdoc />
        protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Initialization is lazy, so the first conversion triggers the file checks.
            if (!IsInitialized)
                Initialize();

            // After a failed initialization, the point comes back unchanged when errors are
            // allowed, otherwise with a NaN altitude.
            if (InitializationFailed)
                return AllowInitializationError
                    ? point
                    : new GeographicPoint(point.Latitude, point.Longitude, double.NaN, point.Epoch,
                        point.LongitudeFirst, point.AltitudeIsDepth);
            var inputPoint = _stereo70P.ConvertForward(point);

            // A point outside the current window tries the cache first; on a hit, the window and
            // interpolator are swapped without touching the file.
            if (!_refGridData.Contains(inputPoint))
            {
                GridData<TopocentricPoint> gridData;
                if (_validator.GetCache(inputPoint, out gridData))
                {
                    _refGridData = gridData;
                    UpdateInterpolator(inputPoint);
                }
                else
                {
                    if (AsynchronousGridUpdate)
                    {
                        // In asynchronous mode the load runs in the background, and this call does
                        // not wait: it returns a NaN altitude at once.
                        Task.Run(() => UpdateGridData(inputPoint, point));
                        return new GeographicPoint(point.Latitude, point.Longitude, double.NaN, point.Epoch,
                            point.LongitudeFirst, point.AltitudeIsDepth);
                    }

                    // Synchronous load; a false result yields a NaN altitude.
                    if (!UpdateGridData(inputPoint, point))
                        return new GeographicPoint(point.Latitude, point.Longitude, double.NaN, point.Epoch,
                            point.LongitudeFirst, point.AltitudeIsDepth);
                }
            }

            // in use when interpolation grid is out of the input data coverage
            if (_refGridData.Grids == null)
                return new GeographicPoint(point.Latitude, point.Longitude, double.NaN, point.Epoch,
                    point.LongitudeFirst, point.AltitudeIsDepth);

            var interpolatedValue = InterpolateValue(inputPoint);

            // Reverse conversion subtracts the geoid value. A second negation follows for a
            // reverse-configured operation, so a Reverse call on such an operation adds the value
            // again.
            if (direction == CoordinateOperationDirection.Reverse)
                interpolatedValue = -interpolatedValue;

            // if grid is inverse, get back direct input value
            if (OperationDirection == CoordinateOperationDirection.Reverse)
                interpolatedValue = -interpolatedValue;

            // The interpolated value is added to the input altitude, while latitude, longitude and
            // the remaining fields are kept.
            return new GeographicPoint(point.Latitude, point.Longitude, point.Altitude + interpolatedValue,
                point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }

        /// <inheritdoc />
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Offsets are measured in cell units from the anchor node, with y growing southward. For
        /// example, a point 450 m east and 150 m south of the anchor gives dx 1.5 and dy 0.5.
        /// </summary>
        private double InterpolateValue(TopocentricPoint source)
        {
            var dx = (source.Easting - _interpolationPoint.Easting) / 300;
            var dy = (_interpolationPoint.Northing - source.Northing) / 300;
            var value = _interpolator.Interpolate(dx, dy);
            return value;
        }

        private void UpdateInterpolator(TopocentricPoint point)
        {
            IInterpolator interpolator;

            // With no grid loaded, the anchor is cleared and a NoInterpolator is installed.
            if (_refGridData.Grids == null || _refGridData.Grids.Count == 0)
            {
                _interpolationPoint = null;
                _interpolator = new NoInterpolator();
                return;
            }

            // The window size in nodes for the configured method decides how the anchor is chosen.
            var gridSize = GetInterpolationOrders()[InterpolationMethod];

            // Normalized horizontal offsetting of given source position to offsetted integer column
            var x = (point.Easting - _refGridData.Origin.Easting) / 300;

            // Normalized vertical offsetting of given point to offsetted integer row
            var y = (_refGridData.Origin.Northing - point.Northing) / 300;

            // Points west or north of the window origin are clamped to its first column or row.
            if (x <= 0)
                x = 0;

            if (y < 0)
                y = 0;

            // Odd window sizes anchor on the nearest node, even sizes on the node to the
            // north-west. For example, x = 2.6 gives 3 for an odd size and 2 for an even one.
            if ((gridSize & 1) == 1)
            {
                x = Math.Round(x);
                y = Math.Round(y);
            }
            else
            {
                x = Math.Floor(x);
                y = Math.Floor(y);
            }

            _interpolationPoint = new TopocentricPoint((Length)(_refGridData.Origin.Easting + x * 300),
                (Length)(_refGridData.Origin.Northing - y * 300));

            // Each interpolator reads the window's first grid; any method not listed falls back to
            // NoInterpolator.
            switch (InterpolationMethod)
            {
                case GridInterpolationMethod.NearestNeighbor:
                    interpolator = new NearestNeighborInterpolator(_refGridData.Grids[0]);
                    break;
                case GridInterpolationMethod.Bilinear:
                    interpolator = new BilinearInterpolator(_refGridData.Grids[0]);
                    break;
                case GridInterpolationMethod.Biquadratic:
                    interpolator = new BiquadraticInterpolator(_refGridData.Grids[0]);
                    break;
                case GridInterpolationMethod.Bicubic:
                    interpolator = new BicubicInterpolator(_refGridData.Grids[0]);
                    break;
                case GridInterpolationMethod.BicubicSpline:
                    interpolator = new BicubicSplineInterpolator(_refGridData.Grids[0]);
                    break;
                case GridInterpolationMethod.OverhauserSpline:
                    interpolator = new OverhauserSplineInterpolator(_refGridData.Grids[0]);
                    break;
                case GridInterpolationMethod.InverseDistanceWeighting:
                    interpolator = new InverseDistanceWeightingInterpolator(_refGridData.Grids[0]);
                    break;
                default:
                    interpolator = new NoInterpolator();
                    break;
            }

            _interpolator = interpolator;

            // data are already in memory for this interpolation - no need for other calculations
            CheckIfGridIsInMemoryAndIfSoStoreIt(GetGridCoordinates(), _refGridData.Grids[0]);
        }

        /// <summary>
        /// Converts a projected point into the file row and column of the top-left node of a
        /// gridSize-wide window around it.
        /// </summary>
        private ICoordinatePair<int> GetNewTopocentricGridCoordinates(TopocentricPoint point, int gridSize)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Grid index from west
            var x = (point.Easting - _l811.Easting) / 300;
            var xNorm = (ushort)Math.Round(x);
            int abscissa;

            // A value within 1e-12 of a whole number is taken as that node, so 9.9999999999999
            // does not floor to 9.
            if (Math.Abs(xNorm - x) < 1e-12) // normotize due to double imprecision
                abscissa = xNorm;
            else
            {
                if (gridSize % 2 == 1)
                    abscissa = (int)Math.Round(x);
                else
                    abscissa = (int)Math.Floor(x);
            }

            // Grid ordinate from north (is inverse because of local/topocentric greed system)
            var y = (_l811.Northing - point.Northing) / 300;
            var yNorm = (ushort)Math.Round(y);
            int ordinate;
            if (Math.Abs(yNorm - y) < 1e-12) // normotize due to double imprecision
                ordinate = yNorm;
            else
            {
                if (gridSize % 2 == 1)
                    ordinate = (int)Math.Round(y);
                else
                    ordinate = (int)Math.Floor(y);
            }

            // Shifts the index back to the window start. For size 4, x = 10.4 floors to 10 and
            // becomes 9, giving columns 9 to 12. For size 3, x = 10.4 rounds to 10, shifts by 0
            // and then by 1 more to 9, which centres 10 in columns 9 to 11.
            abscissa -= (gridSize >> 1) - 1;
            if (gridSize % 2 == 1)
                abscissa--;

            ordinate -= (gridSize >> 1) - 1;
            if (gridSize % 2 == 1)
                ordinate--;
            return new CoordinatePair<int>(abscissa, ordinate);
        }

        private bool IsGridInBounds(ICoordinatePair<int> originGridCoodinate)
        {
            if (originGridCoodinate == null)
                throw new ArgumentNullException(nameof(originGridCoodinate));

            var gridSize = GetInterpolationOrders()[InterpolationMethod];
            const int numberAbscissas = 1095;
            const int numberOrdinates = 1671;

            // The window must start at row and column 0 or later and end within 1095 rows and 1671
            // columns. With size 4, row 1091 is the last valid start.
            return originGridCoodinate.Ordinate >= 0 &&
                   originGridCoodinate.Ordinate + gridSize <= numberAbscissas &&
                   originGridCoodinate.Abscissa >= 0 &&
                   originGridCoodinate.Abscissa + gridSize <= numberOrdinates;
        }

        private GridData<TopocentricPoint> GetActualStereoGrid(ICoordinatePair<int> point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            var gridSize = GetInterpolationOrders()[InterpolationMethod];
            var grid = CreateGrid(gridSize);
            var indexes = new int[gridSize];
            for (var i = 0; i < gridSize; i++)
                indexes[i] = 1671 * (point.Ordinate + i) + point.Abscissa;
            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var binaryReader = new BinaryReader(fileStream))
            {
                long position = 134 + indexes[0] * 4; // skip 134 bytes of the header
                binaryReader.BaseStream.Seek(position, SeekOrigin.Begin);
                for (var y = 0; y < gridSize; y++) // y is inverse before interpolation calculaton
                {
                    if (y > 0)
                    {
                        // After a row is read, the stream sits gridSize floats past the last seek,
                        // so this relative jump lands on the next row's start. For size 4 the jump
                        // is 1671 × 4 − 16 = 6668 bytes.
                        var offset = 134 + indexes[y] * 4 - (gridSize * 4 + position);
                        position = binaryReader.BaseStream.Seek(offset, SeekOrigin.Current);
                    }

                    for (var x = 0; x < gridSize; x++)
                    {
                        var value = binaryReader.ReadSingle();
                        // Values whose integer part is 9999 become NaN; all others are stored
                        // negated.
                        grid[y][x] = ((int)value == 9999 ? double.NaN : -value);
                    }
                }

                // The window origin is its top-left node, offset from the reference node by 300 m
                // east per column and 300 m south per row.
                var origin = new TopocentricPoint((Length)(_l811.Easting + point.Abscissa * 300),
                    (Length)(_l811.Northing - point.Ordinate * 300));
                return new GridData<TopocentricPoint>(new System.Collections.Generic.List<double[][]> { grid }, origin,
                    new TopocentricPoint((Length)300d, (Length)300d));
            }
        }

        #endregion
    }
}
