using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

using ZalriVia.Geodesy.TopocentricTransformations;






namespace ZalriVia.Geodesy.GridInterpolations {
    /// <summary>
    ///     <para>
    ///         The Golden Software Surfer 6.0 Binary Grid coordinate operation implements the functionality to interpolate
    ///         topocentric coordinates from the Golden Software Surfer 6.0 Binary Grid format (*.grd) using the separate grid
    ///         files for easting and northing difference components (in view that this grid format does not allow to store
    ///         both of them in a single file).
    ///     </para>
    ///     <para>
    ///         The Golden Software Surfer 6.0 Binary Grid format is documented in "Surfer 8 (Surfer 8.0 Users Guide)"
    ///         (document version 1, 2002, https://www.goldensoftware.com/products/surfer, 148-155, accessed on February 1,
    ///         2019).
    ///     </para>
    ///     <para>
    ///         Regarding absence of the Easting or Northing properties in the grid definition section. The entire grid
    ///         coordinates are defined by the Xlo, Ylo, Xhi, Yhi properties which are treated by our reader as the Easting and
    ///         Northing properties. Easting and Northing row values are calculated by the reader based on Columns and Rows
    ///         along the grid extent. Independently from the origin and order of storing elevations, the grid columns are
    ///         mapped to gradually increasing Easting values and the grid rows - to gradually increasing Northing values.
    ///     </para>
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.Topocentric2DSurfer6GridBinaryFileInterpolation)]
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed class Topocentric2DSurfer6GridBinaryFileInterpolation : TopocentricGridInterpolationBase, ICoordinateOperation<TopocentricPoint,TopocentricPoint>, IGridInterpolation<TopocentricPoint> {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="Topocentric2DSurfer6GridBinaryFileInterpolation" />
        ///     class.
        /// </summary>
        /// <param name="parameters">
        ///     The <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" /> to use as initialization parameters
        ///     for the coordinate operation.
        /// </param>
        public Topocentric2DSurfer6GridBinaryFileInterpolation(Topocentric2DSurfer6GridBinaryFileInterpolationParameters parameters) :
            base(parameters, CoordinateOperationMethod.Topocentric2DSurfer6GridBinaryFileInterpolation, new List<TopocentricAxis>{TopocentricAxis.Easting,TopocentricAxis.Northing}, AxesOrientation.EastNorth) {}
        /// <summary>
        ///     Initializes the coordinate operation in accordance with the <see cref="FileName" /> and
        ///     <see cref="BaseInterpolationParameters.InterpolationMethod" /> properties. This method is automatically invoked
        ///     on the first conversion. Note that it may be explicitly invoked for early initialization.
        /// </summary>
        /// <returns>
        ///     The initialization result. Also, stored in the <see cref="BaseCoordinateOperation.InitializationResult" />.
        /// </returns>
        public override GridInitializationResult Initialize() {
            // The base call reports FileNotFound when FileName is a comma-separated pair rather
            // than one existing file. Only that result takes the two-file path; any other result
            // is returned unchanged.
            var initializationResult = base.Initialize();
            if(initializationResult == GridInitializationResult.FileNotFound) {
                // Exactly two names are accepted, the easting file first and the northing file
                // second. Any other count returns the result from the base call.
                var fileNames = FindFilePaths(FileName.Split(','),true);
                if(fileNames.Length == 2) {
                    eastingDifferenceFileName = fileNames[0];
                    northingDifferenceFileName = fileNames[1];
                }
                else {
                    return InitializationResult;
                }
                // Each header is checked on its own. The first failure is stored and returned, so
                // the northing file is never opened when the easting file fails.
                var (fileProperties1,result1,xMin1,yMin1) = Initialize(eastingDifferenceFileName);
                if(result1 != GridInitializationResult.Success) {
                    InitializationResult = result1;
                    return InitializationResult;
                }
                var (fileProperties2,result2,xMin2,yMin2) = Initialize(northingDifferenceFileName);
                if(result2 != GridInitializationResult.Success) {
                    InitializationResult = result2;
                    return InitializationResult;
                }
                // Both files are read with the same node offsets, so their extents and node counts
                // must agree. Resolution is derived from these values and needs no separate check.
                if(!fileProperties1.Start.Equals(fileProperties2.Start) || !fileProperties1.End.Equals(fileProperties2.End) || !fileProperties1.Columns.Equals(fileProperties2.Columns) || !fileProperties1.Rows.Equals(fileProperties2.Rows)) {
                    InitializationResult = GridInitializationResult.DifferentGridFileProperties;
                    return InitializationResult;
                }
                // The first file's properties stand for the pair, recorded under the combined
                // FileName.
                GridFileProperties = new GridFileProperties<TopocentricPoint>(FileName,fileProperties1.Size,fileProperties1.Start,fileProperties1.End,fileProperties1.Resolution,fileProperties1.Columns,fileProperties1.Rows);
                // The last two header values of each file become its accepted value range. xMin
                // and yMin bound the easting file; xMax and yMax bound the northing file.
                xMin = xMin1;
                yMin = yMin1;
                xMax = xMin2;
                yMax = yMin2;
                InitializationResult = GridInitializationResult.Success;
            }
            return InitializationResult;
        }
        /// <inheritdoc />
        protected override TopocentricPoint Convert(TopocentricPoint point,CoordinateOperationDirection direction) {
            // The forward direction reads the shift directly. The reverse direction is solved
            // iteratively through ConvertIteration.
            if(direction == CoordinateOperationDirection.Forward)
                return ConvertCore(point,direction);
            return ConvertIteration(point);
        }
        /// <inheritdoc />
        protected override GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> point,int size) {
            if(point == null)
                throw new ArgumentNullException(nameof (point));
            // There is one start offset per block row, for rows point.Ordinate - (size - 1)
            // through point.Ordinate. Example: with Columns 100, Ordinate 10, Abscissa 5 and size
            // 2, the offsets are 905 and 1005.
            var positions = new int[size];
            for(var i=0;i < positions.Length;i++)
                positions[i] = GridFileProperties.Columns * (point.Ordinate + i - (size - 1)) + point.Abscissa;
            var eastingDifferences = ReadGrid(eastingDifferenceFileName,positions,xMin,yMin);
            var northingDifferences = ReadGrid(northingDifferenceFileName,positions,xMax,yMax);
            // The block origin is the node at the given column and row, measured from the header's
            // lower corner in steps of the resolution.
            var start = new TopocentricPoint((Length)(GridFileProperties.Start.Easting + point.Abscissa * GridFileProperties.Resolution.Easting),(Length)(GridFileProperties.Start.Northing + point.Ordinate * GridFileProperties.Resolution.Northing));
            return new GridData<TopocentricPoint>(new List<double[][]>{eastingDifferences,northingDifferences},start,GridFileProperties.Resolution);
        }

        private static (GridFileProperties<TopocentricPoint> fileProperties,GridInitializationResult result,double minimumValue, double maximumValue) Initialize(string fileName) {
            // The header is a 4-byte tag, two Int16 node counts and six doubles: 4 + 2 + 2 + 6 × 8
            // = 56 bytes. The first float node follows right after it.
            const int headerSize = 56;
            using(FileStream fileStream = File.Open(fileName,FileMode.Open,FileAccess.Read,FileShare.Read))
            using(var reader = new BinaryReader(fileStream)) {
                if(reader.BaseStream.Length < headerSize)
                    return (default,GridInitializationResult.IncompleteFile,double.NaN,double.NaN);
                // A wrong tag is reported as IncompleteFile, the same as a file shorter than the
                // header.
                var bnr = Encoding.ASCII.GetString(reader.ReadBytes(4),0,4);
                if(bnr != "DSBB")
                    return (default,GridInitializationResult.IncompleteFile,double.NaN,double.NaN);
                var columns = reader.ReadInt16();
                var rows = reader.ReadInt16();
                var minimumEasting = reader.ReadDouble();
                var maximumEasting = reader.ReadDouble();
                var minimumNorthing = reader.ReadDouble();
                var maximumNorthing = reader.ReadDouble();
                var minimumHeight = reader.ReadDouble();
                var maximumHeight = reader.ReadDouble();
                // Xlo..Xhi spans columns - 1 intervals. For example, 0..100 with 11 columns gives
                // a resolution of 10.
                var resolutionEasting = (maximumEasting - minimumEasting) / (columns - 1);
                var resolutionNorthing = (maximumNorthing - minimumNorthing) / (rows - 1);
                var fileProperties = new GridFileProperties<TopocentricPoint>(fileName,reader.BaseStream.Length * 2,new TopocentricPoint(minimumEasting,minimumNorthing,LengthUnit.Meter),new TopocentricPoint(maximumEasting,maximumNorthing,LengthUnit.Meter),new TopocentricPoint(resolutionEasting,resolutionNorthing,LengthUnit.Meter),columns,rows);
                // Each node is a 4-byte float, so the file must hold at least Count of them after
                // the header.
                return headerSize + fileProperties.Count * sizeof (float) > reader.BaseStream.Length
                    ? (default,GridInitializationResult.IncompleteFile,double.NaN,double.NaN)
                    : (fileProperties,GridInitializationResult.Success,minimumHeight,maximumHeight);
            }
        }

        private static double[][] ReadGrid(string fileName,IReadOnlyList<int> positions,double minimum,double maximum) {
            const int headerSize = 56;
            var rows = positions.Count;
            var grid = CreateGrid(rows);
            using(FileStream fileStream = File.Open(fileName,FileMode.Open,FileAccess.Read,FileShare.Read))
            using(var reader = new BinaryReader(fileStream)) {
                // Seek to the first node of the lowest block row; later rows are reached by
                // relative seeks.
                var position = (long)(headerSize + positions[0] * sizeof (float));
                reader.BaseStream.Seek(position,SeekOrigin.Begin);
                // The lowest file row fills the last grid row and the grid fills upward. The block
                // is square, so the row count also serves as the number of columns read per row.
                for(var i = rows - 1;i >= 0;i--) {
                    if(i < rows - 1) {
                        // After reading a row, the stream sits rows × 4 bytes past the previous
                        // row start. This relative seek moves it to the next row's start offset.
                        var offset = headerSize + positions[rows - (1 + i)] * sizeof (float) - (rows * sizeof (float) + position);
                        position = reader.BaseStream.Seek(offset,SeekOrigin.Current);
                    }
                    for(var j=0;j < rows;j++) {
                        var difference = reader.ReadSingle();
                        // Values outside the header range, with a 1E-04 tolerance, become NaN.
                        // Kept values are stored negated.
                        grid[i][j] = difference < minimum - 1E-04 || difference > maximum + 1E-04 ? double.NaN : -difference;
                    }
                }
            }
            return grid;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string eastingDifferenceFileName = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string northingDifferenceFileName = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double xMin=double.NaN;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double yMin=double.NaN;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double xMax = double.NaN;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double yMax = double.NaN;
    }
}
