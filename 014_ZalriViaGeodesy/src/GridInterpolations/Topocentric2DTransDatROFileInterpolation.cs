/*
 * Reads a TransDat .ro grid in which each node stores an easting and a northing difference as two
 * consecutive doubles after a header of six doubles. Initialize must succeed first: it reads the
 * extent and resolution from the header, derives the column and row counts, and stores them in
 * GridFileProperties. GetUpdatedGridData then uses those counts to locate a block of nodes. Each
 * call to it reopens the file, seeks row by row, and returns both difference grids anchored at the
 * requested node.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using ZalriVia.Geodesy.TopocentricTransformations;






namespace ZalriVia.Geodesy.GridInterpolations {
    /// <summary>
    /// The TransDat 2-parameter interpolation coordinate operation implements the functionality to interpolate 
    /// topocentric coordinates from the TransDat raw files formatted *.ro.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.Topocentric2DTransDatROFileInterpolation)]
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed class Topocentric2DTransDatROFileInterpolation : TopocentricGridInterpolationBase, ICoordinateOperation<TopocentricPoint,TopocentricPoint>, IGridInterpolation<TopocentricPoint> {
        /// <summary>
        /// Initializes a new instance of the <see cref="Topocentric2DTransDatROFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public Topocentric2DTransDatROFileInterpolation(Topocentric2DTransDatROFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.Topocentric2DTransDatROFileInterpolation, new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing }, AxesOrientation.EastNorth)
        {
        }

        /// <summary>
        ///     Initializes the coordinate operation in accordance with the <see cref="FileName" /> and
        ///     <see cref="BaseInterpolationParameters.InterpolationMethod" /> properties. This method is automatically invoked
        ///     on the first conversion. Note that it may be explicitly invoked for early initialization.
        /// </summary>
        /// <returns>
        ///     The initialization result. Also, stored in the <see cref="BaseCoordinateOperation.InitializationResult" />.
        /// </returns>
        public override GridInitializationResult Initialize() {
            // The header is exactly the six doubles read below, 6 × 8 bytes.
            const int headerSize = 48;
            // When the base check fails, its result is already stored in InitializationResult, so
            // it is returned without opening the file.
            if(base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;
            // we use BinaryReader class because we read file of a non-ASCII file containing a binary data.
            using(FileStream fileStream = File.Open(FileName,FileMode.Open,FileAccess.Read,FileShare.Read))
            using(var reader = new BinaryReader(fileStream)) {
                // A shorter file cannot hold the header, so reading it would fail.
                if(reader.BaseStream.Length < headerSize) {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }
                var minimumEasting = reader.ReadDouble();
                var maximumEasting = reader.ReadDouble();
                var minimumNorthing = reader.ReadDouble();
                var maximumNorthing = reader.ReadDouble();
                var resolutionEasting = reader.ReadDouble();
                var resolutionNorthing = reader.ReadDouble();
                // Columns and rows count nodes, not intervals, which is why NodeCount adds one to
                // the step count.
                var columns = NodeCount(maximumEasting - minimumEasting,resolutionEasting);
                var rows = NodeCount(maximumNorthing - minimumNorthing,resolutionNorthing);
                GridFileProperties = new GridFileProperties<TopocentricPoint>(Path.GetFileName(FileName),reader.BaseStream.Length,new TopocentricPoint((Length)minimumEasting,(Length)minimumNorthing),new TopocentricPoint((Length)maximumEasting,(Length)maximumNorthing),new TopocentricPoint((Length)resolutionEasting,(Length)resolutionNorthing),columns,rows);
                // Every node takes two doubles (16 bytes), so a file smaller than the header plus
                // 16 bytes per node is rejected before any node is read.
                if(headerSize + GridFileProperties.Count * sizeof (double) * 2 > reader.BaseStream.Length) {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }
                InitializationResult = GridInitializationResult.Success;
                return InitializationResult;
            }
        }
        /// <summary>
        /// Counts nodes along an extent. A quotient within 1E-06 of an integer snaps to it,
        /// absorbing rounding noise; otherwise the cast truncates. Extent 10 with step 0.5 gives 20
        /// + 1 = 21 nodes; extent 10 with step 3 gives 3.33, truncated to 3, so 4 nodes.
        /// </summary>
        private static int NodeCount(double extent,double step) {
            var quotient = extent / step;
            var nearest = Math.Round(quotient);
            return 1 + (int)(Math.Abs(quotient - nearest) < 1E-06 ? nearest : quotient);
        }
        /// <inheritdoc />
        protected override GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> point,int size) {
            // A stored value within delta of 999 marks a node without data and becomes NaN.
            const double gap = 999;
            const double delta = 1E-06;
            const int headerSize = 48;
            if(point == null)
                throw new ArgumentNullException(nameof (point));
            var eastingDifferences = CreateGrid(size);
            var northingDifferences = CreateGrid(size);
            var positions = new int[size];
            // Each entry is the index of the node at column Abscissa in one of the size rows
            // ending at row Ordinate, lowest row first. With size 4, Columns 100 and point (5,10),
            // the entries are 705, 805, 905 and 1005.
            for(var i=0;i < positions.Length;i++)
                positions[i] =
                    GridFileProperties.Columns * (point.Ordinate + i - (size - 1)) + point.Abscissa;
            using(FileStream fileStream = File.Open(FileName,FileMode.Open,FileAccess.Read,FileShare.Read))
            using(var reader = new BinaryReader(fileStream)) {
                // A node's byte offset is the header plus 16 bytes for each node before it.
                var position = (long)(headerSize + positions[0] * sizeof (double) * 2);
                // read rows from bottom to top
                reader.BaseStream.Seek(position,SeekOrigin.Begin);
                // Grid row size-1 gets the lowest file row, positions[0], and grid row 0 gets the
                // row at Ordinate, so the file's bottom-up order becomes top-down grid rows.
                for(var i = eastingDifferences.Length - 1;i >= 0;i--) {
                    if(i < eastingDifferences.Length - 1) {
                        // After a row is read, the stream sits size nodes past that row's start,
                        // so the relative seek subtracts this to land on the next row's first
                        // node. Seek returns the new absolute position, which the next step uses.
                        var offset = headerSize + positions[size - (1 + i)] * sizeof (double) * 2 - (size * sizeof (double) * 2 + position);
                        position = reader.BaseStream.Seek(offset,SeekOrigin.Current);
                    }
                    // read columns
                    for(var j=0;j < eastingDifferences[0].Length;j++) {
                        // Easting and northing differences are interleaved per node, so these two
                        // reads must stay in this order.
                        var value1 = reader.ReadDouble();
                        eastingDifferences[i][j] = Math.Abs(value1 - gap) < delta ? double.NaN : value1;
                        var value2 = reader.ReadDouble();
                        northingDifferences[i][j] = Math.Abs(value2 - gap) < delta ? double.NaN : value2;
                    }
                }
            }
            // The anchor is the requested node's own coordinate. With start easting 1000,
            // resolution 50 and Abscissa 5, the easting is 1250.
            var start = new TopocentricPoint((Length)(GridFileProperties.Start.Easting + point.Abscissa * GridFileProperties.Resolution.Easting),(Length)(GridFileProperties.Start.Northing + point.Ordinate * GridFileProperties.Resolution.Northing));
            return new GridData<TopocentricPoint>(new List<double[][]> {
                eastingDifferences,
                northingDifferences
            },start,GridFileProperties.Resolution);
        }
    }
}
