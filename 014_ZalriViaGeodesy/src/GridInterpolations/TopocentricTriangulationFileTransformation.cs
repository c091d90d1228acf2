/*
 * Transforms topocentric points through a triangulated network read from a binary file. Each
 * vertex carries a source position and a shift, and triangles index those vertices. For a point,
 * the first triangle that passes BarycentricTest is located, and an affine transformation for
 * horizontal shifts and/or an inclined plane for height shifts is fitted to its three vertices.
 * These fits stay cached until a point fails the test against the cached triangle. Convert calls
 * Initialize lazily, and UpdateGridData refits under a lock that concurrent callers skip rather
 * than wait on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Geodesy.TopocentricTransformations;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TopocentricTriangulationFileTransformation)]
    public sealed class TopocentricTriangulationFileTransformation : TriangulationFileTransformationBase<TopocentricPoint>
    {
        /// <summary>
        /// Taken with TryEnter, so a second update request returns immediately instead of blocking.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object gridUpdateLock = new object();

        /// <summary>
        /// Each triple holds three indices into points, as read from the file.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<Triple<int>> triangles = new List<Triple<int>>();

        /// <summary>
        /// First is the vertex position and Second the shift at that vertex; the fitting target is
        /// their sum.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<PointPair<TopocentricPoint>> points = new List<PointPair<TopocentricPoint>>();

        /// <summary>
        /// Vertices of the triangle whose fitted transforms are currently cached; meaningful only
        /// while triangleFound is true.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Triple<TopocentricPoint> currentTriangle;

        /// <summary>
        /// A value of 1 means height shifts only, 2 horizontal shifts only and 3 both; it selects
        /// which transforms are fitted and applied.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint dimension;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean triangleFound;

        /// <summary>
        /// Starts with zero parameters and is replaced when a triangle is found.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AffineParametricTransformation affineTransformation = new AffineParametricTransformation(new AffineParametricTransformationParameters(new List<Double> { 0.0, 0.0, 0.0 }, new List<Double> { 0.0, 0.0, 0.0 }, String.Empty));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InclinedPlane inclinedPlane = new InclinedPlane(new InclinedPlaneParameters(TopocentricPoint.Origin, (Length)0.0, (ScaleFactor)0.0, (ScaleFactor)0.0, String.Empty));

        public TopocentricTriangulationFileTransformation(TopocentricTriangulationFileTransformationParameters parameters)
            : base(parameters, CoordinateOperationMethod.TopocentricTriangulationFileTransformation)
        {
        }

        public override GridInitializationResult Initialize()
        {
            // Results ordered after Success are returned as they are, without reading the file
            // again.
            if (InitializationResult > GridInitializationResult.Success)
            {
                return InitializationResult;
            }
            // Only the first resolved path is opened.
            var filenames = GridInterpolationBase<GeographicPoint>.FindFilePaths(new[] { FileName }, true);
            var filename = filenames[0];
            using (var file = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new BinaryReader(file))
            {
                // Layout: a UInt32 point count and a UInt32 dimension come first. Each point then
                // has two doubles of source easting and northing, followed by dimension doubles of
                // shift. After the points come a UInt32 triangle count and three UInt32 vertex
                // indices per triangle.
                var count = reader.ReadUInt32();
                dimension = reader.ReadUInt32();
                // A dimension outside 1 to 3 is rejected as an unknown format.
                if (dimension == 0 || dimension > 3)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }
                // The remaining length must cover all point records; for 100 points at dimension 3
                // that is 8 + 100 × (16 + 24) = 4008 bytes.
                if (reader.BaseStream.Length - reader.BaseStream.Position < 8 + count * (16 + dimension * 8))
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }
                for (var i = 0; i < count; i++)
                {
                    var soure = new TopocentricPoint((Length)reader.ReadDouble(), (Length)reader.ReadDouble());
                    TopocentricPoint target;
                    switch (dimension)
                    {
                        case 1:
                            // A height-only shift leaves easting and northing NaN, so only its
                            // Height is usable.
                            target = new TopocentricPoint((Length)double.NaN, (Length)double.NaN, (Length)reader.ReadDouble());
                            break;
                        case 2:
                            target = new TopocentricPoint((Length)reader.ReadDouble(), (Length)reader.ReadDouble());
                            break;
                        case 3:
                            target = new TopocentricPoint((Length)reader.ReadDouble(), (Length)reader.ReadDouble(), (Length)reader.ReadDouble());
                            break;
                        default:
                            target = default;
                            break;
                    }
                    points.Add(new PointPair<TopocentricPoint>(soure, target));
                }
                count = reader.ReadUInt32();
                // Each triangle needs 12 bytes: three UInt32 indices, each cast to Int32.
                if (reader.BaseStream.Length - reader.BaseStream.Position < count * 12)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }
                for (var i = 0; i < count; i++)
                {
                    triangles.Add(new Triple<Int32>((Int32)reader.ReadUInt32(), (Int32)reader.ReadUInt32(), (Int32)reader.ReadUInt32()));
                }
                // The first and last source points are passed into the file properties, so at
                // least one point record is needed.
                GridFileProperties = new GridFileProperties<TopocentricPoint>(FileName, file.Length, points[0].First(), points[points.Count - 1].First(), new TopocentricPoint((Length)0.0, (Length)0.0), 0, 0);
                InitializationResult = GridInitializationResult.Success;
                return InitializationResult;
            }
        }

        [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "The string is not intended for localization.")]
        protected override TopocentricPoint Convert([NotNull] TopocentricPoint point, CoordinateOperationDirection direction)
        {
            var source = point ?? throw new ArgumentNullException(nameof(point));
            if (!IsInitialized)
            {
                Initialize();
            }
            // After failed initialization the point is returned unchanged if
            // AllowInitializationError is set; otherwise all three coordinates are NaN.
            if (InitializationResult != GridInitializationResult.Success)
            {
                return AllowInitializationError ? source : new TopocentricPoint(double.NaN, double.NaN, double.NaN, source.Epoch, source.ClassifyingParameters());
            }
            // The cached transforms are reused while the point still passes BarycentricTest
            // against the cached triangle; otherwise the triangles are searched again.
            if (!triangleFound || !BarycentricTest(source, currentTriangle.First(), currentTriangle.Second(), currentTriangle.Third()))
            {
                // Asynchronous mode starts the search on a background task and answers this call
                // with NaN.
                if (AsynchronousGridUpdate)
                {
                    Task.Run(() => UpdateGridData(source));
                    return new TopocentricPoint(double.NaN, double.NaN, double.NaN, source.Epoch, source.ClassifyingParameters());
                }
                else
                {
                    UpdateGridData(source);
                }
            }
            // If another update held the lock, triangleFound keeps its previous value. Either NaN
            // is then returned here, or the previous triangle's transforms are applied.
            if (!triangleFound)
            {
                return new TopocentricPoint(double.NaN, double.NaN, double.NaN, source.Epoch, source.ClassifyingParameters());
            }
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                    switch (dimension)
                    {
                        case 1: return inclinedPlane.ConvertForward(source);
                        case 2: return affineTransformation.ConvertForward(source);
                        // Dimension 3 applies the plane first and then the affine transform; the
                        // reverse branch undoes them in the opposite order.
                        case 3: return affineTransformation.ConvertForward(inclinedPlane.ConvertForward(source));
                    }
                    break;
                case CoordinateOperationDirection.Reverse:
                    switch (dimension)
                    {
                        case 1: return inclinedPlane.ConvertReverse(source);
                        case 2: return affineTransformation.ConvertReverse(source);
                        case 3: return inclinedPlane.ConvertReverse(affineTransformation.ConvertReverse(source));
                    }
                    break;
            }
            // Any other dimension or direction ends here with NaN coordinates.
            return new TopocentricPoint(double.NaN, double.NaN, double.NaN, source.Epoch, source.ClassifyingParameters());
        }

        /// <summary>
        /// Searches the triangles in file order and fits transforms to the first one that passes
        /// BarycentricTest. The finally block clears IsGettingGridData and releases the monitor
        /// even if fitting throws.
        /// </summary>
        private void UpdateGridData(TopocentricPoint point)
        {
            if (!Monitor.TryEnter(gridUpdateLock))
            {
                return;
            }
            try
            {
                IsGettingGridData = true;
                Boolean found = false;
                DoGridUpdateStarted(point);
                foreach (var cell in triangles)
                {
                    var pair = points[cell.First()];
                    var soure0 = pair.First();
                    pair = points[cell.Second()];
                    var soure1 = pair.First();
                    pair = points[cell.Third()];
                    var soure2 = pair.First();
                    if (!BarycentricTest(point, soure0, soure1, soure2))
                    {
                        continue;
                    }
                    // p holds the vertex positions and q the shifted positions, paired vertex by
                    // vertex for the fit.
                    var p = new List<TopocentricPoint> { soure0, soure1, soure2 };
                    var q = new List<TopocentricPoint>
                    {
                        soure0 + points[cell.First()].Second(),
                        soure1 + points[cell.Second()].Second(),
                        soure2 + points[cell.Third()].Second()
                    };
                    if (dimension == 2 || dimension == 3)
                    {
                        var parameters = Localizer.EstimateAffineParametricTransformationParameters(p, q);
                        affineTransformation = new AffineParametricTransformation(parameters);
                    }
                    if (dimension == 1 || dimension == 3)
                    {
                        // The plane is fitted to the target heights, each being the vertex height
                        // plus its height shift.
                        var v = q.Select(item => item.Height).ToList();
                        var parameters = Localizer.EstimateInclinedPlaneParameters(p, v);
                        inclinedPlane = new InclinedPlane(parameters);
                    }
                    currentTriangle = new Triple<TopocentricPoint>(soure0, soure1, soure2);
                    found = true;
                    break;
                }
                // With no triangle the affine transform is reset to default parameters. The
                // inclined plane keeps its last fit, but Convert returns NaN while triangleFound
                // is false.
                if (!found)
                {
                    affineTransformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));
                }
                // triangleFound is written only after the transforms are replaced, and the events
                // are raised after that.
                triangleFound = found;
                DoGridUpdateCompleted(point);
                DoInterpolatorUpdated(point);
            }
            finally
            {
                IsGettingGridData = false;
                Monitor.Exit(gridUpdateLock);
            }
        }
    }
}
