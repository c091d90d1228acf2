/*
 * Applies NTv2 latitude and longitude shifts to geographic points, reading the shifts from ASCII
 * or binary grid files. Initialize reads every file's headers into one list of sub-grid
 * descriptors. It sorts that list finest resolution first and records the combined extent. A
 * forward conversion finds the first sub-grid holding the point and reads the enclosing cell's
 * nodes from disk, then caches them and interpolates bilinearly. A reverse conversion inverts the
 * forward shift by fixed-point iteration. Lookups, cache loads and grid swaps all run under one
 * lock, which an optional background refresh also takes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Ntv2AsciiFileInterpolation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Ntv2BinaryFileInterpolation)]
    public sealed partial class Ntv2FileInterpolation: GridInterpolationBase<GeographicPoint>,
        ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Stop threshold for ConvertIteratively: 0.0001 arc-second expressed in radians, compared
        /// against the forward-converted latitude and longitude error.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double convergenceTolerance = ZalriVia.Geodesy.Angle.ToRadian(0.0001, AngleUnit.ArcSecond);
        
        /// <summary>
        /// Order of this list fixes the order of the grids in GridData: index 0 holds the latitude
        /// shifts and index 1 the longitude shifts. ConvertDirectly rejects grid data whose grid
        /// count differs from this list's count.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<GeographicAxis> shiftAxes = new List<GeographicAxis>
        {
            GeographicAxis.Latitude,
            GeographicAxis.Longitude
        };

        /// <summary>
        /// Filled by InitializeAsciiFiles or InitializeBinaryFiles, then sorted ascending by
        /// resolution in Initialize, so FindSubGrid meets the finest sub-grids first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<GeographicSubGridFileProperties> subGridFileProperties = new List<GeographicSubGridFileProperties>();

        /// <summary>
        /// Serializes reads and swaps of GridData and the interpolators between callers and the
        /// background task queued in ConvertDirectly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object syncRoot = new object();

        public Ntv2FileInterpolation(Ntv2FileInterpolationParameters parameters, CoordinateOperationMethod method)
            : base(parameters, method, AxesOrientation.WestNorth)
        {
            // Both file methods accept only bilinear interpolation, because the cell readers
            // always load a two-dimensional block of nodes per row; any other method or
            // interpolation throws.
            switch (method)
            {
                case CoordinateOperationMethod.Ntv2AsciiFileInterpolation:
                case CoordinateOperationMethod.Ntv2BinaryFileInterpolation:
                    if (((IGridInterpolationParameters)parameters).InterpolationMethod != GridInterpolationMethod.Bilinear)
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so items added or removed through it change
        /// what FindSubGrid and Initialize see.
        /// </summary>
        public ICollection<GeographicSubGridFileProperties> SubGridFileProperties
        {
            get =>
                this.subGridFileProperties;
        }
        
        /// <summary>
        /// Resolves the file list, reads all sub-grid headers, then publishes the combined extent;
        /// the result is stored in InitializationResult as well as returned.
        /// </summary>
        public override GridInitializationResult Initialize()
        {
            string text;
            string[] array;
            GridInitializationResult gridInitializationResult;
            GridInitializationResult gridInitializationResult2 = base.Initialize();
            // On success the name is used as one path; when the base reports it missing, the name
            // is split on commas and each part is searched for. Any other base result is returned
            // unchanged without reading files.
            switch (gridInitializationResult2)
            {
                case GridInitializationResult.Success:
                    array = new[]
                    {
                        this.FileName
                    };
                    break;
                case GridInitializationResult.FileNotFound:
                    array = GridInterpolationBase<GeographicPoint>.FindFilePaths(this.FileName.Split(new[]
                    {
                        ','
                    }), true);
                    break;
                default:
                    return base.InitializationResult;
            }
            if (array.Length == 0)
            {
                base.InitializationResult = GridInitializationResult.FileNotFound;
                gridInitializationResult = base.InitializationResult;
            }
            else
            {
                switch (this.Method)
                {
                    case CoordinateOperationMethod.Ntv2AsciiFileInterpolation:
                        gridInitializationResult = this.InitializeAsciiFiles(array);
                        break;
                    case CoordinateOperationMethod.Ntv2BinaryFileInterpolation:
                        gridInitializationResult = this.InitializeBinaryFiles(array);
                        break;
                    default:
                        throw new NotSupportedException();
                }
                GridInitializationResult gridInitializationResult3 = gridInitializationResult;
                if (gridInitializationResult3 == GridInitializationResult.Success)
                {
                    // Sorting before the extent loop makes index 0 the finest sub-grid, which
                    // FindSubGrid relies on to prefer the densest match.
                    this.subGridFileProperties.Sort(new Comparison<GeographicSubGridFileProperties>(Ntv2FileInterpolation.CompareByResolution));
                    // Start values are plus and minus pi/2 and pi radians. Each bound is then
                    // tightened or widened by the loop below: the largest end latitude, smallest
                    // start latitude, largest start longitude and smallest end longitude.
                    double num = -1.5707963267948966;
                    double num2 = 1.5707963267948966;
                    double num3 = -3.141592653589793;
                    double num4 = 3.141592653589793;
                    GeographicSubGridFileProperties geographicSubGridFileProperties = this.subGridFileProperties[0];
                    GeographicPoint geographicPoint = geographicSubGridFileProperties.Resolution;
                    geographicSubGridFileProperties = this.subGridFileProperties[0];
                    int num5 = geographicSubGridFileProperties.Columns;
                    geographicSubGridFileProperties = this.subGridFileProperties[0];
                    int num6 = geographicSubGridFileProperties.Rows;
                    // A single sub-grid keeps its own resolution and dimensions; with several, no
                    // common values exist, so NullIsland and zero columns and rows are reported
                    // instead.
                    if (this.subGridFileProperties.Count > 1)
                    {
                        geographicPoint = GeographicPoint.NullIsland;
                        num5 = 0;
                        num6 = 0;
                    }
                    foreach (GeographicSubGridFileProperties geographicSubGridFileProperties2 in this.subGridFileProperties)
                    {
                        if (geographicSubGridFileProperties2.End.Latitude > num)
                        {
                            num = geographicSubGridFileProperties2.End.Latitude;
                        }
                        if (geographicSubGridFileProperties2.Start.Latitude < num2)
                        {
                            num2 = geographicSubGridFileProperties2.Start.Latitude;
                        }
                        if (geographicSubGridFileProperties2.Start.Longitude > num3)
                        {
                            num3 = geographicSubGridFileProperties2.Start.Longitude;
                        }
                        if (geographicSubGridFileProperties2.End.Longitude < num4)
                        {
                            num4 = geographicSubGridFileProperties2.End.Longitude;
                        }
                    }
                    // Sums file sizes and builds a comma-separated list of bare file names, for
                    // example "a.gsb, b.gsb" with a total of the two lengths.
                    long num7 = 0L;
                    text = string.Empty;
                    foreach (string text2 in array)
                    {
                        num7 += new FileInfo(text2).Length;
                        if (text.Length > 0)
                        {
                            text += ", ";
                        }
                        text += Path.GetFileName(text2);
                    }
                    this.GridFileProperties = new GridFileProperties<GeographicPoint>(text, num7,
                        new GeographicPoint(num2, num3), new GeographicPoint(num, num4), geographicPoint, num5, num6);
                }
                base.InitializationResult = gridInitializationResult3;
                gridInitializationResult = gridInitializationResult3;
            }
            return gridInitializationResult;
        }

        protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
        {
            // Only Reverse goes through the iterative inverse; every other direction value applies
            // the shift directly.
            return (direction != CoordinateOperationDirection.Reverse) ? this.ConvertDirectly(point, direction) : this.ConvertIteratively(point, direction);
        }

        /// <summary>
        /// Cells are loaded per point through UpdateGridData, so this base hook is not supported
        /// here.
        /// </summary>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Orders by latitude resolution, then by longitude resolution, both ascending. For
        /// example, 30" by 30" sorts before 300" by 300", and ties on latitude fall back to
        /// longitude.
        /// </summary>
        private static int CompareByResolution(GeographicSubGridFileProperties first, GeographicSubGridFileProperties second)
        {
            return (first.Resolution.Latitude <= second.Resolution.Latitude)
                ? ((first.Resolution.Latitude >= second.Resolution.Latitude)
                    ? ((first.Resolution.Longitude <= second.Resolution.Longitude)
                        ? ((first.Resolution.Longitude >= second.Resolution.Longitude) ? 0 : -1)
                        : 1)
                    : -1)
                : 1;
        }

        /// <summary>
        /// Column index counts from the sub-grid start toward decreasing longitude values, and the
        /// row index counts from the start toward increasing latitude values. An index within 1e-12
        /// of an integer snaps to it; otherwise the ceiling is taken. For example, an offset of 2.5
        /// cells gives 3, and 2.0000000000001 gives 2. Either way, the returned node is the far
        /// corner of the enclosing cell.
        /// </summary>
        private static ICoordinatePair<int> GetGridIndex(GeographicSubGridFileProperties subGrid, GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException();
            }
            double num = (subGrid.Start.Longitude - point.Longitude)/subGrid.Resolution.Longitude;
            ushort num2 = (ushort) Math.Round(num);
            int x2;
            if (Math.Abs(num2 - num) < 1E-12)
            {
                x2 = num2;
            }
            else
            {
                x2 = (int) Math.Ceiling(num);
            }
            double num3 = (point.Latitude - subGrid.Start.Latitude)/subGrid.Resolution.Latitude;
            ushort num4 = (ushort) Math.Round(num3);
            int y;
            if (Math.Abs(num4 - num3) < 1E-12)
            {
                y = num4;
            }
            else
            {
                y = (int) Math.Ceiling(num3);
            }
            return new CoordinatePair<int>(x2, y);
        }

        /// <summary>
        /// Reads the four nodes around (column, row) by skipping lines. Position holds the line
        /// count before the sub-grid's first node, and each node is taken as one line. When the
        /// file ends early, it returns grid data with an empty grid list.
        /// </summary>
        private static GridData<GeographicPoint> ReadAsciiGridData(GeographicSubGridFileProperties subGrid, int column, int row)
        {
            GridData<GeographicPoint> result;
            using (FileStream fileStream = File.Open(subGrid.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader streamReader = new StreamReader(fileStream))
            {
                int num = 0;
                // Line offset of node (row - 1, column - 1). For example, with Position 22, 10
                // columns, row 3 and column 4, 22 + 20 + 3 = 45 lines are skipped.
                long num2 = subGrid.Position + subGrid.Columns*(row - 1L) + (column - 1);
                List<double[][]> list = new List<double[][]>
                {
                    GridInterpolationBase<GeographicPoint>.CreateGrid(2),
                    GridInterpolationBase<GeographicPoint>.CreateGrid(2)
                };
                while (num < num2)
                {
                    if (streamReader.Peek() == -1)
                    {
                        return new GridData<GeographicPoint>(new List<double[][]>(), GeographicPoint.NullIsland, GeographicPoint.NullIsland);
                    }
                    streamReader.ReadLine();
                    num++;
                }
                // The first two nodes read fill row index 1, stored at k = 1 and then k = 0.
                // Skipping Columns - 2 lines then lands on the same two columns one row further
                // on, and those fill row index 0.
                for (int i = 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        long num3 = subGrid.Columns - 2L;
                        for (int j = 0; j < num3; j++)
                        {
                            if (streamReader.Peek() == -1)
                            {
                                return new GridData<GeographicPoint>(new List<double[][]>(), GeographicPoint.NullIsland,
                                    GeographicPoint.NullIsland);
                            }
                            streamReader.ReadLine();
                        }
                    }
                    for (int k = 1; k >= 0; k--)
                    {
                        GeographicNtv2Coordinate geographicNtv2Coordinate = new GeographicNtv2Coordinate(streamReader);
                        // Grid 0 takes the negated SouthShiftSeconds value and grid 1 takes
                        // EastShiftSeconds, matching the order of shiftAxes.
                        list[0][i][k] = -geographicNtv2Coordinate.SouthShiftSeconds;
                        list[1][i][k] = geographicNtv2Coordinate.EastShiftSeconds;
                    }
                }
                list[0] = GeographicGridInterpolationBase.Convert(list[0], AngleUnit.ArcSecond);
                list[1] = GeographicGridInterpolationBase.Convert(list[1], AngleUnit.ArcSecond);
                // Origin is the node at (column, row), found by stepping from the sub-grid start
                // by whole resolutions. Longitude is subtracted to match GetGridIndex's direction.
                GeographicPoint origin = new GeographicPoint(subGrid.Start.Latitude + row*subGrid.Resolution.Latitude,
                    subGrid.Start.Longitude - column*subGrid.Resolution.Longitude);
                result = new GridData<GeographicPoint>(list, origin, subGrid.Resolution);
            }
            return result;
        }

        /// <summary>
        /// Binary form of the cell reader. Position is a byte offset and each node record is taken
        /// as 16 bytes, so nodes are reached by seeking instead of skipping lines.
        /// </summary>
        private static GridData<GeographicPoint> ReadBinaryGridData(GeographicSubGridFileProperties subGrid, int column, int row)
        {
            // Bilinear order sets both how many rows and how many nodes per row are read.
            int num = GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[GridInterpolationMethod.Bilinear];
            int[] array = new int[num];
            for (int i = 0; i < array.Length; i++)
            {
                // Record index of the first node of each row in the block, starting at row - 1 and
                // column - 1.
                array[i] = subGrid.Columns*(row + i - 1) + column - 1;
            }
            List<double[][]> list = new List<double[][]>
            {
                GridInterpolationBase<GeographicPoint>.CreateGrid(num),
                GridInterpolationBase<GeographicPoint>.CreateGrid(num)
            };
            GridData<GeographicPoint> result;
            using (FileStream fileStream = File.Open(subGrid.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader binaryReader = new BinaryReader(fileStream))
            {
                long value = subGrid.Position + array[0]*16;
                binaryReader.BaseStream.Seek(value, SeekOrigin.Begin);
                // Rows are filled from the last index down. Before each later row, the seek offset
                // is relative to the current position, which is value plus num records past the
                // previous row start. The offset therefore lands on that row's first node. Seek
                // returns the new absolute position, which becomes the next value.
                for (int j = num - 1; j >= 0; j--)
                {
                    if (j < num - 1)
                    {
                        long offset = subGrid.Position + array[num - (1 + j)]*16 - (num*16 + value);
                        value = binaryReader.BaseStream.Seek(offset, SeekOrigin.Current);
                    }
                    for (int k = num - 1; k >= 0; k--)
                    {
                        GeographicNtv2Coordinate geographicNtv2Coordinate = new GeographicNtv2Coordinate(binaryReader);
                        list[0][j][k] = -geographicNtv2Coordinate.SouthShiftSeconds;
                        list[1][j][k] = geographicNtv2Coordinate.EastShiftSeconds;
                    }
                }
                list[0] = GeographicGridInterpolationBase.Convert(list[0], AngleUnit.ArcSecond);
                list[1] = GeographicGridInterpolationBase.Convert(list[1], AngleUnit.ArcSecond);
                GeographicPoint origin = new GeographicPoint(subGrid.Start.Latitude + row*subGrid.Resolution.Latitude,
                    subGrid.Start.Longitude - column*subGrid.Resolution.Longitude);
                result = new GridData<GeographicPoint>(list, origin, subGrid.Resolution);
            }
            return result;
        }
        
        /// <summary>
        /// Inverts the direct shift. It starts from the opposite-direction shift of the target,
        /// applies the opposite shift to the current guess, and moves the guess by the remaining
        /// error. It stops once the shifted guess lies within convergenceTolerance of the target on
        /// both axes. Each iteration applies the correction before testing, so the returned point
        /// is one step past the tested guess.
        /// </summary>
        private GeographicPoint ConvertIteratively(GeographicPoint point, CoordinateOperationDirection direction)
        {
            CoordinateOperationDirection oppositeDirection = (direction == CoordinateOperationDirection.Forward)
                ? CoordinateOperationDirection.Reverse
                : CoordinateOperationDirection.Forward;
            GeographicPoint result = this.ConvertDirectly(point, oppositeDirection);
            int num = 0;
            while (true)
            {
                // Caps the loop at 30 passes; without convergence the result is NaN in latitude
                // and longitude, keeping altitude and epoch.
                if (num++ == 30)
                {
                    break;
                }
                GeographicPoint geographicPoint = this.ConvertDirectly(result, oppositeDirection);
                double latitude = result.Latitude + point.Latitude - geographicPoint.Latitude;
                double longitude = result.Longitude + point.Longitude - geographicPoint.Longitude;
                result = new GeographicPoint(latitude, longitude, point.Altitude, point.Epoch, point.LongitudeFirst,
                    point.AltitudeIsDepth);
                if (Math.Abs(geographicPoint.Latitude - point.Latitude) <= this.convergenceTolerance &&
                    Math.Abs(geographicPoint.Longitude - point.Longitude) <= this.convergenceTolerance)
                {
                    return result;
                }
            }
            return new GeographicPoint(double.NaN, double.NaN, point.Altitude, point.Epoch);
        }
        
        /// <summary>
        /// Loads the grid lazily on first use. When initialization failed, it returns the point
        /// unchanged if errors are allowed, or NaN on both shift axes otherwise.
        /// </summary>
        private GeographicPoint ConvertDirectly(GeographicPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
            {
                throw new ArgumentNullException();
            }
            if (!base.IsInitialized)
            {
                this.Initialize();
            }
            GeographicPoint result;
            if (base.InitializationFailed)
            {
                result = (base.AllowInitializationError ? point : GeographicGridInterpolationBase.CreateNaN(point, this.shiftAxes));
            }
            else lock (this.syncRoot)
            {
                // Cell lookup order is the current cell, then the provider cache, then a file
                // read. In asynchronous mode, the read is queued and NaN is returned for this
                // call. The queued task takes the same lock, so it runs only after this call
                // releases it.
                if (!base.GridData.Contains(point))
                {
                    if (base.GridProvider.GetCache(point, out GridData<GeographicPoint> gridData))
                    {
                        this.GridData = gridData;
                        base.UpdateInterpolators(point);
                    }
                    else if (base.AsynchronousGridUpdate)
                    {
                        Task.Run(() => { lock (this.syncRoot) { this.UpdateGridData(point); } });
                        result = GeographicGridInterpolationBase.CreateNaN(point, this.shiftAxes);
                        return result;
                    }
                    else if (!this.UpdateGridData(point))
                    {
                        result = GeographicGridInterpolationBase.CreateNaN(point, this.shiftAxes);
                        return result;
                    }
                }
                // Grid data read as an empty list, for example after an early end of file in the
                // ASCII reader, fails this count check and yields NaN.
                if (base.GridData.Grids.Count != this.shiftAxes.Count)
                {
                    result = GeographicGridInterpolationBase.CreateNaN(point, this.shiftAxes);
                }
                else
                {
                    double[] array = this.InterpolateValues(point);
                    double num = point.Latitude;
                    double num2 = point.Longitude;
                    for (int i = 0; i < this.shiftAxes.Count; i++)
                    {
                        double num3 = array[i];
                        // Forward subtracts the interpolated shift and the other direction adds
                        // it. ConvertIteratively depends on this sign to invert Forward.
                        if (direction == CoordinateOperationDirection.Forward)
                        {
                            num3 = -num3;
                        }
                        switch (shiftAxes[i])
                        {
                            case GeographicAxis.Latitude:
                                num += num3;
                                break;
                            case GeographicAxis.Longitude:
                                num2 += num3;
                                break;
                        }
                    }
                    result = new GeographicPoint(num, num2, point.Altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Replaces the current cell even when the read fails. Only data with a non-null grid list
        /// is cached and used to rebuild the interpolators.
        /// </summary>
        private bool UpdateGridData(GeographicPoint point)
        {
            GridData<GeographicPoint> updatedGridData = this.ReadGridData(point);
            this.GridData = updatedGridData;
            bool result;
            if (base.GridData.Grids == null)
            {
                result = false;
            }
            else
            {
                base.GridProvider.AddCache(base.GridData);
                base.UpdateInterpolators(point);
                result = true;
            }
            return result;
        }
        
        /// <summary>
        /// Reads the grid cell holding the point from the finest sub-grid that contains it; without
        /// such a sub-grid the result holds no grids.
        /// </summary>
        private GridData<GeographicPoint> ReadGridData(GeographicPoint point)
        {
            // Treats a sub-grid with zero columns as no match.
            GeographicSubGridFileProperties subGrid = this.FindSubGrid(point);
            if (subGrid.Columns == 0)
            {
                return default(GridData<GeographicPoint>);
            }

            ICoordinatePair<int> index = Ntv2FileInterpolation.GetGridIndex(subGrid, point);
            return this.ReadGridData(subGrid, index.Abscissa, index.Ordinate);
        }

        /// <summary>
        /// Chooses the reader by the method fixed at construction, which the constructor limits to
        /// the two NTv2 forms.
        /// </summary>
        private GridData<GeographicPoint> ReadGridData(GeographicSubGridFileProperties subGrid, int column, int row)
        {
            GridData<GeographicPoint> result;
            switch (this.Method)
            {
                case CoordinateOperationMethod.Ntv2AsciiFileInterpolation:
                    result = Ntv2FileInterpolation.ReadAsciiGridData(subGrid, column, row);
                    break;
                case CoordinateOperationMethod.Ntv2BinaryFileInterpolation:
                    result = Ntv2FileInterpolation.ReadBinaryGridData(subGrid, column, row);
                    break;
                default:
                    throw new NotSupportedException();
            }
            return result;
        }

        /// <summary>
        /// Returns the first sub-grid whose Contains accepts the point, which after Initialize's
        /// sort is the finest such sub-grid. Otherwise it returns Empty.
        /// </summary>
        private GeographicSubGridFileProperties FindSubGrid(GeographicPoint point)
        {
            GeographicSubGridFileProperties geographicSubGridFileProperties = default(GeographicSubGridFileProperties);
            bool flag = default(bool);
            foreach (GeographicSubGridFileProperties geographicSubGridFileProperties2 in this.SubGridFileProperties)
            {
                geographicSubGridFileProperties = geographicSubGridFileProperties2;
                bool flag2 = flag || geographicSubGridFileProperties.Contains(point);
                flag = flag2;
                if (flag2)
                {
                    return geographicSubGridFileProperties;
                }
            }
            return GeographicSubGridFileProperties.Empty;
        }
        
        /// <summary>
        /// Positions are counted in lines for the ASCII form. Starting from the header's record
        /// count, each sub-grid adds GsCount header lines before its nodes, and then its node lines
        /// are skipped. For example, a count of 11 with GsCount 11 puts the first node at 22; with
        /// 100 nodes, the next sub-grid's nodes start at 133.
        /// </summary>
        private GridInitializationResult InitializeAsciiFiles(IEnumerable<string> fileNames)
        {
            string text = default(string);
            foreach (string text2 in fileNames)
            {
                text = text2;
                using (FileStream fileStream = File.Open(text, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    try
                    {
                        Ntv2Header ntv2Header = new Ntv2Header(streamReader);
                        // A file needs at least one header record and one sub-grid, and exactly
                        // the version text "NTv2.0"; otherwise reading stops for all files.
                        if (ntv2Header.GsCount < 1 || ntv2Header.SubGsCount < 1 || ntv2Header.Version != "NTv2.0")
                        {
                            return GridInitializationResult.UnknownFileFormat;
                        }
                        int num = ntv2Header.GetRecordCount();
                        for (int i = 0; i < ntv2Header.SubGsCount; i++)
                        {
                            Ntv2SubGridHeader ntv2SubGridHeader = new Ntv2SubGridHeader(streamReader, ntv2Header.GsCount);
                            num += ntv2Header.GsCount;
                            this.subGridFileProperties.Add(new GeographicSubGridFileProperties(text, num, ntv2SubGridHeader));
                            for (int j = 0; j < ntv2SubGridHeader.SubgridCount(); j++)
                            {
                                streamReader.ReadLine();
                                num++;
                            }
                        }
                        continue;
                    }
                    catch (FormatException)
                    {
                        const GridInitializationResult result = GridInitializationResult.UnknownFileFormat;

                        return result;
                    }
                }
            }
            return GridInitializationResult.Success;
        }
        
        /// <summary>
        /// Binary form of the header reader. Each descriptor stores the byte position just after
        /// its sub-grid header, and the node block is skipped as SubgridCount() records of 16
        /// bytes.
        /// </summary>
        private GridInitializationResult InitializeBinaryFiles(IEnumerable<string> fileNames)
        {
            string text = default(string);
            foreach (string text2 in fileNames)
            {
                text = text2;
                using (FileStream fileStream = File.Open(text, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    try
                    {
                        Ntv2Header ntv2Header = new Ntv2Header(binaryReader);
                        if (ntv2Header.GsCount < 1 || ntv2Header.SubGsCount < 1 || ntv2Header.Version != "NTv2.0")
                        {
                            return GridInitializationResult.UnknownFileFormat;
                        }
                        for (int i = 0; i < ntv2Header.SubGsCount; i++)
                        {
                            Ntv2SubGridHeader ntv2SubGridHeader = new Ntv2SubGridHeader(binaryReader, ntv2Header.GsCount);
                            this.subGridFileProperties.Add(new GeographicSubGridFileProperties(text, binaryReader.BaseStream.Position,
                                ntv2SubGridHeader));
                            binaryReader.BaseStream.Seek(ntv2SubGridHeader.SubgridCount()*16L, SeekOrigin.Current);
                        }
                        continue;
                    }
                    catch (FormatException)
                    {
                        const GridInitializationResult result = GridInitializationResult.UnknownFileFormat;
                        return result;
                    }
                }
            }
            return GridInitializationResult.Success;
        }
    }
}
