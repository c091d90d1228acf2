/*
 * Converts topocentric points with an affine transformation chosen per triangle. The triangulation
 * is read from two tab-separated files: one lists triangles with their six coefficients, and the
 * other lists point ids with source and target coordinates. Initialize loads both files into a
 * triangle list and an id-to-point-pair dictionary and records the outcome. Convert initializes on
 * first use. It then reuses the cached triangle while the point stays inside it, and otherwise has
 * UpdateTransformation search every triangle. The cached transformation, its vertices and the
 * _hasTransformation flag are shared between Convert and UpdateTransformation, which may run on a
 * background task.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Geodesy.TopocentricTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.FinnishTriangleWiseAffineTransformation)]
    public sealed class FinnishTriangleWiseAffineTransformation : TriangulationFileTransformationBase<TopocentricPoint>
    {
        /// <summary>
        /// Vertices of the cached triangle in source coordinates, taken from the First of each
        /// point pair. Convert tests Forward input against these.
        /// </summary>
        private Triple<TopocentricPoint> _forwardVertices;

        /// <summary>
        /// False until UpdateTransformation finds a triangle for a point. While it is false, every
        /// Convert call triggers a search.
        /// </summary>
        private bool _hasTransformation;

        /// <summary>
        /// The same triangle's vertices in target coordinates, taken from each pair's Second.
        /// Convert tests Reverse input against these.
        /// </summary>
        private Triple<TopocentricPoint> _reverseVertices;

        /// <summary>
        /// Taken with TryEnter, so only one triangle search runs at a time; a concurrent caller
        /// skips the search rather than waiting.
        /// </summary>
        private readonly object _lock = new object();

        private readonly List<Triangle> _triangles = new List<Triangle>();

        /// <summary>
        /// Keyed by the id in the point file's first column. Add throws ArgumentException on a
        /// repeated id, and Initialize does not catch it.
        /// </summary>
        private readonly Dictionary<string, PointPair<TopocentricPoint>> _points = new Dictionary<string, PointPair<TopocentricPoint>>();

        /// <summary>
        /// Starts with default parameters and is used only once _hasTransformation is true.
        /// </summary>
        private AffineParametricTransformation _transformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));

        public FinnishTriangleWiseAffineTransformation(FinnishTriangleWiseAffineTransformationParameters parameters) : base(parameters, CoordinateOperationMethod.FinnishTriangleWiseAffineTransformation)
        {
        }

        /// <summary>
        /// Reads the triangle file, then the point file; returns the stored result without
        /// rereading once it is no longer Unknown.
        /// </summary>
        public override GridInitializationResult Initialize()
        {
            switch (InitializationResult)
            {
                case GridInitializationResult.Unknown:
                    break;

                default:
                    return InitializationResult;
            }
            // FileName holds two comma-separated names, the triangle file first and the point file
            // second. Anything other than two resolved paths returns FileNotFound without storing
            // it, so a later call tries again.
            string[] fileNames = GridInterpolationBase<GeographicPoint>.FindFilePaths(FileName.Split(new[] { ',' }), true);
            if (fileNames.Length != 2)
            {
                return GridInitializationResult.FileNotFound;
            }
            long length = 0L;
            using (var fileStream = File.Open(fileNames[0], FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fileStream))
            {
                length += reader.BaseStream.Length;
                while (true)
                {
                    // Each triangle line needs exactly ten tab-separated fields. At end of stream
                    // ReadLine gives null, which becomes an empty list and fails the count, so an
                    // empty file reads as UnknownFileFormat.
                    var strings = new List<string>(reader.ReadLine()?.Split('\t') ?? new string[0]);
                    if (strings.Count != 10)
                    {
                        return InitializationResult = GridInitializationResult.UnknownFileFormat;
                    }
                    try
                    {
                        // GetRange takes a start and a count, so fields 0 to 2 and fields 4 to 9
                        // are handed to Triangle and field 3 is not passed.
                        _triangles.Add(new Triangle(strings.GetRange(0, 3), strings.GetRange(4, 6)));
                    }
                    catch (FormatException)
                    {
                        return InitializationResult = GridInitializationResult.UnknownFileFormat;
                    }
                    catch (OverflowException)
                    {
                        return InitializationResult = GridInitializationResult.UnknownFileFormat;
                    }
                    // End of stream is checked after each line is processed, so at least one line
                    // is read and no trailing empty line is required.
                    if (reader.EndOfStream)
                    {
                        break;
                    }
                }
            }
            using (var fileStream = File.Open(fileNames[1], FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fileStream))
            {
                length += reader.BaseStream.Length;
                // minid keeps the first id read and lastId the most recent one, so after the loop
                // they name the file's first and last points.
                string minid = string.Empty;
                string lastId;
                while (true)
                {
                    string[] properties = reader.ReadLine()?.Split('\t');
                    if (properties == null || properties.Length != 5)
                    {
                        return InitializationResult = GridInitializationResult.UnknownFileFormat;
                    }
                    try
                    {
                        string id = properties[0];
                        if (minid.Length == 0)
                        {
                            minid = id;
                        }
                        lastId = id;
                        // Columns are passed in swapped order: column 2 then column 1 form the
                        // source point, and column 4 then column 3 form the target point.
                        var point1 = new TopocentricPoint((Length)double.Parse(properties[2], NumberStyles.Float, CultureInfo.InvariantCulture), (Length)double.Parse(properties[1], NumberStyles.Float, CultureInfo.InvariantCulture));
                        var point2 = new TopocentricPoint((Length)double.Parse(properties[4], NumberStyles.Float, CultureInfo.InvariantCulture), (Length)double.Parse(properties[3], NumberStyles.Float, CultureInfo.InvariantCulture));
                        _points.Add(id, new PointPair<TopocentricPoint>(point1, point2));
                    }
                    catch (FormatException)
                    {
                        return InitializationResult = GridInitializationResult.UnknownFileFormat;
                    }
                    catch (OverflowException)
                    {
                        return InitializationResult = GridInitializationResult.UnknownFileFormat;
                    }
                    if (reader.EndOfStream)
                    {
                        break;
                    }
                }
                // Records the combined byte length of both files and the source coordinates of the
                // first and last points read; the remaining arguments are zero.
                GridFileProperties = new GridFileProperties<TopocentricPoint>(FileName, length, _points[minid].First(), _points[lastId].First(), new TopocentricPoint((Length)0d, (Length)0d), 0, 0);
                return InitializationResult = GridInitializationResult.Success;
            }
        }

        protected override TopocentricPoint Convert(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            // Initialization runs lazily on the first conversion.
            if (!IsInitialized)
            {
                Initialize();
            }
            if (InitializationResult != GridInitializationResult.Success)
            {
                // If initialization failed, the input is returned unchanged when
                // AllowInitializationError is set. Otherwise the result has NaN horizontal
                // coordinates and keeps the height, epoch and classifying parameters.
                return AllowInitializationError ? point : new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
            }
            // A search is needed when no triangle is cached or the point falls outside the cached
            // one. Forward input is tested against the source-side vertices and Reverse input
            // against the target-side ones.
            if (!_hasTransformation || direction == CoordinateOperationDirection.Forward && !BarycentricTest(point, _forwardVertices.First(), _forwardVertices.Second(), _forwardVertices.Third()) || direction == CoordinateOperationDirection.Reverse && !BarycentricTest(point, _reverseVertices.First(), _reverseVertices.Second(), _reverseVertices.Third()))
            {
                if (AsynchronousGridUpdate)
                {
                    // In asynchronous mode the search runs in the background and this call returns
                    // NaN; later calls use the new triangle once it is cached.
                    Task.Run(() => UpdateTransformation(point, direction));
                    return new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
                }
                UpdateTransformation(point, direction);
            }
            if (_hasTransformation)
            {
                return direction == CoordinateOperationDirection.Forward ? _transformation.ConvertForward(point) : _transformation.ConvertReverse(point);
            }
            // Reached when the search found no triangle for the point.
            return new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
        }

        private void UpdateTransformation(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            // If another search holds the lock, this returns at once and leaves the cached state
            // as it is.
            if (!Monitor.TryEnter(_lock))
            {
                return;
            }
            try
            {
                IsGettingGridData = true;
                bool updated = false;
                DoGridUpdateStarted(point);
                foreach (Triangle triangle in _triangles)
                {
                    string firstTrianglePoint = triangle.GetPointIds()[0];
                    string secondTrianglePoint = triangle.GetPointIds()[1];
                    string thirdTrianglePoint = triangle.GetPointIds()[2];
                    // Vertices come from the side that matches the direction, so Reverse input is
                    // located in target coordinates.
                    TopocentricPoint first = direction == CoordinateOperationDirection.Forward ? _points[firstTrianglePoint].First() : _points[firstTrianglePoint].Second();
                    TopocentricPoint second = direction == CoordinateOperationDirection.Forward ? _points[secondTrianglePoint].First() : _points[secondTrianglePoint].Second();
                    TopocentricPoint third = direction == CoordinateOperationDirection.Forward ? _points[thirdTrianglePoint].First() : _points[thirdTrianglePoint].Second();
                    // Triangles for which BarycentricTest is false are skipped. The loop does not
                    // stop at a match, so when several triangles pass, the last one in list order
                    // sets the transformation.
                    if (!BarycentricTest(point, first, second, third))
                    {
                        continue;
                    }
                    try
                    {
                        // Columns 0 to 2 give a1, a2 and a0, and columns 3 to 5 give b1, b2 and
                        // b0. Each constant term is last in its group in the file but first in the
                        // list passed on, and the b list comes before the a list.
                        IList<string> cols = triangle.GetParameters();
                        double a0 = double.Parse(cols[2], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double a1 = double.Parse(cols[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double a2 = double.Parse(cols[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double b0 = double.Parse(cols[5], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double b1 = double.Parse(cols[3], NumberStyles.Float, CultureInfo.InvariantCulture);
                        double b2 = double.Parse(cols[4], NumberStyles.Float, CultureInfo.InvariantCulture);
                        _transformation = new AffineParametricTransformation(new AffineParametricTransformationParameters(new List<double>
                        {
                            b0,
                            b1,
                            b2
                        }, new List<double>
                        {
                            a0,
                            a1,
                            a2
                        }, string.Empty));
                        // Both vertex sets are cached so that the next Convert in either direction
                        // can skip the search while the point stays in this triangle.
                        _forwardVertices = new Triple<TopocentricPoint>(_points[firstTrianglePoint].First(), _points[secondTrianglePoint].First(), _points[thirdTrianglePoint].First());
                        _reverseVertices = new Triple<TopocentricPoint>(_points[firstTrianglePoint].Second(), _points[secondTrianglePoint].Second(), _points[thirdTrianglePoint].Second());
                        updated = true;
                    }
                    catch (FormatException)
                    {
                        // A value that fails to parse resets the transformation to default
                        // parameters without setting updated.
                        _transformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));
                    }
                }
                if (!updated)
                {
                    _transformation = new AffineParametricTransformation(default(AffineParametricTransformationParameters));
                }
                _hasTransformation = updated;
                // Events fire in the order started, completed, interpolator updated.
                // IsGettingGridData stays true from before the search until both closing events
                // have fired.
                DoGridUpdateCompleted(point);
                DoInterpolatorUpdated(point);
                IsGettingGridData = false;
            }
            finally
            {
                // Released in finally, so an exception thrown during the search, such as
                // KeyNotFoundException for a triangle id missing from the point file, does not
                // leave the lock held.
                Monitor.Exit(_lock);
            }
        }
    }
}
